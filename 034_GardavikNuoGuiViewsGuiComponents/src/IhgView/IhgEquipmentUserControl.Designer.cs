using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.Presenters.GuiComponents.IhgView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    public partial class IhgEquipmentUserControl : BindingUserControl, IIhgEquipmentView
    {
        private readonly BindingSource _bsIhgEquipment;
        private BindingSource _bsIhgEquipmentData;
        private BindingSource _bsIhgPowerEquipment;
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();
        private UltraExpandableGroupBox egbTechnicalData;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel9;
        private Library.InheritedControls.TableLayoutPanelExtended tblExtendedTechnicalData;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbPowerUnit;
        private Library.InheritedControls.SelectOnTabNumericEditor unePower;
        private UltraLabel lblPower;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbSensible;
        private UltraLabel lblConvectivePart;
        private UltraLabel lblSensible;
        private Library.InheritedControls.SelectOnTabNumericEditor uneSensibleValue;
        private Library.InheritedControls.SelectOnTabNumericEditor uneConvectivePartValue;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbConvectivePart;
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private Library.InheritedControls.TableLayoutPanelExtended tableLayoutPanel1;
        private UltraLabel lblName;
        private UltraLabel lblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private HelpProvider helpProvider1;
        private UltraFlowLayoutManager ultraFlowLayoutManager1;

        public IhgEquipmentUserControl(BindingSource bsIhgEquipment, ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {
            _bsIhgEquipment = bsIhgEquipment;
            InitializeComponent();

            if (!OperationInfoBase.IsInDesignMode)
            {
                FillComboBoxes();
                CreateBindingSources();
                Presenter = new IhgEquipmentPresenter(this);
            }
        }

        public void EndInitView()
        {
            ComposeBindingControlContainer();
            ComposeVisibilityComponentControlContainer();
            ComposeVisibilityGroupBoxControlContainer();
            ComposeEnabledComponentControlContainer();
            ComposeHighlightComponentControlContainer();

            OverallSuspendLayout();
            PerformBindingControlContainer();
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            PerformHighlightComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();
            OverallResumeLayout();
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
             Justification = "Check on components is not null, but the code analysis doesn't recognized it yet.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
                     _bsIhgEquipment,
                     new List<BindingControlSet>
                         {
                             new BindingControlSet(txtName, PropertyNameValue, "Name"),
                             new BindingControlSet(txtDescription, PropertyNameValue, "Description"),
                         }
                },
                {
                     _bsIhgEquipmentData,
                     new List<BindingControlSet>
                         {
                             new BindingControlSet(cmbSensible, PropertyNameValue, "HasDefaultSensibleFraction"),
                             new BindingControlSet(uneSensibleValue, PropertyNameValue, "SensibleFraction"),
                             new BindingControlSet(cmbConvectivePart, PropertyNameValue, "HasDefaultConvectiveFraction"),
                             new BindingControlSet(uneConvectivePartValue, PropertyNameValue, "ConvectiveFraction"),
                         }
                },
                {
                    _bsIhgPowerEquipment,
                     new List<BindingControlSet>
                         {
                             new BindingControlSet(unePower, PropertyNameValue, "Power"),
                             new BindingControlSet(cmbPowerUnit, PropertyNameValue, "Unit")
                         }
                }
            };
        }

        protected override void ComposeVisibilityComponentControlContainer()
        {
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                     _bsIhgEquipment,
                     new List<ComponentControlSet>
                         {
                             new ComponentControlSet("Name", new List<Control> {lblName, txtName}),
                             new ComponentControlSet("Description", new List<Control> {lblDescription, txtDescription}),
                         }
                },
                {
                     _bsIhgEquipmentData,
                     new List<ComponentControlSet>
                         {
                             new ComponentControlSet("HasDefaultSensibleFraction", new List<Control> { lblSensible, cmbSensible}),
                             new ComponentControlSet("SensibleFraction", new List<Control> { uneSensibleValue}),
                             new ComponentControlSet("HasDefaultConvectiveFraction", new List<Control> { lblConvectivePart, cmbConvectivePart}),
                             new ComponentControlSet("ConvectiveFraction", new List<Control> { uneConvectivePartValue}),
                         }
                },
                {
                    _bsIhgPowerEquipment,
                     new List<ComponentControlSet>
                         {
                             new ComponentControlSet("Power", new List<Control> { lblPower, unePower }),
                             new ComponentControlSet("Unit", new List<Control> {cmbPowerUnit})
                         }
                }
            };
        }       

        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            VisibilityGroupBoxControlContainer = new List<Control>
            {
                egbDescription,
                egbTechnicalData,
            };
        }
        protected override void ComposeEnabledComponentControlContainer()
        {
            EnabledComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                     _bsIhgEquipmentData,
                     new List<ComponentControlSet>
                         {
                             new ComponentControlSet("SensibleFraction", new List<Control> { uneSensibleValue }),
                             new ComponentControlSet("HasDefaultConvectiveFraction", new List<Control> { cmbConvectivePart }),
                             new ComponentControlSet("ConvectiveFraction", new List<Control> { uneConvectivePartValue}),
                         }
                },
            };
        }

        protected override void ComposeHighlightComponentControlContainer()
        {
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                     _bsIhgEquipment,
                     new List<ComponentControlSet>
                         {
                             new ComponentControlSet("Name", new List<Control> {lblName}),
                             new ComponentControlSet("Description", new List<Control> {lblDescription}),
                         }
                },
                {
                     _bsIhgEquipmentData,
                     new List<ComponentControlSet>
                         {
                             new ComponentControlSet("HasDefaultSensibleFraction", new List<Control> { lblSensible}),
                             new ComponentControlSet("HasDefaultConvectiveFraction", new List<Control> { lblConvectivePart}),
                         }
                },
                {
                    _bsIhgPowerEquipment,
                     new List<ComponentControlSet>
                         {
                             new ComponentControlSet("Power", new List<Control> { lblPower }),
                         }
                }
            };
        }

        public override void UpdateAll()
        {
            OverallSuspendLayout();

            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();

            OverallResumeLayout();
        }

        private void FillComboBoxes()
        {
            cmbPowerUnit.BindLocalizedEnum(typeof(IhgPowerUnit));
        }

        private void CreateBindingSources()
        {
            _bsIhgEquipmentData = new ChildBindingSource(_bsIhgEquipment, "Data");
            _disposableControls.Add(_bsIhgEquipmentData);
            _bsIhgPowerEquipment = new ChildBindingSource(_bsIhgEquipmentData, "Ihg");
            _disposableControls.Add(_bsIhgPowerEquipment);
        }
    }
}
#region Auto generated code
namespace Gardavik.NuoGui.Views.GuiComponents.IhgView
{
    partial class IhgEquipmentUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IhgEquipmentUserControl));
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            this.egbTechnicalData = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel9 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblExtendedTechnicalData = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.cmbPowerUnit = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.unePower = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblPower = new Infragistics.Win.Misc.UltraLabel();
            this.cmbSensible = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblConvectivePart = new Infragistics.Win.Misc.UltraLabel();
            this.lblSensible = new Infragistics.Win.Misc.UltraLabel();
            this.uneSensibleValue = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneConvectivePartValue = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbConvectivePart = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraFlowLayoutManager1 = new Infragistics.Win.Misc.UltraFlowLayoutManager(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.egbTechnicalData)).BeginInit();
            this.egbTechnicalData.SuspendLayout();
            this.ultraExpandableGroupBoxPanel9.SuspendLayout();
            this.tblExtendedTechnicalData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPowerUnit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSensible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSensibleValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectivePartValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConvectivePart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // egbTechnicalData
            // 
            this.egbTechnicalData.Controls.Add(this.ultraExpandableGroupBoxPanel9);
            this.egbTechnicalData.ExpandedSize = new System.Drawing.Size(346, 114);
            this.egbTechnicalData.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbTechnicalData, "egbTechnicalData");
            this.egbTechnicalData.Name = "egbTechnicalData";
            this.egbTechnicalData.ShowFocus = false;
            this.egbTechnicalData.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel9
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel9, "ultraExpandableGroupBoxPanel9");
            this.ultraExpandableGroupBoxPanel9.Controls.Add(this.tblExtendedTechnicalData);
            this.ultraExpandableGroupBoxPanel9.Name = "ultraExpandableGroupBoxPanel9";
            // 
            // tblExtendedTechnicalData
            // 
            resources.ApplyResources(this.tblExtendedTechnicalData, "tblExtendedTechnicalData");
            this.tblExtendedTechnicalData.BackColor = System.Drawing.Color.Transparent;
            this.tblExtendedTechnicalData.Controls.Add(this.cmbPowerUnit, 2, 0);
            this.tblExtendedTechnicalData.Controls.Add(this.unePower, 1, 0);
            this.tblExtendedTechnicalData.Controls.Add(this.lblPower, 0, 0);
            this.tblExtendedTechnicalData.Controls.Add(this.cmbSensible, 1, 1);
            this.tblExtendedTechnicalData.Controls.Add(this.lblConvectivePart, 0, 2);
            this.tblExtendedTechnicalData.Controls.Add(this.lblSensible, 0, 1);
            this.tblExtendedTechnicalData.Controls.Add(this.uneSensibleValue, 3, 1);
            this.tblExtendedTechnicalData.Controls.Add(this.uneConvectivePartValue, 3, 2);
            this.tblExtendedTechnicalData.Controls.Add(this.cmbConvectivePart, 1, 2);
            this.tblExtendedTechnicalData.Name = "tblExtendedTechnicalData";
            // 
            // cmbPowerUnit
            // 
            this.tblExtendedTechnicalData.SetColumnSpan(this.cmbPowerUnit, 2);
            this.helpProvider1.SetHelpKeyword(this.cmbPowerUnit, resources.GetString("cmbPowerUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbPowerUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbPowerUnit.HelpNavigator"))));
            this.cmbPowerUnit.DropDownListWidth = -1;
            this.cmbPowerUnit.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this.cmbPowerUnit, "cmbPowerUnit");
            this.cmbPowerUnit.Name = "cmbPowerUnit";
            this.helpProvider1.SetShowHelp(this.cmbPowerUnit, ((bool)(resources.GetObject("cmbPowerUnit.ShowHelp"))));
            // 
            // unePower
            // 
            this.helpProvider1.SetHelpKeyword(this.unePower, resources.GetString("unePower.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.unePower, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePower.HelpNavigator"))));
            resources.ApplyResources(this.unePower, "unePower");
            this.unePower.MaskInput = "-nnnnn.n";
            this.unePower.MaxValue = ((object)(99999.9));
            this.unePower.MinValue = ((object)(-99999.9));
            this.unePower.Name = "unePower";
            this.unePower.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unePower.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePower, ((bool)(resources.GetObject("unePower.ShowHelp"))));
            this.unePower.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblPower
            // 
            resources.ApplyResources(this.lblPower, "lblPower");
            this.lblPower.Name = "lblPower";
            // 
            // cmbSensible
            // 
            this.tblExtendedTechnicalData.SetColumnSpan(this.cmbSensible, 2);
            this.helpProvider1.SetHelpKeyword(this.cmbSensible, resources.GetString("cmbSensible.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbSensible, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSensible.HelpNavigator"))));
            this.cmbSensible.DropDownListWidth = -1;
            this.cmbSensible.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem11.DataValue = true;
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = false;
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            this.cmbSensible.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem11,
            valueListItem12});
            resources.ApplyResources(this.cmbSensible, "cmbSensible");
            this.cmbSensible.Name = "cmbSensible";
            this.helpProvider1.SetShowHelp(this.cmbSensible, ((bool)(resources.GetObject("cmbSensible.ShowHelp"))));
            // 
            // lblConvectivePart
            // 
            resources.ApplyResources(this.lblConvectivePart, "lblConvectivePart");
            this.lblConvectivePart.Name = "lblConvectivePart";
            // 
            // lblSensible
            // 
            resources.ApplyResources(this.lblSensible, "lblSensible");
            this.lblSensible.Name = "lblSensible";
            // 
            // uneSensibleValue
            // 
            this.helpProvider1.SetHelpKeyword(this.uneSensibleValue, resources.GetString("uneSensibleValue.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneSensibleValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneSensibleValue.HelpNavigator"))));
            resources.ApplyResources(this.uneSensibleValue, "uneSensibleValue");
            this.uneSensibleValue.MaskInput = "n.nn";
            this.uneSensibleValue.MaxValue = ((object)(1));
            this.uneSensibleValue.MinValue = ((object)(0));
            this.uneSensibleValue.Name = "uneSensibleValue";
            this.uneSensibleValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneSensibleValue.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneSensibleValue, ((bool)(resources.GetObject("uneSensibleValue.ShowHelp"))));
            this.uneSensibleValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // uneConvectivePartValue
            // 
            this.helpProvider1.SetHelpKeyword(this.uneConvectivePartValue, resources.GetString("uneConvectivePartValue.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneConvectivePartValue, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneConvectivePartValue.HelpNavigator"))));
            resources.ApplyResources(this.uneConvectivePartValue, "uneConvectivePartValue");
            this.uneConvectivePartValue.MaskInput = "n.nn";
            this.uneConvectivePartValue.MaxValue = ((object)(1));
            this.uneConvectivePartValue.MinValue = ((object)(0));
            this.uneConvectivePartValue.Name = "uneConvectivePartValue";
            this.uneConvectivePartValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneConvectivePartValue.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneConvectivePartValue, ((bool)(resources.GetObject("uneConvectivePartValue.ShowHelp"))));
            this.uneConvectivePartValue.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // cmbConvectivePart
            // 
            this.tblExtendedTechnicalData.SetColumnSpan(this.cmbConvectivePart, 2);
            this.helpProvider1.SetHelpKeyword(this.cmbConvectivePart, resources.GetString("cmbConvectivePart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbConvectivePart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbConvectivePart.HelpNavigator"))));
            this.cmbConvectivePart.DropDownListWidth = -1;
            this.cmbConvectivePart.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            valueListItem13.DataValue = true;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = false;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            this.cmbConvectivePart.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            resources.ApplyResources(this.cmbConvectivePart, "cmbConvectivePart");
            this.cmbConvectivePart.Name = "cmbConvectivePart";
            this.helpProvider1.SetShowHelp(this.cmbConvectivePart, ((bool)(resources.GetObject("cmbConvectivePart.ShowHelp"))));
            // 
            // egbDescription
            // 
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(346, 85);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.egbDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tableLayoutPanel1);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDescription, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtDescription, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // txtDescription
            // 
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // txtName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // ultraFlowLayoutManager1
            // 
            this.ultraFlowLayoutManager1.ContainerControl = this;
            this.ultraFlowLayoutManager1.HorizontalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.ultraFlowLayoutManager1.VerticalAlignment = Infragistics.Win.Layout.DefaultableFlowLayoutAlignment.Near;
            this.ultraFlowLayoutManager1.WrapItems = false;
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // IhgEquipmentUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.egbDescription);
            this.Controls.Add(this.egbTechnicalData);
            this.Name = "IhgEquipmentUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.egbTechnicalData)).EndInit();
            this.egbTechnicalData.ResumeLayout(false);
            this.egbTechnicalData.PerformLayout();
            this.ultraExpandableGroupBoxPanel9.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel9.PerformLayout();
            this.tblExtendedTechnicalData.ResumeLayout(false);
            this.tblExtendedTechnicalData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPowerUnit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unePower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSensible)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneSensibleValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneConvectivePartValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbConvectivePart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFlowLayoutManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#endregion
