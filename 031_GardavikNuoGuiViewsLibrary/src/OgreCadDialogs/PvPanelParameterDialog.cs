/*
 * A Windows Forms dialog that acts as the view for a PV panel parameter presenter. The constructor
 * looks up the photovoltaic library of the current project version, hands it to a new presenter
 * together with this view and the parameter object, and only then builds the controls. The
 * presenter fills the dialog through SetPvPanels and SetParameters. User edits to type, layout and
 * shed configuration go back to the presenter through event handlers, and these are muted while
 * SetParameters writes the controls. AskUser shows the dialog modally, and GetParameters copies
 * the control values back into a caller-supplied parameter object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Presenters.Library.OgreCadDialogs;
using Gardavik.Elements.Views.Mvp;
using PanelLayout = Gardavik.NuoGui.Presenters.Library.OgreCadDialogs.Layout;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs
{
    public class PvPanelParameterDialog : FormBase, IPvPanelParameterDialog
    {
        /// <summary>
        /// Owner window passed to ShowDialog in AskUser.
        /// </summary>
        private readonly IWin32Window _parent;
        /// <summary>
        /// True only while SetParameters is writing controls. Assigning cmbType.Value or the check
        /// boxes raises their change events, and this flag stops those events from being sent back
        /// to the presenter as if the user had made the change.
        /// </summary>
        private bool _updateParameters;
        /// <summary>
        /// Typed view of the base presenter; the cast throws if the base presenter is of another
        /// type.
        /// </summary>
        public new PvPanelParameterPresenter Presenter => (PvPanelParameterPresenter)base.Presenter;

        public PvPanelParameterDialog(IWin32Window parent, PvPanelParameters parameters)
        {
            _parent = parent;
            // Each link of this chain is dereferenced directly, so a missing project or project
            // version throws here, before the presenter exists.
            var pvPanels = Gardavik.Elements.Common.ServiceLocator.Container.Resolve<DomainModel.Interfaces.IProjectManager>().CurrentProject.CurrentProjectVersion.Libraries.PhotoVoltaicLibrary;
            // The presenter is created before InitializeComponent, so every control field is still
            // null at this point. Any view call made during presenter construction would therefore
            // fail.
            base.Presenter = new PvPanelParameterPresenter(this, pvPanels, parameters);
            InitializeComponent();
        }

        /// <summary>
        /// Appends to the existing items without clearing them, so calling this twice lists each
        /// panel twice.
        /// </summary>
        public void SetPvPanels(IEnumerable<DomainModel.ProjectModel.EmissionModel.PhotoVoltaicOnly> pvPanels)
        {
            foreach (var panel in pvPanels)
            {
                cmbType.Items.Add(panel);
            }
        }

        public void SetParameters(PvPanelParameters parameters)
        {
            _updateParameters = true;

            txtName.Text = parameters.Name;
            cmbType.Value = parameters.Type;
            numLength.Value = parameters.Length;
            numWidth.Value = parameters.Width;
            // Checked maps to LongSide and unchecked to ShortSide. GetParameters and
            // ChkLayoutMode_CheckedChanged use the same mapping.
            chkLayoutMode.Checked = (parameters.Layout == PanelLayout.LongSide);
            numSlope.Value = parameters.Slope;
            numOrientation.Value = parameters.Orientation;
            numPlacementSideDistance.Value = parameters.SideDistanceX;
            numPlacementBottomDistance.Value = parameters.BottomDistanceY;
            numDistanceBetweenPanelsWidth.Value = parameters.DistanceBetweenWidth;
            numDistanceBetweenPanelsLength.Value = parameters.DistanceBetweenLength;
            numPanelsWidth.Value = parameters.NoPanelsWidth;
            numPanelsLength.Value = parameters.NoPanelsLength;
            chkShedConfigLayout.Checked = parameters.UseShedConfig;

            // Orientation is editable only for horizontal placement.
            numOrientation.Enabled = parameters.IsHorizontal;

            // The shed-configuration row is shown only for horizontal placement, and the side and
            // bottom placement rows only for non-horizontal placement, so at most one of these
            // groups is visible.
            lblShedConfigLayout.Visible =
                lblShedConfigLayoutShort.Visible =
                    chkShedConfigLayout.Visible = parameters.IsHorizontal;

            lblPlacementSideDistanceText.Visible =
                lblPlacementSideDistanceShort.Visible =
                    numPlacementSideDistance.Visible =
                        lblPlacementSideDistanceUnit.Visible = !parameters.IsHorizontal;

            lblPlacementBottomDistanceText.Visible =
                lblPlacementBottomDistanceShort.Visible =
                    numPlacementBottomDistance.Visible =
                        lblPlacementBottomDistanceUnit.Visible = !parameters.IsHorizontal;

            // In Update mode only the type stays selectable, and the name is editable only if a
            // name already exists. Sizes, layout, placement, spacing, counts and shed
            // configuration are locked, while slope and orientation are left as set above.
            if (Presenter.Mode == Mode.Update)
            {
                cmbType.Enabled = true;
                txtName.Enabled = !string.IsNullOrEmpty(parameters.Name);
                numLength.Enabled = false;
                numWidth.Enabled = false;
                chkLayoutMode.Enabled = false;
                numPlacementSideDistance.Enabled = false;
                numPlacementBottomDistance.Enabled = false;
                numDistanceBetweenPanelsWidth.Enabled = false;
                numDistanceBetweenPanelsLength.Enabled = false;
                numPanelsWidth.Enabled = false;
                numPanelsLength.Enabled = false;
                chkShedConfigLayout.Enabled = false;
            }

            // The picture depends on two flags: horizontal with shed configuration, horizontal
            // without it, or not horizontal.
            pvPanelPictureBox.Image = (parameters.IsHorizontal)
                ? (parameters.UseShedConfig ? Properties.Resources.pv_panelen_oost_west_12grd : Properties.Resources.pv_panelen_plat_36grd)
                : Properties.Resources.pv_panelen_45grd;

            _updateParameters = false;
        }

        /// <summary>
        /// Writes into the given object instead of returning a new one. Type is always overwritten,
        /// even with null, but TypeId changes only when a panel is selected. Any exception is
        /// swallowed, so fields assigned before the failing conversion keep their new values and
        /// the rest keep their old ones.
        /// </summary>
        public void GetParameters(PvPanelParameters parameters)
        {
            try
            {
                parameters.Name = txtName.Text;
                parameters.Type = cmbType.Value as DomainModel.ProjectModel.EmissionModel.PhotoVoltaicOnly;
                if (parameters.Type != null)
                {
                    parameters.TypeId = parameters.Type.ObjectId;
                }
                parameters.Layout = (chkLayoutMode.Checked ? PanelLayout.LongSide : PanelLayout.ShortSide);
                parameters.Orientation = Convert.ToDouble(numOrientation.Value);
                parameters.Slope = Convert.ToDouble(numSlope.Value);
                parameters.SideDistanceX = Convert.ToDouble(numPlacementSideDistance.Value);
                parameters.BottomDistanceY = Convert.ToDouble(numPlacementBottomDistance.Value);
                parameters.DistanceBetweenWidth = Convert.ToInt32(numDistanceBetweenPanelsWidth.Value);
                parameters.DistanceBetweenLength = Convert.ToInt32(numDistanceBetweenPanelsLength.Value);
                parameters.NoPanelsWidth = Convert.ToInt32(numPanelsWidth.Value);
                parameters.NoPanelsLength = Convert.ToInt32(numPanelsLength.Value);
                parameters.UseShedConfig = chkShedConfigLayout.Checked;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only a non-null selection reaches the presenter. Clearing the combo, as CmbTypeKeyUp
        /// does, is not reported; it only shows up as a null Type in GetParameters.
        /// </summary>
        private void CmbTypeValueChanged(object sender, EventArgs e)
        {
            if (_updateParameters) return;
            var panel = cmbType.Value as DomainModel.ProjectModel.EmissionModel.PhotoVoltaicOnly;
            if (panel != null)
            {
                Presenter.UpdatePanelType(panel);
            }
        }

        private void ChkLayoutMode_CheckedChanged(object sender, EventArgs e)
        {
            if (_updateParameters) return;
            Presenter.UpdateLayout(chkLayoutMode.Checked ? PanelLayout.LongSide : PanelLayout.ShortSide);
        }

        /// <summary>
        /// Clearing by key is allowed in every mode except Add.
        /// </summary>
        private void CmbTypeKeyUp(object sender, KeyEventArgs e)
        {
            if (Presenter.Mode == Mode.Add) return;

            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                cmbType.SelectedItem = null;
            }
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK. btnOk carries DialogResult.OK, and
        /// Cancel, Escape or closing the window give another result.
        /// </summary>
        public bool AskUser()
        {
            return ShowDialog(_parent) == DialogResult.OK;
        }

        private void ChkShedConfigLayoutCheckedChanged(object sender, EventArgs e)
        {
            if (_updateParameters) return;
            Presenter.UseShedConfig(chkShedConfigLayout.Checked);
        }

        #region cleanup

        /// <summary>
        /// Releases the designer component container when disposing explicitly, then lets the base
        /// form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        private UltraPictureBox pvPanelPictureBox;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblType;
        private Infragistics.Win.Misc.UltraLabel lblWidthText;
        private Infragistics.Win.Misc.UltraLabel lblLengthText;
        public UltraNumericEditor numWidth;
        public UltraNumericEditor numLength;
        private Infragistics.Win.Misc.UltraLabel lblWidthShort;
        private Infragistics.Win.Misc.UltraLabel lblLengthShort;
        private System.Windows.Forms.Panel panel2;
        private UltraButton btnCancel;
        private UltraButton btnOk;
        private HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraLabel lblLayoutModeText;
        private Infragistics.Win.Misc.UltraLabel lblLayoutModeShort;
        private UltraCheckEditor chkLayoutMode;
        private Infragistics.Win.Misc.UltraLabel lblOrientationText;
        private UltraNumericEditor numOrientation;
        private Infragistics.Win.Misc.UltraLabel lblSlopeText;
        private UltraNumericEditor numSlope;
        private Infragistics.Win.Misc.UltraLabel lblPlacementBottomDistanceText;
        private Infragistics.Win.Misc.UltraLabel lblPlacementSideDistanceText;
        public UltraNumericEditor numPlacementSideDistance;
        private Infragistics.Win.Misc.UltraLabel lblPlacementSideDistanceShort;
        public UltraNumericEditor numPlacementBottomDistance;
        private Infragistics.Win.Misc.UltraLabel lblPlacementBottomDistanceShort;
        private Infragistics.Win.Misc.UltraLabel lblDistanceBetweenPanels;
        public UltraNumericEditor numDistanceBetweenPanelsWidth;
        private Infragistics.Win.Misc.UltraLabel lblNumPanels;
        private Infragistics.Win.Misc.UltraLabel lblNumPanelsShort;
        public UltraNumericEditor numPanelsLength;
        public UltraNumericEditor numPanelsWidth;
        private Infragistics.Win.Misc.UltraLabel lblNumPanelsX;
        private Infragistics.Win.Misc.UltraLabel lblLengthUnit;
        private Infragistics.Win.Misc.UltraLabel lblWidthUnit;
        private Infragistics.Win.Misc.UltraLabel lblOrientationUnit;
        private Infragistics.Win.Misc.UltraLabel lblSlopeUnit;
        private Infragistics.Win.Misc.UltraLabel lblPlacementSideDistanceUnit;
        private Infragistics.Win.Misc.UltraLabel lblPlacementBottomDistanceUnit;
        private Infragistics.Win.Misc.UltraLabel lblDistanceBetweenPanelsWidthUnit;
        protected UltraComboEditor cmbType;
        private Infragistics.Win.Misc.UltraLabel lblDistanceBetweenPanelsWidth;
        private Infragistics.Win.Misc.UltraLabel lblDistanceBetweenPanelsLengthShort;
        private Infragistics.Win.Misc.UltraLabel lblDistanceBetweenPanelsWidthShort;
        private Infragistics.Win.Misc.UltraLabel lblDistanceBetweenPanelsLength;
        public UltraNumericEditor numDistanceBetweenPanelsLength;
        private Infragistics.Win.Misc.UltraLabel lblDistanceBetweenPanelsLengthUnit;
        private UltraGridBagLayoutPanel ultraGridBagLayoutPanel1;
        private Infragistics.Win.Misc.UltraLabel lblName;
        private Infragistics.Win.Misc.UltraLabel lblShedConfigLayout;
        private Infragistics.Win.Misc.UltraLabel lblShedConfigLayoutShort;
        private UltraCheckEditor chkShedConfigLayout;
        private UltraTextEditor txtName;

        #endregion
        /// <summary>
        /// Builds two panels side by side in a grid-bag layout: the picture on one side, and on the
        /// other a table of label, short label, editor and unit columns above the OK/Cancel panel.
        /// Most text, sizes and positions come from the resource file. The method also wires the
        /// four event handlers above and sets AcceptButton and CancelButton. Length and width are
        /// read-only with a minimum of 0, panel counts have a minimum of 1, and slope and
        /// orientation accept doubles.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PvPanelParameterDialog));
            GridBagConstraint gridBagConstraint1 = new Infragistics.Win.Layout.GridBagConstraint();
            GridBagConstraint gridBagConstraint2 = new Infragistics.Win.Layout.GridBagConstraint();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.pvPanelPictureBox = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPanel2 = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistanceBetweenPanelsLengthShort = new Infragistics.Win.Misc.UltraLabel();
            this.lblType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblLengthText = new Infragistics.Win.Misc.UltraLabel();
            this.lblLengthShort = new Infragistics.Win.Misc.UltraLabel();
            this.numLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblLengthUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblWidthText = new Infragistics.Win.Misc.UltraLabel();
            this.lblWidthShort = new Infragistics.Win.Misc.UltraLabel();
            this.numWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblWidthUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblLayoutModeText = new Infragistics.Win.Misc.UltraLabel();
            this.lblLayoutModeShort = new Infragistics.Win.Misc.UltraLabel();
            this.chkLayoutMode = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblOrientationText = new Infragistics.Win.Misc.UltraLabel();
            this.numOrientation = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblOrientationUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblSlopeText = new Infragistics.Win.Misc.UltraLabel();
            this.numSlope = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblSlopeUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblPlacementSideDistanceText = new Infragistics.Win.Misc.UltraLabel();
            this.lblPlacementSideDistanceShort = new Infragistics.Win.Misc.UltraLabel();
            this.numPlacementSideDistance = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPlacementSideDistanceUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblPlacementBottomDistanceText = new Infragistics.Win.Misc.UltraLabel();
            this.lblPlacementBottomDistanceShort = new Infragistics.Win.Misc.UltraLabel();
            this.numPlacementBottomDistance = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblPlacementBottomDistanceUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistanceBetweenPanels = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistanceBetweenPanelsWidthUnit = new Infragistics.Win.Misc.UltraLabel();
            this.numDistanceBetweenPanelsWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblNumPanels = new Infragistics.Win.Misc.UltraLabel();
            this.lblNumPanelsShort = new Infragistics.Win.Misc.UltraLabel();
            this.lblNumPanelsX = new Infragistics.Win.Misc.UltraLabel();
            this.numPanelsWidth = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.numPanelsLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblDistanceBetweenPanelsWidth = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistanceBetweenPanelsWidthShort = new Infragistics.Win.Misc.UltraLabel();
            this.lblDistanceBetweenPanelsLength = new Infragistics.Win.Misc.UltraLabel();
            this.numDistanceBetweenPanelsLength = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.lblDistanceBetweenPanelsLengthUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblShedConfigLayout = new Infragistics.Win.Misc.UltraLabel();
            this.lblShedConfigLayoutShort = new Infragistics.Win.Misc.UltraLabel();
            this.chkShedConfigLayout = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.ultraGridBagLayoutPanel1 = new Infragistics.Win.Misc.UltraGridBagLayoutPanel();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLayoutMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrientation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSlope)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlacementSideDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlacementBottomDistance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceBetweenPanelsWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPanelsWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPanelsLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceBetweenPanelsLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShedConfigLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutPanel1)).BeginInit();
            this.ultraGridBagLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            // 
            // ultraPanel1.ClientArea
            // 
            resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
            this.ultraPanel1.ClientArea.Controls.Add(this.pvPanelPictureBox);
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            gridBagConstraint1.Fill = Infragistics.Win.Layout.FillType.Both;
            this.ultraGridBagLayoutPanel1.SetGridBagConstraint(this.ultraPanel1, gridBagConstraint1);
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1, resources.GetString("ultraPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel1, resources.GetString("ultraPanel1.HelpString"));
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraGridBagLayoutPanel1.SetPreferredSize(this.ultraPanel1, new System.Drawing.Size(517, 341));
            this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // pvPanelPictureBox
            // 
            resources.ApplyResources(this.pvPanelPictureBox, "pvPanelPictureBox");
            this.pvPanelPictureBox.BorderShadowColor = System.Drawing.Color.Empty;
            this.pvPanelPictureBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Inset;
            this.helpProvider1.SetHelpKeyword(this.pvPanelPictureBox, resources.GetString("pvPanelPictureBox.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pvPanelPictureBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pvPanelPictureBox.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pvPanelPictureBox, resources.GetString("pvPanelPictureBox.HelpString"));
            this.pvPanelPictureBox.Name = "pvPanelPictureBox";
            this.pvPanelPictureBox.ScaleImage = Infragistics.Win.ScaleImage.OnlyWhenNeeded;
            this.helpProvider1.SetShowHelp(this.pvPanelPictureBox, ((bool)(resources.GetObject("pvPanelPictureBox.ShowHelp"))));
            // 
            // ultraPanel2
            // 
            resources.ApplyResources(this.ultraPanel2, "ultraPanel2");
            // 
            // ultraPanel2.ClientArea
            // 
            resources.ApplyResources(this.ultraPanel2.ClientArea, "ultraPanel2.ClientArea");
            this.ultraPanel2.ClientArea.Controls.Add(this.tableLayoutPanel1);
            this.ultraPanel2.ClientArea.Controls.Add(this.panel2);
            this.helpProvider1.SetHelpKeyword(this.ultraPanel2.ClientArea, resources.GetString("ultraPanel2.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel2.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel2.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel2.ClientArea, resources.GetString("ultraPanel2.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.ultraPanel2.ClientArea, ((bool)(resources.GetObject("ultraPanel2.ClientArea.ShowHelp"))));
            gridBagConstraint2.Fill = Infragistics.Win.Layout.FillType.Both;
            this.ultraGridBagLayoutPanel1.SetGridBagConstraint(this.ultraPanel2, gridBagConstraint2);
            this.helpProvider1.SetHelpKeyword(this.ultraPanel2, resources.GetString("ultraPanel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel2, resources.GetString("ultraPanel2.HelpString"));
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraGridBagLayoutPanel1.SetPreferredSize(this.ultraPanel2, new System.Drawing.Size(368, 341));
            this.helpProvider1.SetShowHelp(this.ultraPanel2, ((bool)(resources.GetObject("ultraPanel2.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceBetweenPanelsLengthShort, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblLengthText, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblLengthShort, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.numLength, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblLengthUnit, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblWidthText, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblWidthShort, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.numWidth, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblWidthUnit, 5, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblLayoutModeText, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblLayoutModeShort, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkLayoutMode, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblOrientationText, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.numOrientation, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblOrientationUnit, 5, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblSlopeText, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.numSlope, 2, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblSlopeUnit, 5, 6);
            this.tableLayoutPanel1.Controls.Add(this.lblPlacementSideDistanceText, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblPlacementSideDistanceShort, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.numPlacementSideDistance, 2, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblPlacementSideDistanceUnit, 5, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblPlacementBottomDistanceText, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblPlacementBottomDistanceShort, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.numPlacementBottomDistance, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblPlacementBottomDistanceUnit, 5, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceBetweenPanels, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceBetweenPanelsWidthUnit, 5, 11);
            this.tableLayoutPanel1.Controls.Add(this.numDistanceBetweenPanelsWidth, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblNumPanels, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblNumPanelsShort, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblNumPanelsX, 3, 9);
            this.tableLayoutPanel1.Controls.Add(this.numPanelsWidth, 4, 9);
            this.tableLayoutPanel1.Controls.Add(this.numPanelsLength, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceBetweenPanelsWidth, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceBetweenPanelsWidthShort, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceBetweenPanelsLength, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.numDistanceBetweenPanelsLength, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblDistanceBetweenPanelsLengthUnit, 5, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblShedConfigLayout, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.lblShedConfigLayoutShort, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.chkShedConfigLayout, 2, 13);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpString"));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            resources.ApplyResources(appearance2, "appearance2");
            this.lblName.Appearance = appearance2;
            this.helpProvider1.SetHelpKeyword(this.lblName, resources.GetString("lblName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblName, resources.GetString("lblName.HelpString"));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // lblDistanceBetweenPanelsLengthShort
            // 
            resources.ApplyResources(this.lblDistanceBetweenPanelsLengthShort, "lblDistanceBetweenPanelsLengthShort");
            this.helpProvider1.SetHelpKeyword(this.lblDistanceBetweenPanelsLengthShort, resources.GetString("lblDistanceBetweenPanelsLengthShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistanceBetweenPanelsLengthShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistanceBetweenPanelsLengthShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistanceBetweenPanelsLengthShort, resources.GetString("lblDistanceBetweenPanelsLengthShort.HelpString"));
            this.lblDistanceBetweenPanelsLengthShort.Name = "lblDistanceBetweenPanelsLengthShort";
            this.helpProvider1.SetShowHelp(this.lblDistanceBetweenPanelsLengthShort, ((bool)(resources.GetObject("lblDistanceBetweenPanelsLengthShort.ShowHelp"))));
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.helpProvider1.SetHelpKeyword(this.lblType, resources.GetString("lblType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblType, resources.GetString("lblType.HelpString"));
            this.lblType.Name = "lblType";
            this.helpProvider1.SetShowHelp(this.lblType, ((bool)(resources.GetObject("lblType.ShowHelp"))));
            // 
            // cmbType
            // 
            resources.ApplyResources(this.cmbType, "cmbType");
            this.cmbType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.tableLayoutPanel1.SetColumnSpan(this.cmbType, 5);
            this.cmbType.DropDownListWidth = -1;
            this.cmbType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbType, resources.GetString("cmbType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbType.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbType, resources.GetString("cmbType.HelpString"));
            this.cmbType.Name = "cmbType";
            this.helpProvider1.SetShowHelp(this.cmbType, ((bool)(resources.GetObject("cmbType.ShowHelp"))));
            this.cmbType.ValueChanged += new System.EventHandler(this.CmbTypeValueChanged);
            this.cmbType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CmbTypeKeyUp);
            // 
            // lblLengthText
            // 
            resources.ApplyResources(this.lblLengthText, "lblLengthText");
            this.helpProvider1.SetHelpKeyword(this.lblLengthText, resources.GetString("lblLengthText.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLengthText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLengthText.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblLengthText, resources.GetString("lblLengthText.HelpString"));
            this.lblLengthText.Name = "lblLengthText";
            this.helpProvider1.SetShowHelp(this.lblLengthText, ((bool)(resources.GetObject("lblLengthText.ShowHelp"))));
            // 
            // lblLengthShort
            // 
            resources.ApplyResources(this.lblLengthShort, "lblLengthShort");
            this.helpProvider1.SetHelpKeyword(this.lblLengthShort, resources.GetString("lblLengthShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLengthShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLengthShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblLengthShort, resources.GetString("lblLengthShort.HelpString"));
            this.lblLengthShort.Name = "lblLengthShort";
            this.helpProvider1.SetShowHelp(this.lblLengthShort, ((bool)(resources.GetObject("lblLengthShort.ShowHelp"))));
            // 
            // numLength
            // 
            resources.ApplyResources(this.numLength, "numLength");
            this.tableLayoutPanel1.SetColumnSpan(this.numLength, 3);
            this.helpProvider1.SetHelpKeyword(this.numLength, resources.GetString("numLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numLength.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numLength, resources.GetString("numLength.HelpString"));
            this.numLength.MaskInput = "nnnnnnnn";
            this.numLength.MaxValue = 99999999;
            this.numLength.MinValue = 0;
            this.numLength.Name = "numLength";
            this.numLength.Nullable = true;
            this.numLength.NullText = " ";
            this.numLength.PromptChar = ' ';
            this.numLength.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.numLength, ((bool)(resources.GetObject("numLength.ShowHelp"))));
            // 
            // lblLengthUnit
            // 
            resources.ApplyResources(this.lblLengthUnit, "lblLengthUnit");
            this.helpProvider1.SetHelpKeyword(this.lblLengthUnit, resources.GetString("lblLengthUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLengthUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLengthUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblLengthUnit, resources.GetString("lblLengthUnit.HelpString"));
            this.lblLengthUnit.Name = "lblLengthUnit";
            this.helpProvider1.SetShowHelp(this.lblLengthUnit, ((bool)(resources.GetObject("lblLengthUnit.ShowHelp"))));
            // 
            // lblWidthText
            // 
            resources.ApplyResources(this.lblWidthText, "lblWidthText");
            this.helpProvider1.SetHelpKeyword(this.lblWidthText, resources.GetString("lblWidthText.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblWidthText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblWidthText.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblWidthText, resources.GetString("lblWidthText.HelpString"));
            this.lblWidthText.Name = "lblWidthText";
            this.helpProvider1.SetShowHelp(this.lblWidthText, ((bool)(resources.GetObject("lblWidthText.ShowHelp"))));
            // 
            // lblWidthShort
            // 
            resources.ApplyResources(this.lblWidthShort, "lblWidthShort");
            this.helpProvider1.SetHelpKeyword(this.lblWidthShort, resources.GetString("lblWidthShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblWidthShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblWidthShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblWidthShort, resources.GetString("lblWidthShort.HelpString"));
            this.lblWidthShort.Name = "lblWidthShort";
            this.helpProvider1.SetShowHelp(this.lblWidthShort, ((bool)(resources.GetObject("lblWidthShort.ShowHelp"))));
            // 
            // numWidth
            // 
            resources.ApplyResources(this.numWidth, "numWidth");
            this.tableLayoutPanel1.SetColumnSpan(this.numWidth, 3);
            this.helpProvider1.SetHelpKeyword(this.numWidth, resources.GetString("numWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numWidth.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numWidth, resources.GetString("numWidth.HelpString"));
            this.numWidth.MaskInput = "nnnnnnnn";
            this.numWidth.MaxValue = 99999999;
            this.numWidth.MinValue = 0;
            this.numWidth.Name = "numWidth";
            this.numWidth.Nullable = true;
            this.numWidth.NullText = " ";
            this.numWidth.PromptChar = ' ';
            this.numWidth.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.numWidth, ((bool)(resources.GetObject("numWidth.ShowHelp"))));
            // 
            // lblWidthUnit
            // 
            resources.ApplyResources(this.lblWidthUnit, "lblWidthUnit");
            this.helpProvider1.SetHelpKeyword(this.lblWidthUnit, resources.GetString("lblWidthUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblWidthUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblWidthUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblWidthUnit, resources.GetString("lblWidthUnit.HelpString"));
            this.lblWidthUnit.Name = "lblWidthUnit";
            this.helpProvider1.SetShowHelp(this.lblWidthUnit, ((bool)(resources.GetObject("lblWidthUnit.ShowHelp"))));
            // 
            // lblLayoutModeText
            // 
            resources.ApplyResources(this.lblLayoutModeText, "lblLayoutModeText");
            this.helpProvider1.SetHelpKeyword(this.lblLayoutModeText, resources.GetString("lblLayoutModeText.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLayoutModeText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayoutModeText.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblLayoutModeText, resources.GetString("lblLayoutModeText.HelpString"));
            this.lblLayoutModeText.Name = "lblLayoutModeText";
            this.helpProvider1.SetShowHelp(this.lblLayoutModeText, ((bool)(resources.GetObject("lblLayoutModeText.ShowHelp"))));
            // 
            // lblLayoutModeShort
            // 
            resources.ApplyResources(this.lblLayoutModeShort, "lblLayoutModeShort");
            this.helpProvider1.SetHelpKeyword(this.lblLayoutModeShort, resources.GetString("lblLayoutModeShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblLayoutModeShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblLayoutModeShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblLayoutModeShort, resources.GetString("lblLayoutModeShort.HelpString"));
            this.lblLayoutModeShort.Name = "lblLayoutModeShort";
            this.helpProvider1.SetShowHelp(this.lblLayoutModeShort, ((bool)(resources.GetObject("lblLayoutModeShort.ShowHelp"))));
            // 
            // chkLayoutMode
            // 
            resources.ApplyResources(this.chkLayoutMode, "chkLayoutMode");
            this.tableLayoutPanel1.SetColumnSpan(this.chkLayoutMode, 3);
            this.helpProvider1.SetHelpKeyword(this.chkLayoutMode, resources.GetString("chkLayoutMode.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkLayoutMode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkLayoutMode.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkLayoutMode, resources.GetString("chkLayoutMode.HelpString"));
            this.chkLayoutMode.Name = "chkLayoutMode";
            this.helpProvider1.SetShowHelp(this.chkLayoutMode, ((bool)(resources.GetObject("chkLayoutMode.ShowHelp"))));
            this.chkLayoutMode.CheckedChanged += new System.EventHandler(this.ChkLayoutMode_CheckedChanged);
            // 
            // lblOrientationText
            // 
            resources.ApplyResources(this.lblOrientationText, "lblOrientationText");
            this.tableLayoutPanel1.SetColumnSpan(this.lblOrientationText, 2);
            this.helpProvider1.SetHelpKeyword(this.lblOrientationText, resources.GetString("lblOrientationText.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOrientationText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOrientationText.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblOrientationText, resources.GetString("lblOrientationText.HelpString"));
            this.lblOrientationText.Name = "lblOrientationText";
            this.helpProvider1.SetShowHelp(this.lblOrientationText, ((bool)(resources.GetObject("lblOrientationText.ShowHelp"))));
            // 
            // numOrientation
            // 
            resources.ApplyResources(this.numOrientation, "numOrientation");
            this.tableLayoutPanel1.SetColumnSpan(this.numOrientation, 3);
            this.helpProvider1.SetHelpKeyword(this.numOrientation, resources.GetString("numOrientation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numOrientation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numOrientation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numOrientation, resources.GetString("numOrientation.HelpString"));
            this.numOrientation.MaskInput = "{double:-6.0}";
            this.numOrientation.Name = "numOrientation";
            this.numOrientation.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numOrientation.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numOrientation, ((bool)(resources.GetObject("numOrientation.ShowHelp"))));
            // 
            // lblOrientationUnit
            // 
            resources.ApplyResources(this.lblOrientationUnit, "lblOrientationUnit");
            this.helpProvider1.SetHelpKeyword(this.lblOrientationUnit, resources.GetString("lblOrientationUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblOrientationUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblOrientationUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblOrientationUnit, resources.GetString("lblOrientationUnit.HelpString"));
            this.lblOrientationUnit.Name = "lblOrientationUnit";
            this.helpProvider1.SetShowHelp(this.lblOrientationUnit, ((bool)(resources.GetObject("lblOrientationUnit.ShowHelp"))));
            // 
            // lblSlopeText
            // 
            resources.ApplyResources(this.lblSlopeText, "lblSlopeText");
            this.tableLayoutPanel1.SetColumnSpan(this.lblSlopeText, 2);
            this.helpProvider1.SetHelpKeyword(this.lblSlopeText, resources.GetString("lblSlopeText.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSlopeText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSlopeText.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSlopeText, resources.GetString("lblSlopeText.HelpString"));
            this.lblSlopeText.Name = "lblSlopeText";
            this.helpProvider1.SetShowHelp(this.lblSlopeText, ((bool)(resources.GetObject("lblSlopeText.ShowHelp"))));
            // 
            // numSlope
            // 
            resources.ApplyResources(this.numSlope, "numSlope");
            this.tableLayoutPanel1.SetColumnSpan(this.numSlope, 3);
            this.helpProvider1.SetHelpKeyword(this.numSlope, resources.GetString("numSlope.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numSlope, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numSlope.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numSlope, resources.GetString("numSlope.HelpString"));
            this.numSlope.MaskInput = "{double:-6.0}";
            this.numSlope.Name = "numSlope";
            this.numSlope.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.numSlope.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numSlope, ((bool)(resources.GetObject("numSlope.ShowHelp"))));
            // 
            // lblSlopeUnit
            // 
            resources.ApplyResources(this.lblSlopeUnit, "lblSlopeUnit");
            this.helpProvider1.SetHelpKeyword(this.lblSlopeUnit, resources.GetString("lblSlopeUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblSlopeUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblSlopeUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblSlopeUnit, resources.GetString("lblSlopeUnit.HelpString"));
            this.lblSlopeUnit.Name = "lblSlopeUnit";
            this.helpProvider1.SetShowHelp(this.lblSlopeUnit, ((bool)(resources.GetObject("lblSlopeUnit.ShowHelp"))));
            // 
            // lblPlacementSideDistanceText
            // 
            resources.ApplyResources(this.lblPlacementSideDistanceText, "lblPlacementSideDistanceText");
            this.helpProvider1.SetHelpKeyword(this.lblPlacementSideDistanceText, resources.GetString("lblPlacementSideDistanceText.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPlacementSideDistanceText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlacementSideDistanceText.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPlacementSideDistanceText, resources.GetString("lblPlacementSideDistanceText.HelpString"));
            this.lblPlacementSideDistanceText.Name = "lblPlacementSideDistanceText";
            this.helpProvider1.SetShowHelp(this.lblPlacementSideDistanceText, ((bool)(resources.GetObject("lblPlacementSideDistanceText.ShowHelp"))));
            // 
            // lblPlacementSideDistanceShort
            // 
            resources.ApplyResources(this.lblPlacementSideDistanceShort, "lblPlacementSideDistanceShort");
            this.helpProvider1.SetHelpKeyword(this.lblPlacementSideDistanceShort, resources.GetString("lblPlacementSideDistanceShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPlacementSideDistanceShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlacementSideDistanceShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPlacementSideDistanceShort, resources.GetString("lblPlacementSideDistanceShort.HelpString"));
            this.lblPlacementSideDistanceShort.Name = "lblPlacementSideDistanceShort";
            this.helpProvider1.SetShowHelp(this.lblPlacementSideDistanceShort, ((bool)(resources.GetObject("lblPlacementSideDistanceShort.ShowHelp"))));
            // 
            // numPlacementSideDistance
            // 
            resources.ApplyResources(this.numPlacementSideDistance, "numPlacementSideDistance");
            this.tableLayoutPanel1.SetColumnSpan(this.numPlacementSideDistance, 3);
            this.helpProvider1.SetHelpKeyword(this.numPlacementSideDistance, resources.GetString("numPlacementSideDistance.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPlacementSideDistance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPlacementSideDistance.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numPlacementSideDistance, resources.GetString("numPlacementSideDistance.HelpString"));
            this.numPlacementSideDistance.MaskInput = "nnnnnn";
            this.numPlacementSideDistance.MaxValue = 999999;
            this.numPlacementSideDistance.MinValue = 0;
            this.numPlacementSideDistance.Name = "numPlacementSideDistance";
            this.numPlacementSideDistance.Nullable = true;
            this.numPlacementSideDistance.NullText = " ";
            this.numPlacementSideDistance.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPlacementSideDistance, ((bool)(resources.GetObject("numPlacementSideDistance.ShowHelp"))));
            // 
            // lblPlacementSideDistanceUnit
            // 
            resources.ApplyResources(this.lblPlacementSideDistanceUnit, "lblPlacementSideDistanceUnit");
            this.helpProvider1.SetHelpKeyword(this.lblPlacementSideDistanceUnit, resources.GetString("lblPlacementSideDistanceUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPlacementSideDistanceUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlacementSideDistanceUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPlacementSideDistanceUnit, resources.GetString("lblPlacementSideDistanceUnit.HelpString"));
            this.lblPlacementSideDistanceUnit.Name = "lblPlacementSideDistanceUnit";
            this.helpProvider1.SetShowHelp(this.lblPlacementSideDistanceUnit, ((bool)(resources.GetObject("lblPlacementSideDistanceUnit.ShowHelp"))));
            // 
            // lblPlacementBottomDistanceText
            // 
            resources.ApplyResources(this.lblPlacementBottomDistanceText, "lblPlacementBottomDistanceText");
            this.helpProvider1.SetHelpKeyword(this.lblPlacementBottomDistanceText, resources.GetString("lblPlacementBottomDistanceText.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPlacementBottomDistanceText, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlacementBottomDistanceText.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPlacementBottomDistanceText, resources.GetString("lblPlacementBottomDistanceText.HelpString"));
            this.lblPlacementBottomDistanceText.Name = "lblPlacementBottomDistanceText";
            this.helpProvider1.SetShowHelp(this.lblPlacementBottomDistanceText, ((bool)(resources.GetObject("lblPlacementBottomDistanceText.ShowHelp"))));
            // 
            // lblPlacementBottomDistanceShort
            // 
            resources.ApplyResources(this.lblPlacementBottomDistanceShort, "lblPlacementBottomDistanceShort");
            this.helpProvider1.SetHelpKeyword(this.lblPlacementBottomDistanceShort, resources.GetString("lblPlacementBottomDistanceShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPlacementBottomDistanceShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlacementBottomDistanceShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPlacementBottomDistanceShort, resources.GetString("lblPlacementBottomDistanceShort.HelpString"));
            this.lblPlacementBottomDistanceShort.Name = "lblPlacementBottomDistanceShort";
            this.helpProvider1.SetShowHelp(this.lblPlacementBottomDistanceShort, ((bool)(resources.GetObject("lblPlacementBottomDistanceShort.ShowHelp"))));
            // 
            // numPlacementBottomDistance
            // 
            resources.ApplyResources(this.numPlacementBottomDistance, "numPlacementBottomDistance");
            this.tableLayoutPanel1.SetColumnSpan(this.numPlacementBottomDistance, 3);
            this.helpProvider1.SetHelpKeyword(this.numPlacementBottomDistance, resources.GetString("numPlacementBottomDistance.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPlacementBottomDistance, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPlacementBottomDistance.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numPlacementBottomDistance, resources.GetString("numPlacementBottomDistance.HelpString"));
            this.numPlacementBottomDistance.MaskInput = "nnnnnn";
            this.numPlacementBottomDistance.MaxValue = 999999;
            this.numPlacementBottomDistance.MinValue = 0;
            this.numPlacementBottomDistance.Name = "numPlacementBottomDistance";
            this.numPlacementBottomDistance.Nullable = true;
            this.numPlacementBottomDistance.NullText = " ";
            this.numPlacementBottomDistance.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPlacementBottomDistance, ((bool)(resources.GetObject("numPlacementBottomDistance.ShowHelp"))));
            // 
            // lblPlacementBottomDistanceUnit
            // 
            resources.ApplyResources(this.lblPlacementBottomDistanceUnit, "lblPlacementBottomDistanceUnit");
            this.helpProvider1.SetHelpKeyword(this.lblPlacementBottomDistanceUnit, resources.GetString("lblPlacementBottomDistanceUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblPlacementBottomDistanceUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPlacementBottomDistanceUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPlacementBottomDistanceUnit, resources.GetString("lblPlacementBottomDistanceUnit.HelpString"));
            this.lblPlacementBottomDistanceUnit.Name = "lblPlacementBottomDistanceUnit";
            this.helpProvider1.SetShowHelp(this.lblPlacementBottomDistanceUnit, ((bool)(resources.GetObject("lblPlacementBottomDistanceUnit.ShowHelp"))));
            // 
            // lblDistanceBetweenPanels
            // 
            resources.ApplyResources(this.lblDistanceBetweenPanels, "lblDistanceBetweenPanels");
            this.helpProvider1.SetHelpKeyword(this.lblDistanceBetweenPanels, resources.GetString("lblDistanceBetweenPanels.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistanceBetweenPanels, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistanceBetweenPanels.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistanceBetweenPanels, resources.GetString("lblDistanceBetweenPanels.HelpString"));
            this.lblDistanceBetweenPanels.Name = "lblDistanceBetweenPanels";
            this.helpProvider1.SetShowHelp(this.lblDistanceBetweenPanels, ((bool)(resources.GetObject("lblDistanceBetweenPanels.ShowHelp"))));
            // 
            // lblDistanceBetweenPanelsWidthUnit
            // 
            resources.ApplyResources(this.lblDistanceBetweenPanelsWidthUnit, "lblDistanceBetweenPanelsWidthUnit");
            this.helpProvider1.SetHelpKeyword(this.lblDistanceBetweenPanelsWidthUnit, resources.GetString("lblDistanceBetweenPanelsWidthUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistanceBetweenPanelsWidthUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistanceBetweenPanelsWidthUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistanceBetweenPanelsWidthUnit, resources.GetString("lblDistanceBetweenPanelsWidthUnit.HelpString"));
            this.lblDistanceBetweenPanelsWidthUnit.Name = "lblDistanceBetweenPanelsWidthUnit";
            this.helpProvider1.SetShowHelp(this.lblDistanceBetweenPanelsWidthUnit, ((bool)(resources.GetObject("lblDistanceBetweenPanelsWidthUnit.ShowHelp"))));
            // 
            // numDistanceBetweenPanelsWidth
            // 
            resources.ApplyResources(this.numDistanceBetweenPanelsWidth, "numDistanceBetweenPanelsWidth");
            this.tableLayoutPanel1.SetColumnSpan(this.numDistanceBetweenPanelsWidth, 3);
            this.helpProvider1.SetHelpKeyword(this.numDistanceBetweenPanelsWidth, resources.GetString("numDistanceBetweenPanelsWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numDistanceBetweenPanelsWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numDistanceBetweenPanelsWidth.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numDistanceBetweenPanelsWidth, resources.GetString("numDistanceBetweenPanelsWidth.HelpString"));
            this.numDistanceBetweenPanelsWidth.MaskInput = "nnnnnn";
            this.numDistanceBetweenPanelsWidth.MaxValue = 999999;
            this.numDistanceBetweenPanelsWidth.MinValue = 0;
            this.numDistanceBetweenPanelsWidth.Name = "numDistanceBetweenPanelsWidth";
            this.numDistanceBetweenPanelsWidth.Nullable = true;
            this.numDistanceBetweenPanelsWidth.NullText = " ";
            this.numDistanceBetweenPanelsWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numDistanceBetweenPanelsWidth, ((bool)(resources.GetObject("numDistanceBetweenPanelsWidth.ShowHelp"))));
            // 
            // lblNumPanels
            // 
            resources.ApplyResources(this.lblNumPanels, "lblNumPanels");
            this.helpProvider1.SetHelpKeyword(this.lblNumPanels, resources.GetString("lblNumPanels.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNumPanels, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNumPanels.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNumPanels, resources.GetString("lblNumPanels.HelpString"));
            this.lblNumPanels.Name = "lblNumPanels";
            this.helpProvider1.SetShowHelp(this.lblNumPanels, ((bool)(resources.GetObject("lblNumPanels.ShowHelp"))));
            // 
            // lblNumPanelsShort
            // 
            resources.ApplyResources(this.lblNumPanelsShort, "lblNumPanelsShort");
            this.helpProvider1.SetHelpKeyword(this.lblNumPanelsShort, resources.GetString("lblNumPanelsShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNumPanelsShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNumPanelsShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNumPanelsShort, resources.GetString("lblNumPanelsShort.HelpString"));
            this.lblNumPanelsShort.Name = "lblNumPanelsShort";
            this.helpProvider1.SetShowHelp(this.lblNumPanelsShort, ((bool)(resources.GetObject("lblNumPanelsShort.ShowHelp"))));
            // 
            // lblNumPanelsX
            // 
            resources.ApplyResources(this.lblNumPanelsX, "lblNumPanelsX");
            this.helpProvider1.SetHelpKeyword(this.lblNumPanelsX, resources.GetString("lblNumPanelsX.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNumPanelsX, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNumPanelsX.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNumPanelsX, resources.GetString("lblNumPanelsX.HelpString"));
            this.lblNumPanelsX.Name = "lblNumPanelsX";
            this.helpProvider1.SetShowHelp(this.lblNumPanelsX, ((bool)(resources.GetObject("lblNumPanelsX.ShowHelp"))));
            // 
            // numPanelsWidth
            // 
            resources.ApplyResources(this.numPanelsWidth, "numPanelsWidth");
            this.helpProvider1.SetHelpKeyword(this.numPanelsWidth, resources.GetString("numPanelsWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPanelsWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPanelsWidth.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numPanelsWidth, resources.GetString("numPanelsWidth.HelpString"));
            this.numPanelsWidth.MaskInput = "nnn";
            this.numPanelsWidth.MaxValue = 999999;
            this.numPanelsWidth.MinValue = 1;
            this.numPanelsWidth.Name = "numPanelsWidth";
            this.numPanelsWidth.Nullable = true;
            this.numPanelsWidth.NullText = " ";
            this.numPanelsWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPanelsWidth, ((bool)(resources.GetObject("numPanelsWidth.ShowHelp"))));
            // 
            // numPanelsLength
            // 
            resources.ApplyResources(this.numPanelsLength, "numPanelsLength");
            this.helpProvider1.SetHelpKeyword(this.numPanelsLength, resources.GetString("numPanelsLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numPanelsLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numPanelsLength.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numPanelsLength, resources.GetString("numPanelsLength.HelpString"));
            this.numPanelsLength.MaskInput = "nnn";
            this.numPanelsLength.MaxValue = 999999;
            this.numPanelsLength.MinValue = 1;
            this.numPanelsLength.Name = "numPanelsLength";
            this.numPanelsLength.Nullable = true;
            this.numPanelsLength.NullText = " ";
            this.numPanelsLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numPanelsLength, ((bool)(resources.GetObject("numPanelsLength.ShowHelp"))));
            // 
            // lblDistanceBetweenPanelsWidth
            // 
            resources.ApplyResources(this.lblDistanceBetweenPanelsWidth, "lblDistanceBetweenPanelsWidth");
            this.helpProvider1.SetHelpKeyword(this.lblDistanceBetweenPanelsWidth, resources.GetString("lblDistanceBetweenPanelsWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistanceBetweenPanelsWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistanceBetweenPanelsWidth.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistanceBetweenPanelsWidth, resources.GetString("lblDistanceBetweenPanelsWidth.HelpString"));
            this.lblDistanceBetweenPanelsWidth.Name = "lblDistanceBetweenPanelsWidth";
            this.helpProvider1.SetShowHelp(this.lblDistanceBetweenPanelsWidth, ((bool)(resources.GetObject("lblDistanceBetweenPanelsWidth.ShowHelp"))));
            // 
            // lblDistanceBetweenPanelsWidthShort
            // 
            resources.ApplyResources(this.lblDistanceBetweenPanelsWidthShort, "lblDistanceBetweenPanelsWidthShort");
            this.helpProvider1.SetHelpKeyword(this.lblDistanceBetweenPanelsWidthShort, resources.GetString("lblDistanceBetweenPanelsWidthShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistanceBetweenPanelsWidthShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistanceBetweenPanelsWidthShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistanceBetweenPanelsWidthShort, resources.GetString("lblDistanceBetweenPanelsWidthShort.HelpString"));
            this.lblDistanceBetweenPanelsWidthShort.Name = "lblDistanceBetweenPanelsWidthShort";
            this.helpProvider1.SetShowHelp(this.lblDistanceBetweenPanelsWidthShort, ((bool)(resources.GetObject("lblDistanceBetweenPanelsWidthShort.ShowHelp"))));
            // 
            // lblDistanceBetweenPanelsLength
            // 
            resources.ApplyResources(this.lblDistanceBetweenPanelsLength, "lblDistanceBetweenPanelsLength");
            this.helpProvider1.SetHelpKeyword(this.lblDistanceBetweenPanelsLength, resources.GetString("lblDistanceBetweenPanelsLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistanceBetweenPanelsLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistanceBetweenPanelsLength.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistanceBetweenPanelsLength, resources.GetString("lblDistanceBetweenPanelsLength.HelpString"));
            this.lblDistanceBetweenPanelsLength.Name = "lblDistanceBetweenPanelsLength";
            this.helpProvider1.SetShowHelp(this.lblDistanceBetweenPanelsLength, ((bool)(resources.GetObject("lblDistanceBetweenPanelsLength.ShowHelp"))));
            // 
            // numDistanceBetweenPanelsLength
            // 
            resources.ApplyResources(this.numDistanceBetweenPanelsLength, "numDistanceBetweenPanelsLength");
            this.tableLayoutPanel1.SetColumnSpan(this.numDistanceBetweenPanelsLength, 3);
            this.helpProvider1.SetHelpKeyword(this.numDistanceBetweenPanelsLength, resources.GetString("numDistanceBetweenPanelsLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.numDistanceBetweenPanelsLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("numDistanceBetweenPanelsLength.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.numDistanceBetweenPanelsLength, resources.GetString("numDistanceBetweenPanelsLength.HelpString"));
            this.numDistanceBetweenPanelsLength.MaskInput = "nnnnnn";
            this.numDistanceBetweenPanelsLength.MaxValue = 999999;
            this.numDistanceBetweenPanelsLength.MinValue = 0;
            this.numDistanceBetweenPanelsLength.Name = "numDistanceBetweenPanelsLength";
            this.numDistanceBetweenPanelsLength.Nullable = true;
            this.numDistanceBetweenPanelsLength.NullText = " ";
            this.numDistanceBetweenPanelsLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.numDistanceBetweenPanelsLength, ((bool)(resources.GetObject("numDistanceBetweenPanelsLength.ShowHelp"))));
            // 
            // lblDistanceBetweenPanelsLengthUnit
            // 
            resources.ApplyResources(this.lblDistanceBetweenPanelsLengthUnit, "lblDistanceBetweenPanelsLengthUnit");
            this.helpProvider1.SetHelpKeyword(this.lblDistanceBetweenPanelsLengthUnit, resources.GetString("lblDistanceBetweenPanelsLengthUnit.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblDistanceBetweenPanelsLengthUnit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDistanceBetweenPanelsLengthUnit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDistanceBetweenPanelsLengthUnit, resources.GetString("lblDistanceBetweenPanelsLengthUnit.HelpString"));
            this.lblDistanceBetweenPanelsLengthUnit.Name = "lblDistanceBetweenPanelsLengthUnit";
            this.helpProvider1.SetShowHelp(this.lblDistanceBetweenPanelsLengthUnit, ((bool)(resources.GetObject("lblDistanceBetweenPanelsLengthUnit.ShowHelp"))));
            // 
            // lblShedConfigLayout
            // 
            resources.ApplyResources(this.lblShedConfigLayout, "lblShedConfigLayout");
            this.helpProvider1.SetHelpKeyword(this.lblShedConfigLayout, resources.GetString("lblShedConfigLayout.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblShedConfigLayout, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblShedConfigLayout.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblShedConfigLayout, resources.GetString("lblShedConfigLayout.HelpString"));
            this.lblShedConfigLayout.Name = "lblShedConfigLayout";
            this.helpProvider1.SetShowHelp(this.lblShedConfigLayout, ((bool)(resources.GetObject("lblShedConfigLayout.ShowHelp"))));
            // 
            // lblShedConfigLayoutShort
            // 
            resources.ApplyResources(this.lblShedConfigLayoutShort, "lblShedConfigLayoutShort");
            this.helpProvider1.SetHelpKeyword(this.lblShedConfigLayoutShort, resources.GetString("lblShedConfigLayoutShort.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblShedConfigLayoutShort, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblShedConfigLayoutShort.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblShedConfigLayoutShort, resources.GetString("lblShedConfigLayoutShort.HelpString"));
            this.lblShedConfigLayoutShort.Name = "lblShedConfigLayoutShort";
            this.helpProvider1.SetShowHelp(this.lblShedConfigLayoutShort, ((bool)(resources.GetObject("lblShedConfigLayoutShort.ShowHelp"))));
            // 
            // chkShedConfigLayout
            // 
            resources.ApplyResources(this.chkShedConfigLayout, "chkShedConfigLayout");
            this.tableLayoutPanel1.SetColumnSpan(this.chkShedConfigLayout, 3);
            this.helpProvider1.SetHelpKeyword(this.chkShedConfigLayout, resources.GetString("chkShedConfigLayout.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkShedConfigLayout, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkShedConfigLayout.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.chkShedConfigLayout, resources.GetString("chkShedConfigLayout.HelpString"));
            this.chkShedConfigLayout.Name = "chkShedConfigLayout";
            this.helpProvider1.SetShowHelp(this.chkShedConfigLayout, ((bool)(resources.GetObject("chkShedConfigLayout.ShowHelp"))));
            this.chkShedConfigLayout.CheckedChanged += new System.EventHandler(this.ChkShedConfigLayoutCheckedChanged);
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.tableLayoutPanel1.SetColumnSpan(this.txtName, 5);
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtName, resources.GetString("txtName.HelpString"));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOk);
            this.helpProvider1.SetHelpKeyword(this.panel2, resources.GetString("panel2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.panel2, resources.GetString("panel2.HelpString"));
            this.panel2.Name = "panel2";
            this.helpProvider1.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.helpProvider1.SetHelpKeyword(this.btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnCancel, resources.GetString("btnCancel.HelpString"));
            this.btnCancel.Name = "btnCancel";
            this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.helpProvider1.SetHelpKeyword(this.btnOk, resources.GetString("btnOk.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.btnOk, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnOk.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnOk, resources.GetString("btnOk.HelpString"));
            this.btnOk.Name = "btnOk";
            this.helpProvider1.SetShowHelp(this.btnOk, ((bool)(resources.GetObject("btnOk.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // ultraGridBagLayoutPanel1
            // 
            resources.ApplyResources(this.ultraGridBagLayoutPanel1, "ultraGridBagLayoutPanel1");
            this.ultraGridBagLayoutPanel1.Controls.Add(this.ultraPanel2);
            this.ultraGridBagLayoutPanel1.Controls.Add(this.ultraPanel1);
            this.helpProvider1.SetHelpKeyword(this.ultraGridBagLayoutPanel1, resources.GetString("ultraGridBagLayoutPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraGridBagLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraGridBagLayoutPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraGridBagLayoutPanel1, resources.GetString("ultraGridBagLayoutPanel1.HelpString"));
            this.ultraGridBagLayoutPanel1.Name = "ultraGridBagLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.ultraGridBagLayoutPanel1, ((bool)(resources.GetObject("ultraGridBagLayoutPanel1.ShowHelp"))));
            // 
            // PvPanelParameterDialog
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.ultraGridBagLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "PvPanelParameterDialog";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ClientArea.PerformLayout();
            this.ultraPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLayoutMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOrientation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSlope)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlacementSideDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPlacementBottomDistance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceBetweenPanelsWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPanelsWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPanelsLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDistanceBetweenPanelsLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShedConfigLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBagLayoutPanel1)).EndInit();
            this.ultraGridBagLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
