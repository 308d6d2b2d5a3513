using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.GuiComponents.IhgView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    public class IhgLightingUserControl : BindingUserControl, IIhgLightingView
    {
        #region BindingSources

        private readonly BindingSource _bsIhgLighting;
        private BindingSource _bsIhgLightingData;
        private BindingSource _bsIhgPower;
        private BindingSource _bsIhgDayLightControl;

        #endregion

        #region Controls

        private IContainer components;
        private UltraExpandableGroupBox egbTechnicalData;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;
        private TableLayoutPanelExtended tblTechnicalData;
        private UltraComboEditor cmbPowerUnit;
        private SelectOnTabNumericEditor unePower;
        private UltraLabel lblControl;
        private UltraLabel lblPower;
        private UltraLabel lblEquipmentExhaustPosition;
        private UltraLabel lblEquipmentExhaustType;
        private UltraCheckEditor chkLightedCeiling;
        private UltraLabel lblDaylightControl;
        private UltraLabel lblDaylightControlIntensityOn;
        private UltraLabel lblDaylightControlIntensityOff;
        private UltraCheckEditor chkPresenceDetection;
        private UltraCheckEditor chkEquipmentExhaust;
        private UltraComboEditor cmbEquipmentExhaustPosition;
        private UltraComboEditor cmbEquipmentExhaustType;
        private UltraComboEditor cmbControlType;
        private UltraComboEditor cmbDaylightControlType;
        private SelectOnTabNumericEditor uneDaylightControlIntensityOn;
        private SelectOnTabNumericEditor uneDaylightControlIntensityOff;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanelExtended tableLayoutPanel1;
        private UltraLabel lblName;
        private UltraLabel lblDescription;
        private UltraTextEditor txtName;
        private UltraLabel lblEquipmentExhaustAmountType;
        private UltraComboEditor cmbEquipmentExhaustAmountType;
        private UltraLabel lblDaylightControlIntensityOnUnit;
        private UltraLabel lblDaylightControlIntensityOffUnit;
        private HelpProvider helpProvider1;
        private UltraTextEditor txtDescription;
        private TableLayoutPanelExtended tableLayoutPanelExtended1;

        #endregion

        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();

        public IhgLightingUserControl(BindingSource bsIhgLighting, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            _bsIhgLighting = bsIhgLighting;

            InitializeComponent();

            if (OperationInfoBase.IsInDesignMode)
            {
                return;
            }
            
            FillComboBoxes();
            
            CreateBindingSources();

            Presenter = new IhgLightingPresenter(this);
        }

        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeHighlightComponentControlContainer();

            OverallSuspendLayout();
            PerformBindingControlContainer();
            PerformVisibilityComponentControlContainer();
            PerformHighlightComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            OverallResumeLayout();

            SubscribeToExternalEvents();
        }

        #region Overrides of PresenterUserControl

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.UserControl" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        [SuppressMessage("Microsoft.Usage", 
            "CA2213:DisposableFieldsShouldBeDisposed", 
            MessageId = "components",
            Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnsubscribeFromExternalEvents();

                foreach (var disposableControl in _disposableControls.Where(disposableControl => disposableControl != null))
                {
                    disposableControl.Dispose();
                }

                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void ComposeBindingControlContainer()
        {
            BindingControlContainer = new Dictionary<BindingSource, IList<BindingControlSet>>
            {
                {
                    _bsIhgLighting, new List<BindingControlSet>
                    {
                        new BindingControlSet(txtName, PropertyNameValue, "Name"),
                        new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
                    }
                },
                {
                    _bsIhgLightingData, new List<BindingControlSet>
                    {
                        new BindingControlSet(chkPresenceDetection, PropertyNameChecked, "PresenceDetectionPresent"),
                        new BindingControlSet(chkLightedCeiling, PropertyNameChecked, "CeilingIsLighted"),
                        new BindingControlSet(chkEquipmentExhaust, PropertyNameChecked, "HasLightingEquipmentExhaust"),
                        new BindingControlSet(cmbEquipmentExhaustPosition, PropertyNameValue, "LightingEquipmentPosition"),
                        new BindingControlSet(cmbEquipmentExhaustType, PropertyNameValue, "LightingEquipmentExhaustType"),
                        new BindingControlSet(cmbEquipmentExhaustAmountType, PropertyNameValue, "LightingEquipmentExhaustAmountType"),
                        new BindingControlSet(cmbControlType, PropertyNameValue, "LightingControlType"),
                    }
                },
                {
                    _bsIhgPower, new List<BindingControlSet>
                    {
                        new BindingControlSet(unePower, PropertyNameValue, "Power"),
                        new BindingControlSet(cmbPowerUnit, PropertyNameValue, "Unit"),
                    }
                },
                {
                    _bsIhgDayLightControl, new List<BindingControlSet>
                    {
                        new BindingControlSet(cmbDaylightControlType, PropertyNameValue, "DayLightControlType"),
                        new BindingControlSet(uneDaylightControlIntensityOn, PropertyNameValue, "DayLightIntensityForLightingOn"),
                        new BindingControlSet(uneDaylightControlIntensityOff, PropertyNameValue, "DayLightIntensityForLightingOff"),
                    }
                },
            };
        }

        protected override void ComposeVisibilityComponentControlContainer()
        {
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsIhgLighting, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName, txtName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription, txtDescription }),
                    }
                },
                {
                    _bsIhgLightingData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("PresenceDetectionPresent", new List<Control> { chkPresenceDetection }),
                        new ComponentControlSet("CeilingIsLighted", new List<Control> { chkLightedCeiling }),
                        new ComponentControlSet("HasLightingEquipmentExhaust", new List<Control> { chkEquipmentExhaust }),
                        new ComponentControlSet("LightingEquipmentPosition", new List<Control> { lblEquipmentExhaustPosition, cmbEquipmentExhaustPosition }),
                        new ComponentControlSet("LightingEquipmentExhaustType", new List<Control> { lblEquipmentExhaustType, cmbEquipmentExhaustType }),
                        new ComponentControlSet("LightingEquipmentExhaustAmountType", new List<Control> { lblEquipmentExhaustAmountType, cmbEquipmentExhaustAmountType }),
                        new ComponentControlSet("LightingControlType", new List<Control> { lblControl, cmbControlType }),
                    }
                },
                {
                    _bsIhgPower, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Power", new List<Control> { lblPower, unePower }),
                        new ComponentControlSet("Unit", new List<Control> { cmbPowerUnit }),
                    }
                },
                {
                    _bsIhgDayLightControl, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("DayLightControlType", new List<Control> { lblDaylightControl, cmbDaylightControlType }),
                        new ComponentControlSet("DayLightIntensityForLightingOn", new List<Control> { lblDaylightControlIntensityOn, uneDaylightControlIntensityOn, lblDaylightControlIntensityOnUnit }),
                        new ComponentControlSet("DayLightIntensityForLightingOff", new List<Control> { lblDaylightControlIntensityOff, uneDaylightControlIntensityOff, lblDaylightControlIntensityOffUnit }),
                    }
                },
            };
        }

        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control> { egbDescription, egbTechnicalData };
        }

        protected override void ComposeHighlightComponentControlContainer()
        {
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsIhgLighting, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> { lblName }),
                        new ComponentControlSet("Description", new List<Control> { lblDescription }),
                    }
                },
                {
                    _bsIhgLightingData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("PresenceDetectionPresent", new List<Control> { chkPresenceDetection }),
                        new ComponentControlSet("CeilingIsLighted", new List<Control> { chkLightedCeiling }),
                        new ComponentControlSet("HasLightingEquipmentExhaust", new List<Control> { chkEquipmentExhaust }),
                        new ComponentControlSet("LightingEquipmentPosition", new List<Control> { lblEquipmentExhaustPosition}),
                        new ComponentControlSet("LightingEquipmentExhaustType", new List<Control> { lblEquipmentExhaustType}),
                        new ComponentControlSet("LightingEquipmentExhaustAmountType", new List<Control> { lblEquipmentExhaustAmountType }),
                        new ComponentControlSet("LightingControlType", new List<Control> { lblControl }),
                    }
                },
                {
                    _bsIhgPower, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Power", new List<Control> { lblPower }),
                    }
                },
                {
                    _bsIhgDayLightControl, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("DayLightControlType", new List<Control> { lblDaylightControl }),
                        new ComponentControlSet("DayLightIntensityForLightingOn", new List<Control> { lblDaylightControlIntensityOn, lblDaylightControlIntensityOnUnit }),
                        new ComponentControlSet("DayLightIntensityForLightingOff", new List<Control> { lblDaylightControlIntensityOff, lblDaylightControlIntensityOffUnit }),
                    }
                },
            };
        }

        #endregion

        #region FillComboBoxes

        private void FillComboBoxes()
        {
            ControlsHelper.BindLocalizedEnum(cmbPowerUnit, typeof(IhgPowerUnit));
            ControlsHelper.BindLocalizedEnum(cmbControlType, typeof(LightingControlType));
            ControlsHelper.BindLocalizedEnum(cmbDaylightControlType, typeof(DayLightControlType));
            ControlsHelper.BindLocalizedEnum(cmbEquipmentExhaustPosition, typeof(LightingEquipmentPosition));
            ControlsHelper.BindLocalizedEnum(cmbEquipmentExhaustType, typeof(LightingEquipmentExhaustType));
            ControlsHelper.BindLocalizedEnum(cmbEquipmentExhaustAmountType, typeof(LightingEquipmentExhaustAmountType));
        }

        #endregion

        #region CreateBindingSources

        private void CreateBindingSources()
        {
            _bsIhgLightingData = new ChildBindingSource(_bsIhgLighting, "Data");
            _disposableControls.Add(_bsIhgLightingData);

            _bsIhgPower = new ChildBindingSource(_bsIhgLightingData, "Ihg");
            _disposableControls.Add(_bsIhgPower);

            _bsIhgDayLightControl = new ChildBindingSource(_bsIhgLightingData, "DayLightControl");
            _disposableControls.Add(_bsIhgDayLightControl);
        }

        #endregion

        #region Suspend/Resume

        private void BindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            OverallSuspendLayout();
            PerformVisibilityComponentControlContainer();
            OverallResumeLayout();
        }

        #endregion

        #region Events

        private void SubscribeToExternalEvents()
        {
            _bsIhgLightingData.ListChanged += BindingSourceListChanged;
            _bsIhgPower.ListChanged += BindingSourceListChanged;
            _bsIhgDayLightControl.ListChanged += BindingSourceListChanged;
        }

        /// <summary>
        /// Can be used when switching views. All the external event handlers are unsubscribed.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            // In the designer the derived binding sources are never created.
            if (_bsIhgLightingData == null)
            {
                return;
            }

            _bsIhgLightingData.ListChanged -= BindingSourceListChanged;
            _bsIhgPower.ListChanged -= BindingSourceListChanged;
            _bsIhgDayLightControl.ListChanged -= BindingSourceListChanged;
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(IhgLightingUserControl));
            helpProvider1 = new HelpProvider();
            egbDescription = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel1 = new UltraExpandableGroupBoxPanel();
            tableLayoutPanel1 = new TableLayoutPanelExtended();
            lblName = new UltraLabel();
            lblDescription = new UltraLabel();
            txtDescription = new UltraTextEditor();
            txtName = new UltraTextEditor();
            egbTechnicalData = new UltraExpandableGroupBox();
            ultraExpandableGroupBoxPanel9 = new UltraExpandableGroupBoxPanel();
            tblTechnicalData = new TableLayoutPanelExtended();
            cmbPowerUnit = new UltraComboEditor();
            unePower = new SelectOnTabNumericEditor();
            lblControl = new UltraLabel();
            lblPower = new UltraLabel();
            lblEquipmentExhaustPosition = new UltraLabel();
            lblEquipmentExhaustType = new UltraLabel();
            chkLightedCeiling = new UltraCheckEditor();
            lblDaylightControl = new UltraLabel();
            lblDaylightControlIntensityOn = new UltraLabel();
            lblDaylightControlIntensityOff = new UltraLabel();
            chkPresenceDetection = new UltraCheckEditor();
            chkEquipmentExhaust = new UltraCheckEditor();
            cmbEquipmentExhaustPosition = new UltraComboEditor();
            cmbEquipmentExhaustType = new UltraComboEditor();
            cmbControlType = new UltraComboEditor();
            cmbDaylightControlType = new UltraComboEditor();
            uneDaylightControlIntensityOn = new SelectOnTabNumericEditor();
            uneDaylightControlIntensityOff = new SelectOnTabNumericEditor();
            lblEquipmentExhaustAmountType = new UltraLabel();
            cmbEquipmentExhaustAmountType = new UltraComboEditor();
            lblDaylightControlIntensityOnUnit = new UltraLabel();
            lblDaylightControlIntensityOffUnit = new UltraLabel();
            tableLayoutPanelExtended1 = new TableLayoutPanelExtended();
            ((ISupportInitialize)egbDescription).BeginInit();
            egbDescription.SuspendLayout();
            ultraExpandableGroupBoxPanel1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)txtDescription).BeginInit();
            ((ISupportInitialize)txtName).BeginInit();
            ((ISupportInitialize)egbTechnicalData).BeginInit();
            egbTechnicalData.SuspendLayout();
            ultraExpandableGroupBoxPanel9.SuspendLayout();
            tblTechnicalData.SuspendLayout();
            ((ISupportInitialize)cmbPowerUnit).BeginInit();
            ((ISupportInitialize)unePower).BeginInit();
            ((ISupportInitialize)chkLightedCeiling).BeginInit();
            ((ISupportInitialize)chkPresenceDetection).BeginInit();
            ((ISupportInitialize)chkEquipmentExhaust).BeginInit();
            ((ISupportInitialize)cmbEquipmentExhaustPosition).BeginInit();
            ((ISupportInitialize)cmbEquipmentExhaustType).BeginInit();
            ((ISupportInitialize)cmbControlType).BeginInit();
            ((ISupportInitialize)cmbDaylightControlType).BeginInit();
            ((ISupportInitialize)uneDaylightControlIntensityOn).BeginInit();
            ((ISupportInitialize)uneDaylightControlIntensityOff).BeginInit();
            ((ISupportInitialize)cmbEquipmentExhaustAmountType).BeginInit();
            tableLayoutPanelExtended1.SuspendLayout();
            SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // egbDescription
            // 
            egbDescription.Controls.Add(ultraExpandableGroupBoxPanel1);
            egbDescription.ExpandedSize = new Size(390, 87);
            egbDescription.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbDescription, "egbDescription");
            egbDescription.Name = "egbDescription";
            egbDescription.ShowFocus = false;
            helpProvider1.SetShowHelp(egbDescription, (bool)resources.GetObject("egbDescription.ShowHelp"));
            egbDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            ultraExpandableGroupBoxPanel1.Controls.Add(tableLayoutPanel1);
            ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel1, (bool)resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.BackColor = Color.Transparent;
            tableLayoutPanel1.Controls.Add(lblName, 0, 0);
            tableLayoutPanel1.Controls.Add(lblDescription, 0, 1);
            tableLayoutPanel1.Controls.Add(txtDescription, 1, 1);
            tableLayoutPanel1.Controls.Add(txtName, 1, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            helpProvider1.SetShowHelp(tableLayoutPanel1, (bool)resources.GetObject("tableLayoutPanel1.ShowHelp"));
            // 
            // lblName
            // 
            resources.ApplyResources(lblName, "lblName");
            lblName.Name = "lblName";
            helpProvider1.SetShowHelp(lblName, (bool)resources.GetObject("lblName.ShowHelp"));
            // 
            // lblDescription
            // 
            resources.ApplyResources(lblDescription, "lblDescription");
            lblDescription.Name = "lblDescription";
            helpProvider1.SetShowHelp(lblDescription, (bool)resources.GetObject("lblDescription.ShowHelp"));
            // 
            // txtDescription
            // 
            helpProvider1.SetHelpKeyword(txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtDescription, (HelpNavigator)resources.GetObject("txtDescription.HelpNavigator"));
            resources.ApplyResources(txtDescription, "txtDescription");
            txtDescription.Name = "txtDescription";
            helpProvider1.SetShowHelp(txtDescription, (bool)resources.GetObject("txtDescription.ShowHelp"));
            // 
            // txtName
            // 
            helpProvider1.SetHelpKeyword(txtName, resources.GetString("txtName.HelpKeyword"));
            helpProvider1.SetHelpNavigator(txtName, (HelpNavigator)resources.GetObject("txtName.HelpNavigator"));
            resources.ApplyResources(txtName, "txtName");
            txtName.Name = "txtName";
            helpProvider1.SetShowHelp(txtName, (bool)resources.GetObject("txtName.ShowHelp"));
            // 
            // egbTechnicalData
            // 
            egbTechnicalData.Controls.Add(ultraExpandableGroupBoxPanel9);
            egbTechnicalData.ExpandedSize = new Size(390, 327);
            egbTechnicalData.HeaderClickAction = GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(egbTechnicalData, "egbTechnicalData");
            egbTechnicalData.Name = "egbTechnicalData";
            egbTechnicalData.ShowFocus = false;
            helpProvider1.SetShowHelp(egbTechnicalData, (bool)resources.GetObject("egbTechnicalData.ShowHelp"));
            egbTechnicalData.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel9
            // 
            resources.ApplyResources(ultraExpandableGroupBoxPanel9, "ultraExpandableGroupBoxPanel9");
            ultraExpandableGroupBoxPanel9.Controls.Add(tblTechnicalData);
            ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            helpProvider1.SetShowHelp(ultraExpandableGroupBoxPanel9, (bool)resources.GetObject("ultraExpandableGroupBoxPanel9.ShowHelp"));
            // 
            // tblTechnicalData
            // 
            resources.ApplyResources(tblTechnicalData, "tblTechnicalData");
            tblTechnicalData.BackColor = Color.Transparent;
            tblTechnicalData.Controls.Add(cmbPowerUnit, 3, 0);
            tblTechnicalData.Controls.Add(unePower, 2, 0);
            tblTechnicalData.Controls.Add(lblControl, 0, 7);
            tblTechnicalData.Controls.Add(lblPower, 0, 0);
            tblTechnicalData.Controls.Add(lblEquipmentExhaustPosition, 1, 4);
            tblTechnicalData.Controls.Add(lblEquipmentExhaustType, 1, 5);
            tblTechnicalData.Controls.Add(chkLightedCeiling, 0, 2);
            tblTechnicalData.Controls.Add(lblDaylightControl, 0, 8);
            tblTechnicalData.Controls.Add(lblDaylightControlIntensityOn, 1, 9);
            tblTechnicalData.Controls.Add(lblDaylightControlIntensityOff, 1, 10);
            tblTechnicalData.Controls.Add(chkPresenceDetection, 0, 1);
            tblTechnicalData.Controls.Add(chkEquipmentExhaust, 0, 3);
            tblTechnicalData.Controls.Add(cmbEquipmentExhaustPosition, 2, 4);
            tblTechnicalData.Controls.Add(cmbEquipmentExhaustType, 2, 5);
            tblTechnicalData.Controls.Add(cmbControlType, 2, 7);
            tblTechnicalData.Controls.Add(cmbDaylightControlType, 2, 8);
            tblTechnicalData.Controls.Add(uneDaylightControlIntensityOn, 2, 9);
            tblTechnicalData.Controls.Add(uneDaylightControlIntensityOff, 2, 10);
            tblTechnicalData.Controls.Add(lblEquipmentExhaustAmountType, 1, 6);
            tblTechnicalData.Controls.Add(cmbEquipmentExhaustAmountType, 2, 6);
            tblTechnicalData.Controls.Add(lblDaylightControlIntensityOnUnit, 3, 9);
            tblTechnicalData.Controls.Add(lblDaylightControlIntensityOffUnit, 3, 10);
            tblTechnicalData.Name = "tblTechnicalData";
            helpProvider1.SetShowHelp(tblTechnicalData, (bool)resources.GetObject("tblTechnicalData.ShowHelp"));
            // 
            // cmbPowerUnit
            // 
            tblTechnicalData.SetColumnSpan(cmbPowerUnit, 3);
            cmbPowerUnit.DropDownListWidth = -1;
            cmbPowerUnit.DropDownStyle = DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbPowerUnit, resources.GetString("cmbPowerUnit.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbPowerUnit, (HelpNavigator)resources.GetObject("cmbPowerUnit.HelpNavigator"));
            resources.ApplyResources(cmbPowerUnit, "cmbPowerUnit");
            cmbPowerUnit.Name = "cmbPowerUnit";
            helpProvider1.SetShowHelp(cmbPowerUnit, (bool)resources.GetObject("cmbPowerUnit.ShowHelp"));
            // 
            // unePower
            // 
            helpProvider1.SetHelpKeyword(unePower, resources.GetString("unePower.HelpKeyword"));
            helpProvider1.SetHelpNavigator(unePower, (HelpNavigator)resources.GetObject("unePower.HelpNavigator"));
            resources.ApplyResources(unePower, "unePower");
            unePower.MaskInput = "nnnnn.n";
            unePower.MaxValue = 99999.9D;
            unePower.MinValue = 0;
            unePower.Name = "unePower";
            unePower.NumericType = NumericType.Double;
            unePower.PromptChar = ' ';
            helpProvider1.SetShowHelp(unePower, (bool)resources.GetObject("unePower.ShowHelp"));
            unePower.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // lblControl
            // 
            tblTechnicalData.SetColumnSpan(lblControl, 2);
            resources.ApplyResources(lblControl, "lblControl");
            lblControl.Name = "lblControl";
            helpProvider1.SetShowHelp(lblControl, (bool)resources.GetObject("lblControl.ShowHelp"));
            // 
            // lblPower
            // 
            tblTechnicalData.SetColumnSpan(lblPower, 2);
            resources.ApplyResources(lblPower, "lblPower");
            lblPower.Name = "lblPower";
            helpProvider1.SetShowHelp(lblPower, (bool)resources.GetObject("lblPower.ShowHelp"));
            // 
            // lblEquipmentExhaustPosition
            // 
            resources.ApplyResources(lblEquipmentExhaustPosition, "lblEquipmentExhaustPosition");
            lblEquipmentExhaustPosition.Name = "lblEquipmentExhaustPosition";
            helpProvider1.SetShowHelp(lblEquipmentExhaustPosition, (bool)resources.GetObject("lblEquipmentExhaustPosition.ShowHelp"));
            // 
            // lblEquipmentExhaustType
            // 
            resources.ApplyResources(lblEquipmentExhaustType, "lblEquipmentExhaustType");
            lblEquipmentExhaustType.Name = "lblEquipmentExhaustType";
            helpProvider1.SetShowHelp(lblEquipmentExhaustType, (bool)resources.GetObject("lblEquipmentExhaustType.ShowHelp"));
            // 
            // chkLightedCeiling
            // 
            tblTechnicalData.SetColumnSpan(chkLightedCeiling, 7);
            helpProvider1.SetHelpKeyword(chkLightedCeiling, resources.GetString("chkLightedCeiling.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkLightedCeiling, (HelpNavigator)resources.GetObject("chkLightedCeiling.HelpNavigator"));
            resources.ApplyResources(chkLightedCeiling, "chkLightedCeiling");
            chkLightedCeiling.Name = "chkLightedCeiling";
            helpProvider1.SetShowHelp(chkLightedCeiling, (bool)resources.GetObject("chkLightedCeiling.ShowHelp"));
            // 
            // lblDaylightControl
            // 
            resources.ApplyResources(lblDaylightControl, "lblDaylightControl");
            tblTechnicalData.SetColumnSpan(lblDaylightControl, 2);
            lblDaylightControl.Name = "lblDaylightControl";
            helpProvider1.SetShowHelp(lblDaylightControl, (bool)resources.GetObject("lblDaylightControl.ShowHelp"));
            // 
            // lblDaylightControlIntensityOn
            // 
            resources.ApplyResources(lblDaylightControlIntensityOn, "lblDaylightControlIntensityOn");
            lblDaylightControlIntensityOn.Name = "lblDaylightControlIntensityOn";
            helpProvider1.SetShowHelp(lblDaylightControlIntensityOn, (bool)resources.GetObject("lblDaylightControlIntensityOn.ShowHelp"));
            // 
            // lblDaylightControlIntensityOff
            // 
            resources.ApplyResources(lblDaylightControlIntensityOff, "lblDaylightControlIntensityOff");
            lblDaylightControlIntensityOff.Name = "lblDaylightControlIntensityOff";
            helpProvider1.SetShowHelp(lblDaylightControlIntensityOff, (bool)resources.GetObject("lblDaylightControlIntensityOff.ShowHelp"));
            // 
            // chkPresenceDetection
            // 
            tblTechnicalData.SetColumnSpan(chkPresenceDetection, 27);
            helpProvider1.SetHelpKeyword(chkPresenceDetection, resources.GetString("chkPresenceDetection.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkPresenceDetection, (HelpNavigator)resources.GetObject("chkPresenceDetection.HelpNavigator"));
            resources.ApplyResources(chkPresenceDetection, "chkPresenceDetection");
            chkPresenceDetection.Name = "chkPresenceDetection";
            helpProvider1.SetShowHelp(chkPresenceDetection, (bool)resources.GetObject("chkPresenceDetection.ShowHelp"));
            // 
            // chkEquipmentExhaust
            // 
            tblTechnicalData.SetColumnSpan(chkEquipmentExhaust, 7);
            helpProvider1.SetHelpKeyword(chkEquipmentExhaust, resources.GetString("chkEquipmentExhaust.HelpKeyword"));
            helpProvider1.SetHelpNavigator(chkEquipmentExhaust, (HelpNavigator)resources.GetObject("chkEquipmentExhaust.HelpNavigator"));
            resources.ApplyResources(chkEquipmentExhaust, "chkEquipmentExhaust");
            chkEquipmentExhaust.Name = "chkEquipmentExhaust";
            helpProvider1.SetShowHelp(chkEquipmentExhaust, (bool)resources.GetObject("chkEquipmentExhaust.ShowHelp"));
            // 
            // cmbEquipmentExhaustPosition
            // 
            tblTechnicalData.SetColumnSpan(cmbEquipmentExhaustPosition, 4);
            cmbEquipmentExhaustPosition.DropDownListWidth = -1;
            cmbEquipmentExhaustPosition.DropDownStyle = DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbEquipmentExhaustPosition, resources.GetString("cmbEquipmentExhaustPosition.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbEquipmentExhaustPosition, (HelpNavigator)resources.GetObject("cmbEquipmentExhaustPosition.HelpNavigator"));
            resources.ApplyResources(cmbEquipmentExhaustPosition, "cmbEquipmentExhaustPosition");
            cmbEquipmentExhaustPosition.Name = "cmbEquipmentExhaustPosition";
            helpProvider1.SetShowHelp(cmbEquipmentExhaustPosition, (bool)resources.GetObject("cmbEquipmentExhaustPosition.ShowHelp"));
            // 
            // cmbEquipmentExhaustType
            // 
            tblTechnicalData.SetColumnSpan(cmbEquipmentExhaustType, 4);
            cmbEquipmentExhaustType.DropDownListWidth = -1;
            cmbEquipmentExhaustType.DropDownStyle = DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbEquipmentExhaustType, resources.GetString("cmbEquipmentExhaustType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbEquipmentExhaustType, (HelpNavigator)resources.GetObject("cmbEquipmentExhaustType.HelpNavigator"));
            resources.ApplyResources(cmbEquipmentExhaustType, "cmbEquipmentExhaustType");
            cmbEquipmentExhaustType.Name = "cmbEquipmentExhaustType";
            helpProvider1.SetShowHelp(cmbEquipmentExhaustType, (bool)resources.GetObject("cmbEquipmentExhaustType.ShowHelp"));
            // 
            // cmbControlType
            // 
            tblTechnicalData.SetColumnSpan(cmbControlType, 4);
            cmbControlType.DropDownListWidth = -1;
            cmbControlType.DropDownStyle = DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbControlType, resources.GetString("cmbControlType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbControlType, (HelpNavigator)resources.GetObject("cmbControlType.HelpNavigator"));
            resources.ApplyResources(cmbControlType, "cmbControlType");
            cmbControlType.Name = "cmbControlType";
            helpProvider1.SetShowHelp(cmbControlType, (bool)resources.GetObject("cmbControlType.ShowHelp"));
            // 
            // cmbDaylightControlType
            // 
            tblTechnicalData.SetColumnSpan(cmbDaylightControlType, 4);
            cmbDaylightControlType.DropDownListWidth = -1;
            cmbDaylightControlType.DropDownStyle = DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbDaylightControlType, resources.GetString("cmbDaylightControlType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbDaylightControlType, (HelpNavigator)resources.GetObject("cmbDaylightControlType.HelpNavigator"));
            resources.ApplyResources(cmbDaylightControlType, "cmbDaylightControlType");
            cmbDaylightControlType.Name = "cmbDaylightControlType";
            helpProvider1.SetShowHelp(cmbDaylightControlType, (bool)resources.GetObject("cmbDaylightControlType.ShowHelp"));
            // 
            // uneDaylightControlIntensityOn
            // 
            helpProvider1.SetHelpKeyword(uneDaylightControlIntensityOn, resources.GetString("uneDaylightControlIntensityOn.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneDaylightControlIntensityOn, (HelpNavigator)resources.GetObject("uneDaylightControlIntensityOn.HelpNavigator"));
            resources.ApplyResources(uneDaylightControlIntensityOn, "uneDaylightControlIntensityOn");
            uneDaylightControlIntensityOn.MaskInput = "nnnn";
            uneDaylightControlIntensityOn.MaxValue = 9999;
            uneDaylightControlIntensityOn.MinValue = 0;
            uneDaylightControlIntensityOn.Name = "uneDaylightControlIntensityOn";
            uneDaylightControlIntensityOn.NumericType = NumericType.Double;
            uneDaylightControlIntensityOn.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneDaylightControlIntensityOn, (bool)resources.GetObject("uneDaylightControlIntensityOn.ShowHelp"));
            uneDaylightControlIntensityOn.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // uneDaylightControlIntensityOff
            // 
            helpProvider1.SetHelpKeyword(uneDaylightControlIntensityOff, resources.GetString("uneDaylightControlIntensityOff.HelpKeyword"));
            helpProvider1.SetHelpNavigator(uneDaylightControlIntensityOff, (HelpNavigator)resources.GetObject("uneDaylightControlIntensityOff.HelpNavigator"));
            resources.ApplyResources(uneDaylightControlIntensityOff, "uneDaylightControlIntensityOff");
            uneDaylightControlIntensityOff.MaskInput = "nnnn";
            uneDaylightControlIntensityOff.MaxValue = 9999;
            uneDaylightControlIntensityOff.MinValue = 0;
            uneDaylightControlIntensityOff.Name = "uneDaylightControlIntensityOff";
            uneDaylightControlIntensityOff.NumericType = NumericType.Double;
            uneDaylightControlIntensityOff.PromptChar = ' ';
            helpProvider1.SetShowHelp(uneDaylightControlIntensityOff, (bool)resources.GetObject("uneDaylightControlIntensityOff.ShowHelp"));
            uneDaylightControlIntensityOff.TabNavigation = MaskedEditTabNavigation.NextControl;
            // 
            // lblEquipmentExhaustAmountType
            // 
            resources.ApplyResources(lblEquipmentExhaustAmountType, "lblEquipmentExhaustAmountType");
            lblEquipmentExhaustAmountType.Name = "lblEquipmentExhaustAmountType";
            helpProvider1.SetShowHelp(lblEquipmentExhaustAmountType, (bool)resources.GetObject("lblEquipmentExhaustAmountType.ShowHelp"));
            // 
            // cmbEquipmentExhaustAmountType
            // 
            tblTechnicalData.SetColumnSpan(cmbEquipmentExhaustAmountType, 4);
            cmbEquipmentExhaustAmountType.DropDownListWidth = -1;
            cmbEquipmentExhaustAmountType.DropDownStyle = DropDownStyle.DropDownList;
            helpProvider1.SetHelpKeyword(cmbEquipmentExhaustAmountType, resources.GetString("cmbEquipmentExhaustAmountType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbEquipmentExhaustAmountType, (HelpNavigator)resources.GetObject("cmbEquipmentExhaustAmountType.HelpNavigator"));
            resources.ApplyResources(cmbEquipmentExhaustAmountType, "cmbEquipmentExhaustAmountType");
            cmbEquipmentExhaustAmountType.Name = "cmbEquipmentExhaustAmountType";
            helpProvider1.SetShowHelp(cmbEquipmentExhaustAmountType, (bool)resources.GetObject("cmbEquipmentExhaustAmountType.ShowHelp"));
            // 
            // lblDaylightControlIntensityOnUnit
            // 
            resources.ApplyResources(lblDaylightControlIntensityOnUnit, "lblDaylightControlIntensityOnUnit");
            lblDaylightControlIntensityOnUnit.Name = "lblDaylightControlIntensityOnUnit";
            helpProvider1.SetShowHelp(lblDaylightControlIntensityOnUnit, (bool)resources.GetObject("lblDaylightControlIntensityOnUnit.ShowHelp"));
            // 
            // lblDaylightControlIntensityOffUnit
            // 
            resources.ApplyResources(lblDaylightControlIntensityOffUnit, "lblDaylightControlIntensityOffUnit");
            lblDaylightControlIntensityOffUnit.Name = "lblDaylightControlIntensityOffUnit";
            helpProvider1.SetShowHelp(lblDaylightControlIntensityOffUnit, (bool)resources.GetObject("lblDaylightControlIntensityOffUnit.ShowHelp"));
            // 
            // tableLayoutPanelExtended1
            // 
            resources.ApplyResources(tableLayoutPanelExtended1, "tableLayoutPanelExtended1");
            tableLayoutPanelExtended1.BackColor = Color.Transparent;
            tableLayoutPanelExtended1.Controls.Add(egbDescription, 0, 0);
            tableLayoutPanelExtended1.Controls.Add(egbTechnicalData, 0, 1);
            tableLayoutPanelExtended1.Name = "tableLayoutPanelExtended1";
            // 
            // IhgLightingUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanelExtended1);
            Name = "IhgLightingUserControl";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ((ISupportInitialize)egbDescription).EndInit();
            egbDescription.ResumeLayout(false);
            egbDescription.PerformLayout();
            ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            ultraExpandableGroupBoxPanel1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)txtDescription).EndInit();
            ((ISupportInitialize)txtName).EndInit();
            ((ISupportInitialize)egbTechnicalData).EndInit();
            egbTechnicalData.ResumeLayout(false);
            egbTechnicalData.PerformLayout();
            ultraExpandableGroupBoxPanel9.ResumeLayout(false);
            ultraExpandableGroupBoxPanel9.PerformLayout();
            tblTechnicalData.ResumeLayout(false);
            tblTechnicalData.PerformLayout();
            ((ISupportInitialize)cmbPowerUnit).EndInit();
            ((ISupportInitialize)unePower).EndInit();
            ((ISupportInitialize)chkLightedCeiling).EndInit();
            ((ISupportInitialize)chkPresenceDetection).EndInit();
            ((ISupportInitialize)chkEquipmentExhaust).EndInit();
            ((ISupportInitialize)cmbEquipmentExhaustPosition).EndInit();
            ((ISupportInitialize)cmbEquipmentExhaustType).EndInit();
            ((ISupportInitialize)cmbControlType).EndInit();
            ((ISupportInitialize)cmbDaylightControlType).EndInit();
            ((ISupportInitialize)uneDaylightControlIntensityOn).EndInit();
            ((ISupportInitialize)uneDaylightControlIntensityOff).EndInit();
            ((ISupportInitialize)cmbEquipmentExhaustAmountType).EndInit();
            tableLayoutPanelExtended1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
