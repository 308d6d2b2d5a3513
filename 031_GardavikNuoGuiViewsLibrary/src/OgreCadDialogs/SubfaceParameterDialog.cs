/*
 * Shows a modal dialog for editing SubfaceParameters: the subface type, whether its size is given
 * as a percentage or as width and height, and whether it is placed internally or externally with
 * side and bottom distances. SetParameters copies the model into the controls, converting lengths
 * from meters to millimeters, and GetParameters writes them back, dividing by the same factor.
 * Changing a combo hides or shows the rows that belong to its choice and swaps the preview
 * picture. AskUser shows the dialog owned by the parent window, and the presenter built in the
 * constructor is reached through GetPresenter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.Presenters.Library.OgreCadDialogs;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs
{
    public class SubfaceParameterDialog : FormBase, ISubfaceParameterDialog
    {
        /// <summary>
        /// Model lengths are in meters and editors show millimeters: a width of 1.2 is shown as
        /// 1200, and 1200 typed in is stored back as 1.2.
        /// </summary>
        private const int MetersToMillimeters = 1000;
        /// <summary>
        /// Owner window passed to ShowDialog in AskUser.
        /// </summary>
        private readonly IWin32Window _parent;

        private IContainer components;
        private UltraPictureBox subfacePictureBox;
        private UltraSplitter ultraSplitter1;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private TableLayoutPanel tableLayoutPanel1;
        private UltraLabel lblType;
        private UltraComboEditor cmbType;
        private UltraComboEditor cmbPlacement;
        private UltraLabel lblPlacementBottomDistanceText;
        private UltraLabel lblInputPercentageText;
        private UltraLabel lblInputWidthText;
        private UltraLabel lblInputHeightText;
        private UltraLabel lblPlacementSideDistanceText;
        public UltraNumericEditor numInputPercentage;
        public UltraNumericEditor numInputWidth;
        public UltraNumericEditor numInputHeight;
        public UltraNumericEditor numPlacementSideDistance;
        private UltraLabel lblInputPercentageUnit;
        private UltraLabel lblInputWidthUnit;
        private UltraLabel lblInputHeightUnit;
        private UltraLabel lblPlacementSideDistanceUnit;
        private UltraLabel lblInputWidthShort;
        private UltraLabel lblInputHeightShort;
        private UltraLabel lblPlacementSideDistanceShort;
        private UltraLabel lblInputText;
        private UltraLabel lblPlacement;
        public UltraNumericEditor numPlacementBottomDistance;
        private UltraLabel lblPlacementBottomDistanceUnit;
        private UltraLabel lblPlacementBottomDistanceShort;
        private UltraComboEditor cmbInput;
        private Panel panel2;
        private UltraButton btnCancel;
        private UltraButton btnOk;
        private HelpProvider helpProvider1;

        /// <summary>
        /// Ctor.
        /// </summary>
        public SubfaceParameterDialog(IWin32Window parent, SubfaceParameters parameters)
        {
            _parent = parent;
            // The presenter is assigned to the inherited Presenter before InitializeComponent
            // runs, so it exists before any control does; the single-argument constructor passes
            // null parameters here.
            Presenter = new SubfaceParameterPresenter(this, parameters);

            // Event handlers are attached inside InitializeComponent, so SetParameters must not
            // run before the constructor finishes.
            InitializeComponent();
        }

        /// <summary>
        /// Ctor empty model.
        /// </summary>
        public SubfaceParameterDialog(IWin32Window parent) : this(parent, null)
        {
        }

        public void SetParameters(SubfaceParameters parameters)
        {
            // A null type becomes a null int, which leaves the combo with no item; a set value can
            // raise CmbTypeValueChanged and change the picture.
            cmbType.Value = (int?)parameters.SubfaceTypeParameter.Data;
            cmbInput.Value = (int)parameters.InputTypeParameter.Data;
            // A locked parameter shows its value but disables the combo so it cannot be changed.
            cmbInput.Enabled = !parameters.InputTypeParameter.Locked;

            // Empty parameters clear the editor, which then shows its blank null text.
            if (parameters.InputPercentageParameter.Empty)
            {
                numInputPercentage.Value = null;
            }
            else
            {
                // The percentage is shown as stored, with no unit conversion.
                numInputPercentage.Value = parameters.InputPercentageParameter.Data;
            }

            if (parameters.InputWidthParameter.Empty)
            {
                numInputWidth.Value = null;
            }
            else
            {
                numInputWidth.Value = parameters.InputWidthParameter.Data * MetersToMillimeters;
            }

            if (parameters.InputHeightParameter.Empty)
            {
                numInputHeight.Value = null;
            }
            else
            {
                numInputHeight.Value = parameters.InputHeightParameter.Data * MetersToMillimeters;
            }

            var placementType = parameters.PlacementTypeParameter.Data;
            // Setting this can raise ValueChangedCmbPlacement, which shows or hides the distance
            // rows to match.
            cmbPlacement.Value = (int)placementType;
            cmbPlacement.Enabled = !parameters.PlacementTypeParameter.Locked;

            if (parameters.PlacementSideDistanceParameter.Empty)
            {
                numPlacementSideDistance.Value = null;
            }
            else
            {
                numPlacementSideDistance.Value = parameters.PlacementSideDistanceParameter.Data * MetersToMillimeters;
            }

            if (parameters.PlacementBottomDistanceParameter.Empty)
            {
                numPlacementBottomDistance.Value = null;
            }
            else
            {
                numPlacementBottomDistance.Value = parameters.PlacementBottomDistanceParameter.Data * MetersToMillimeters;
            }
        }

        public void GetParameters(SubfaceParameters parameters)
        {
            // The type may be null because the combo can be cleared with Delete or Backspace, and
            // typed text that names no type is taken as cleared as well.
            parameters.SubfaceTypeParameter.Data = cmbType.Value is int ? (SubfaceType)cmbType.Value : (SubfaceType?)null;
            parameters.InputTypeParameter.Data = ((InputType)cmbInput.Value);

            // An editor left empty leaves the model value as it was instead of clearing it.
            if (numInputPercentage.Value != null)
            {
                parameters.InputPercentageParameter.Data = ((double)numInputPercentage.Value);
            }

            // Values are written whether or not the row is visible, so width and height are kept
            // even in percentage mode.
            if (numInputWidth.Value != null && numInputWidth.Value.ToString().Any())
            {
                // With a width of 900 in the editor, the model gets 900 / 1000 = 0.9.
                parameters.InputWidthParameter.Data = ((double?)numInputWidth.Value) / MetersToMillimeters;
            }

            if (numInputHeight.Value != null && numInputHeight.Value.ToString().Any())
            {
                parameters.InputHeightParameter.Data = ((double?)numInputHeight.Value) / MetersToMillimeters;
            }

            // The placement is written on every call, like the input type above.
            var placementType = (PlacementType)cmbPlacement.Value;
            parameters.PlacementTypeParameter.Data = (placementType);

            if (numPlacementSideDistance.Value != null && numPlacementSideDistance.Value.ToString().Any())
            {
                parameters.PlacementSideDistanceParameter.Data = ((double?)numPlacementSideDistance.Value) / MetersToMillimeters;
            }

            if (numPlacementBottomDistance.Value != null && numPlacementBottomDistance.Value.ToString().Any())
            {
                parameters.PlacementBottomDistanceParameter.Data = ((double?)numPlacementBottomDistance.Value) / MetersToMillimeters;
            }
        }

        /// <summary>
        /// Shows only the rows of the chosen input mode: Dimensions shows width and height and
        /// hides the percentage, and Percentage does the reverse.
        /// </summary>
        private void ValueChangedCmbInput(object sender, EventArgs e)
        {
            InputType type = (InputType) cmbInput.Value;
            switch (type)
            {
                case InputType.Percentage :
                case InputType.Dimensions :
                    // True for Dimensions; each of the eleven controls below follows it or its
                    // negation.
                    bool inputWidthPercentage = type == InputType.Dimensions;
                    lblInputPercentageText.Visible = !inputWidthPercentage;
                    numInputPercentage.Visible = !inputWidthPercentage;
                    lblInputPercentageUnit.Visible = !inputWidthPercentage;
                    lblInputWidthText.Visible = inputWidthPercentage;
                    lblInputWidthShort.Visible = inputWidthPercentage;
                    numInputWidth.Visible = inputWidthPercentage;
                    lblInputWidthUnit.Visible = inputWidthPercentage;
                    lblInputHeightText.Visible = inputWidthPercentage;
                    lblInputHeightShort.Visible = inputWidthPercentage;
                    numInputHeight.Visible = inputWidthPercentage;
                    lblInputHeightUnit.Visible = inputWidthPercentage;
                    break;
                default:
                    // Any value other than the two modes stops here with an exception.
                    throw new ArgumentOutOfRangeException();
            }
        }
        
        /// <summary>
        /// External shows the side and bottom distance rows; Internal hides all eight of their
        /// controls.
        /// </summary>
        private void ValueChangedCmbPlacement(object sender, EventArgs e)
        {
            PlacementType type = (PlacementType)cmbPlacement.Value;
            switch (type)
            {
                case PlacementType.Internal:
                case PlacementType.External:
                    bool placementSideAndBottomExternal = type == PlacementType.External;
                    lblPlacementSideDistanceText.Visible = placementSideAndBottomExternal;
                    lblPlacementSideDistanceShort.Visible = placementSideAndBottomExternal;
                    numPlacementSideDistance.Visible = placementSideAndBottomExternal;
                    lblPlacementSideDistanceUnit.Visible = placementSideAndBottomExternal;
                    lblPlacementBottomDistanceText.Visible = placementSideAndBottomExternal;
                    lblPlacementBottomDistanceShort.Visible = placementSideAndBottomExternal;
                    numPlacementBottomDistance.Visible = placementSideAndBottomExternal;
                    lblPlacementBottomDistanceUnit.Visible = placementSideAndBottomExternal;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Picks the preview image for each of the four subface types.
        /// </summary>
        private void CmbTypeValueChanged(object sender, EventArgs e)
        {
            // Clearing the type, or typing text that names no type, leaves the last picture
            // showing rather than resetting it.
            if (!(cmbType.Value is int))
            {
                return;
            }
            switch ((SubfaceType) cmbType.Value)
            {
                case SubfaceType.Window:
                    subfacePictureBox.Image = Properties.Resources.popup_raam;
                    break;
                case SubfaceType.Door:
                    subfacePictureBox.Image = Properties.Resources.popup_deur;
                    break;
                case SubfaceType.Panel:
                    subfacePictureBox.Image = Properties.Resources.popup_paneel;
                    break;
                case SubfaceType.Construction:
                    subfacePictureBox.Image = Properties.Resources.popup_deelconstructie;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Outside the presenter's DefaultMode, Delete or Backspace clears the type selection, so
        /// GetParameters then writes a null type.
        /// </summary>
        private void CmbTypeKeyUp(object sender, KeyEventArgs e)
        {
            if (GetPresenter().DefaultMode)
            {
                return;
            }
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                cmbType.SelectedItem = null;
            }
        }

        /// <summary>
        /// True only for OK; Enter also clicks Ok and Escape clicks Cancel, because they are the
        /// form's accept and cancel buttons.
        /// </summary>
        public bool AskUser()
        {
            // Show the dialog, which returns DialogResult.OK if the user clicked Ok.
            return ShowDialog(_parent) == DialogResult.OK;
        }

        /// <summary>
        /// Casts the inherited Presenter back to the type the constructor created.
        /// </summary>
        public SubfaceParameterPresenter GetPresenter()
        {
            return (SubfaceParameterPresenter)Presenter;
        }

        /// <summary>
        /// The components container is disposed only when it exists; base.Dispose then releases the
        /// form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid places the type combo in row 0, the input combo in row 1, percentage, width and
        /// height in rows 2 to 4, placement in row 5 and side and bottom distances in rows 6 and 7.
        /// Each editor row has label, short label, editor and unit in columns 0 to 3. Combo items
        /// carry data values 0 to 3 for type and 0 to 1 for input and placement, with their texts
        /// loaded from resources. The editors accept blank values and limit the percentage to
        /// 0–99.9, starting at 1; width and height to 100–999999 mm; and the distances to 1–999999
        /// mm.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SubfaceParameterDialog));
            ValueListItem valueListItem1 = new ValueListItem();
            ValueListItem valueListItem2 = new ValueListItem();
            ValueListItem valueListItem3 = new ValueListItem();
            ValueListItem valueListItem4 = new ValueListItem();
            ValueListItem valueListItem7 = new ValueListItem();
            ValueListItem valueListItem8 = new ValueListItem();
            ValueListItem valueListItem6 = new ValueListItem();
            ValueListItem valueListItem5 = new ValueListItem();
            ultraPanel1 = new UltraPanel();
            subfacePictureBox = new UltraPictureBox();
            ultraPanel2 = new UltraPanel();
            tableLayoutPanel1 = new TableLayoutPanel();
            lblType = new UltraLabel();
            cmbType = new UltraComboEditor();
            cmbPlacement = new UltraComboEditor();
            lblPlacementBottomDistanceText = new UltraLabel();
            lblInputPercentageText = new UltraLabel();
            lblInputWidthText = new UltraLabel();
            lblInputHeightText = new UltraLabel();
            lblPlacementSideDistanceText = new UltraLabel();
            numInputPercentage = new UltraNumericEditor();
            numInputWidth = new UltraNumericEditor();
            numInputHeight = new UltraNumericEditor();
            numPlacementSideDistance = new UltraNumericEditor();
            lblInputPercentageUnit = new UltraLabel();
            lblInputWidthUnit = new UltraLabel();
            lblInputHeightUnit = new UltraLabel();
            lblPlacementSideDistanceUnit = new UltraLabel();
            lblInputWidthShort = new UltraLabel();
            lblInputHeightShort = new UltraLabel();
            lblPlacementSideDistanceShort = new UltraLabel();
            lblInputText = new UltraLabel();
            lblPlacement = new UltraLabel();
            numPlacementBottomDistance = new UltraNumericEditor();
            lblPlacementBottomDistanceUnit = new UltraLabel();
            lblPlacementBottomDistanceShort = new UltraLabel();
            cmbInput = new UltraComboEditor();
            panel2 = new Panel();
            btnCancel = new UltraButton();
            btnOk = new UltraButton();
            ultraSplitter1 = new UltraSplitter();
            helpProvider1 = new HelpProvider();
            ultraPanel1.ClientArea.SuspendLayout();
            ultraPanel1.SuspendLayout();
            ultraPanel2.ClientArea.SuspendLayout();
            ultraPanel2.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)cmbType).BeginInit();
            ((ISupportInitialize)cmbPlacement).BeginInit();
            ((ISupportInitialize)numInputPercentage).BeginInit();
            ((ISupportInitialize)numInputWidth).BeginInit();
            ((ISupportInitialize)numInputHeight).BeginInit();
            ((ISupportInitialize)numPlacementSideDistance).BeginInit();
            ((ISupportInitialize)numPlacementBottomDistance).BeginInit();
            ((ISupportInitialize)cmbInput).BeginInit();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // ultraPanel1
            // 
            ultraPanel1.ClientArea.Controls.Add(subfacePictureBox);
            helpProvider1.SetShowHelp(ultraPanel1.ClientArea, (bool)resources.GetObject("ultraPanel1.ClientArea.ShowHelp"));
            resources.ApplyResources(ultraPanel1, "ultraPanel1");
            ultraPanel1.Name = "ultraPanel1";
            helpProvider1.SetShowHelp(ultraPanel1, (bool)resources.GetObject("ultraPanel1.ShowHelp"));
            // 
            // subfacePictureBox
            // 
            subfacePictureBox.BorderShadowColor = Color.Empty;
            subfacePictureBox.BorderStyle = UIElementBorderStyle.Inset;
            subfacePictureBox.Image = resources.GetObject("subfacePictureBox.Image");
            resources.ApplyResources(subfacePictureBox, "subfacePictureBox");
            subfacePictureBox.Name = "subfacePictureBox";
            subfacePictureBox.ScaleImage = ScaleImage.OnlyWhenNeeded;
            helpProvider1.SetShowHelp(subfacePictureBox, (bool)resources.GetObject("subfacePictureBox.ShowHelp"));
            // 
            // ultraPanel2
            // 
            ultraPanel2.ClientArea.Controls.Add(tableLayoutPanel1);
            ultraPanel2.ClientArea.Controls.Add(panel2);
            helpProvider1.SetShowHelp(ultraPanel2.ClientArea, (bool)resources.GetObject("ultraPanel2.ClientArea.ShowHelp"));
            resources.ApplyResources(ultraPanel2, "ultraPanel2");
            ultraPanel2.Name = "ultraPanel2";
            helpProvider1.SetShowHelp(ultraPanel2, (bool)resources.GetObject("ultraPanel2.ShowHelp"));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(lblType, 0, 0);
            tableLayoutPanel1.Controls.Add(cmbType, 1, 0);
            tableLayoutPanel1.Controls.Add(cmbPlacement, 1, 5);
            tableLayoutPanel1.Controls.Add(lblPlacementBottomDistanceText, 0, 7);
            tableLayoutPanel1.Controls.Add(lblInputPercentageText, 0, 2);
            tableLayoutPanel1.Controls.Add(lblInputWidthText, 0, 3);
            tableLayoutPanel1.Controls.Add(lblInputHeightText, 0, 4);
            tableLayoutPanel1.Controls.Add(lblPlacementSideDistanceText, 0, 6);
            tableLayoutPanel1.Controls.Add(numInputPercentage, 2, 2);
            tableLayoutPanel1.Controls.Add(numInputWidth, 2, 3);
            tableLayoutPanel1.Controls.Add(numInputHeight, 2, 4);
            tableLayoutPanel1.Controls.Add(numPlacementSideDistance, 2, 6);
            tableLayoutPanel1.Controls.Add(lblInputPercentageUnit, 3, 2);
            tableLayoutPanel1.Controls.Add(lblInputWidthUnit, 3, 3);
            tableLayoutPanel1.Controls.Add(lblInputHeightUnit, 3, 4);
            tableLayoutPanel1.Controls.Add(lblPlacementSideDistanceUnit, 3, 6);
            tableLayoutPanel1.Controls.Add(lblInputWidthShort, 1, 3);
            tableLayoutPanel1.Controls.Add(lblInputHeightShort, 1, 4);
            tableLayoutPanel1.Controls.Add(lblPlacementSideDistanceShort, 1, 6);
            tableLayoutPanel1.Controls.Add(lblInputText, 0, 1);
            tableLayoutPanel1.Controls.Add(lblPlacement, 0, 5);
            tableLayoutPanel1.Controls.Add(numPlacementBottomDistance, 2, 7);
            tableLayoutPanel1.Controls.Add(lblPlacementBottomDistanceUnit, 3, 7);
            tableLayoutPanel1.Controls.Add(lblPlacementBottomDistanceShort, 1, 7);
            tableLayoutPanel1.Controls.Add(cmbInput, 1, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            helpProvider1.SetShowHelp(tableLayoutPanel1, (bool)resources.GetObject("tableLayoutPanel1.ShowHelp"));
            // 
            // lblType
            // 
            resources.ApplyResources(lblType, "lblType");
            lblType.Name = "lblType";
            helpProvider1.SetShowHelp(lblType, (bool)resources.GetObject("lblType.ShowHelp"));
            // 
            // cmbType
            // 
            resources.ApplyResources(cmbType, "cmbType");
            cmbType.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            tableLayoutPanel1.SetColumnSpan(cmbType, 3);
            cmbType.DropDownListWidth = -1;
            cmbType.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbType, resources.GetString("cmbType.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbType, (HelpNavigator)resources.GetObject("cmbType.HelpNavigator"));
            valueListItem1.DataValue = 0;
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = 1;
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = 2;
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = 3;
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            cmbType.Items.AddRange(new ValueListItem[] { valueListItem1, valueListItem2, valueListItem3, valueListItem4 });
            cmbType.Name = "cmbType";
            helpProvider1.SetShowHelp(cmbType, (bool)resources.GetObject("cmbType.ShowHelp"));
            cmbType.ValueChanged += CmbTypeValueChanged;
            cmbType.KeyUp += CmbTypeKeyUp;
            // 
            // cmbPlacement
            // 
            resources.ApplyResources(cmbPlacement, "cmbPlacement");
            tableLayoutPanel1.SetColumnSpan(cmbPlacement, 3);
            cmbPlacement.DropDownListWidth = -1;
            cmbPlacement.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbPlacement, resources.GetString("cmbPlacement.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbPlacement, (HelpNavigator)resources.GetObject("cmbPlacement.HelpNavigator"));
            valueListItem7.DataValue = 0;
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = 1;
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            cmbPlacement.Items.AddRange(new ValueListItem[] { valueListItem7, valueListItem8 });
            cmbPlacement.Name = "cmbPlacement";
            helpProvider1.SetShowHelp(cmbPlacement, (bool)resources.GetObject("cmbPlacement.ShowHelp"));
            cmbPlacement.ValueChanged += ValueChangedCmbPlacement;
            // 
            // lblPlacementBottomDistanceText
            // 
            resources.ApplyResources(lblPlacementBottomDistanceText, "lblPlacementBottomDistanceText");
            lblPlacementBottomDistanceText.Name = "lblPlacementBottomDistanceText";
            helpProvider1.SetShowHelp(lblPlacementBottomDistanceText, (bool)resources.GetObject("lblPlacementBottomDistanceText.ShowHelp"));
            // 
            // lblInputPercentageText
            // 
            resources.ApplyResources(lblInputPercentageText, "lblInputPercentageText");
            lblInputPercentageText.Name = "lblInputPercentageText";
            helpProvider1.SetShowHelp(lblInputPercentageText, (bool)resources.GetObject("lblInputPercentageText.ShowHelp"));
            // 
            // lblInputWidthText
            // 
            resources.ApplyResources(lblInputWidthText, "lblInputWidthText");
            lblInputWidthText.Name = "lblInputWidthText";
            helpProvider1.SetShowHelp(lblInputWidthText, (bool)resources.GetObject("lblInputWidthText.ShowHelp"));
            // 
            // lblInputHeightText
            // 
            resources.ApplyResources(lblInputHeightText, "lblInputHeightText");
            lblInputHeightText.Name = "lblInputHeightText";
            helpProvider1.SetShowHelp(lblInputHeightText, (bool)resources.GetObject("lblInputHeightText.ShowHelp"));
            // 
            // lblPlacementSideDistanceText
            // 
            resources.ApplyResources(lblPlacementSideDistanceText, "lblPlacementSideDistanceText");
            lblPlacementSideDistanceText.Name = "lblPlacementSideDistanceText";
            helpProvider1.SetShowHelp(lblPlacementSideDistanceText, (bool)resources.GetObject("lblPlacementSideDistanceText.ShowHelp"));
            // 
            // numInputPercentage
            // 
            resources.ApplyResources(numInputPercentage, "numInputPercentage");
            helpProvider1.SetHelpKeyword(numInputPercentage, resources.GetString("numInputPercentage.HelpKeyword"));
            helpProvider1.SetHelpNavigator(numInputPercentage, (HelpNavigator)resources.GetObject("numInputPercentage.HelpNavigator"));
            numInputPercentage.MaskInput = "{double:-6.0}";
            numInputPercentage.MaxValue = 99.9;
            numInputPercentage.MinValue = 0;
            numInputPercentage.Name = "numInputPercentage";
            numInputPercentage.Nullable = true;
            numInputPercentage.NullText = " ";
            numInputPercentage.NumericType = NumericType.Double;
            numInputPercentage.PromptChar = ' ';
            helpProvider1.SetShowHelp(numInputPercentage, (bool)resources.GetObject("numInputPercentage.ShowHelp"));
            numInputPercentage.Value = 1D;
            // 
            // numInputWidth
            // 
            resources.ApplyResources(numInputWidth, "numInputWidth");
            helpProvider1.SetHelpKeyword(numInputWidth, resources.GetString("numInputWidth.HelpKeyword"));
            helpProvider1.SetHelpNavigator(numInputWidth, (HelpNavigator)resources.GetObject("numInputWidth.HelpNavigator"));
            numInputWidth.MaskInput = "{double:-6.0}";
            numInputWidth.MaxValue = 999999;
            numInputWidth.MinValue = 100D;
            numInputWidth.Name = "numInputWidth";
            numInputWidth.Nullable = true;
            numInputWidth.NullText = " ";
            numInputWidth.NumericType = NumericType.Double;
            numInputWidth.PromptChar = ' ';
            helpProvider1.SetShowHelp(numInputWidth, (bool)resources.GetObject("numInputWidth.ShowHelp"));
            // 
            // numInputHeight
            // 
            resources.ApplyResources(numInputHeight, "numInputHeight");
            helpProvider1.SetHelpKeyword(numInputHeight, resources.GetString("numInputHeight.HelpKeyword"));
            helpProvider1.SetHelpNavigator(numInputHeight, (HelpNavigator)resources.GetObject("numInputHeight.HelpNavigator"));
            numInputHeight.MaskInput = "{double:-6.0}";
            numInputHeight.MaxValue = 999999;
            numInputHeight.MinValue = 100D;
            numInputHeight.Name = "numInputHeight";
            numInputHeight.Nullable = true;
            numInputHeight.NullText = " ";
            numInputHeight.NumericType = NumericType.Double;
            numInputHeight.PromptChar = ' ';
            helpProvider1.SetShowHelp(numInputHeight, (bool)resources.GetObject("numInputHeight.ShowHelp"));
            // 
            // numPlacementSideDistance
            // 
            resources.ApplyResources(numPlacementSideDistance, "numPlacementSideDistance");
            helpProvider1.SetHelpKeyword(numPlacementSideDistance, resources.GetString("numPlacementSideDistance.HelpKeyword"));
            helpProvider1.SetHelpNavigator(numPlacementSideDistance, (HelpNavigator)resources.GetObject("numPlacementSideDistance.HelpNavigator"));
            numPlacementSideDistance.MaskInput = "{double:-6.0}";
            numPlacementSideDistance.MaxValue = 999999;
            numPlacementSideDistance.MinValue = 1;
            numPlacementSideDistance.Name = "numPlacementSideDistance";
            numPlacementSideDistance.Nullable = true;
            numPlacementSideDistance.NullText = " ";
            numPlacementSideDistance.NumericType = NumericType.Double;
            numPlacementSideDistance.PromptChar = ' ';
            helpProvider1.SetShowHelp(numPlacementSideDistance, (bool)resources.GetObject("numPlacementSideDistance.ShowHelp"));
            // 
            // lblInputPercentageUnit
            // 
            resources.ApplyResources(lblInputPercentageUnit, "lblInputPercentageUnit");
            lblInputPercentageUnit.Name = "lblInputPercentageUnit";
            helpProvider1.SetShowHelp(lblInputPercentageUnit, (bool)resources.GetObject("lblInputPercentageUnit.ShowHelp"));
            // 
            // lblInputWidthUnit
            // 
            resources.ApplyResources(lblInputWidthUnit, "lblInputWidthUnit");
            lblInputWidthUnit.Name = "lblInputWidthUnit";
            helpProvider1.SetShowHelp(lblInputWidthUnit, (bool)resources.GetObject("lblInputWidthUnit.ShowHelp"));
            // 
            // lblInputHeightUnit
            // 
            resources.ApplyResources(lblInputHeightUnit, "lblInputHeightUnit");
            lblInputHeightUnit.Name = "lblInputHeightUnit";
            helpProvider1.SetShowHelp(lblInputHeightUnit, (bool)resources.GetObject("lblInputHeightUnit.ShowHelp"));
            // 
            // lblPlacementSideDistanceUnit
            // 
            resources.ApplyResources(lblPlacementSideDistanceUnit, "lblPlacementSideDistanceUnit");
            lblPlacementSideDistanceUnit.Name = "lblPlacementSideDistanceUnit";
            helpProvider1.SetShowHelp(lblPlacementSideDistanceUnit, (bool)resources.GetObject("lblPlacementSideDistanceUnit.ShowHelp"));
            // 
            // lblInputWidthShort
            // 
            resources.ApplyResources(lblInputWidthShort, "lblInputWidthShort");
            lblInputWidthShort.Name = "lblInputWidthShort";
            helpProvider1.SetShowHelp(lblInputWidthShort, (bool)resources.GetObject("lblInputWidthShort.ShowHelp"));
            // 
            // lblInputHeightShort
            // 
            resources.ApplyResources(lblInputHeightShort, "lblInputHeightShort");
            lblInputHeightShort.Name = "lblInputHeightShort";
            helpProvider1.SetShowHelp(lblInputHeightShort, (bool)resources.GetObject("lblInputHeightShort.ShowHelp"));
            // 
            // lblPlacementSideDistanceShort
            // 
            resources.ApplyResources(lblPlacementSideDistanceShort, "lblPlacementSideDistanceShort");
            lblPlacementSideDistanceShort.Name = "lblPlacementSideDistanceShort";
            helpProvider1.SetShowHelp(lblPlacementSideDistanceShort, (bool)resources.GetObject("lblPlacementSideDistanceShort.ShowHelp"));
            // 
            // lblInputText
            // 
            resources.ApplyResources(lblInputText, "lblInputText");
            lblInputText.Name = "lblInputText";
            helpProvider1.SetShowHelp(lblInputText, (bool)resources.GetObject("lblInputText.ShowHelp"));
            // 
            // lblPlacement
            // 
            resources.ApplyResources(lblPlacement, "lblPlacement");
            lblPlacement.Name = "lblPlacement";
            helpProvider1.SetShowHelp(lblPlacement, (bool)resources.GetObject("lblPlacement.ShowHelp"));
            // 
            // numPlacementBottomDistance
            // 
            resources.ApplyResources(numPlacementBottomDistance, "numPlacementBottomDistance");
            helpProvider1.SetHelpKeyword(numPlacementBottomDistance, resources.GetString("numPlacementBottomDistance.HelpKeyword"));
            helpProvider1.SetHelpNavigator(numPlacementBottomDistance, (HelpNavigator)resources.GetObject("numPlacementBottomDistance.HelpNavigator"));
            numPlacementBottomDistance.MaskInput = "{double:-6.0}";
            numPlacementBottomDistance.MaxValue = 999999;
            numPlacementBottomDistance.MinValue = 1;
            numPlacementBottomDistance.Name = "numPlacementBottomDistance";
            numPlacementBottomDistance.Nullable = true;
            numPlacementBottomDistance.NullText = " ";
            numPlacementBottomDistance.NumericType = NumericType.Double;
            numPlacementBottomDistance.PromptChar = ' ';
            helpProvider1.SetShowHelp(numPlacementBottomDistance, (bool)resources.GetObject("numPlacementBottomDistance.ShowHelp"));
            // 
            // lblPlacementBottomDistanceUnit
            // 
            resources.ApplyResources(lblPlacementBottomDistanceUnit, "lblPlacementBottomDistanceUnit");
            lblPlacementBottomDistanceUnit.Name = "lblPlacementBottomDistanceUnit";
            helpProvider1.SetShowHelp(lblPlacementBottomDistanceUnit, (bool)resources.GetObject("lblPlacementBottomDistanceUnit.ShowHelp"));
            // 
            // lblPlacementBottomDistanceShort
            // 
            resources.ApplyResources(lblPlacementBottomDistanceShort, "lblPlacementBottomDistanceShort");
            lblPlacementBottomDistanceShort.Name = "lblPlacementBottomDistanceShort";
            helpProvider1.SetShowHelp(lblPlacementBottomDistanceShort, (bool)resources.GetObject("lblPlacementBottomDistanceShort.ShowHelp"));
            // 
            // cmbInput
            // 
            resources.ApplyResources(cmbInput, "cmbInput");
            tableLayoutPanel1.SetColumnSpan(cmbInput, 3);
            cmbInput.DropDownListWidth = -1;
            cmbInput.DropDownStyle = DropDownStyle.DropDown;
            helpProvider1.SetHelpKeyword(cmbInput, resources.GetString("cmbInput.HelpKeyword"));
            helpProvider1.SetHelpNavigator(cmbInput, (HelpNavigator)resources.GetObject("cmbInput.HelpNavigator"));
            valueListItem6.DataValue = 0;
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            valueListItem5.DataValue = 1;
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            cmbInput.Items.AddRange(new ValueListItem[] { valueListItem6, valueListItem5 });
            cmbInput.Name = "cmbInput";
            helpProvider1.SetShowHelp(cmbInput, (bool)resources.GetObject("cmbInput.ShowHelp"));
            cmbInput.ValueChanged += ValueChangedCmbInput;
            // 
            // panel2
            // 
            panel2.Controls.Add(btnCancel);
            panel2.Controls.Add(btnOk);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            helpProvider1.SetShowHelp(panel2, (bool)resources.GetObject("panel2.ShowHelp"));
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.DialogResult = DialogResult.Cancel;
            helpProvider1.SetHelpKeyword(btnCancel, resources.GetString("btnCancel.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnCancel, (HelpNavigator)resources.GetObject("btnCancel.HelpNavigator"));
            btnCancel.Name = "btnCancel";
            helpProvider1.SetShowHelp(btnCancel, (bool)resources.GetObject("btnCancel.ShowHelp"));
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.DialogResult = DialogResult.OK;
            helpProvider1.SetHelpKeyword(btnOk, resources.GetString("btnOk.HelpKeyword"));
            helpProvider1.SetHelpNavigator(btnOk, (HelpNavigator)resources.GetObject("btnOk.HelpNavigator"));
            btnOk.Name = "btnOk";
            helpProvider1.SetShowHelp(btnOk, (bool)resources.GetObject("btnOk.ShowHelp"));
            // 
            // ultraSplitter1
            // 
            ultraSplitter1.BackColor = SystemColors.Control;
            ultraSplitter1.CollapseUIType = CollapseUIType.None;
            resources.ApplyResources(ultraSplitter1, "ultraSplitter1");
            ultraSplitter1.Name = "ultraSplitter1";
            ultraSplitter1.RestoreExtent = 313;
            helpProvider1.SetShowHelp(ultraSplitter1, (bool)resources.GetObject("ultraSplitter1.ShowHelp"));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(helpProvider1, "helpProvider1");
            // 
            // SubfaceParameterDialog
            // 
            AcceptButton = btnOk;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(ultraPanel2);
            Controls.Add(ultraSplitter1);
            Controls.Add(ultraPanel1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            helpProvider1.SetHelpNavigator(this, (HelpNavigator)resources.GetObject("$this.HelpNavigator"));
            Name = "SubfaceParameterDialog";
            helpProvider1.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
            ultraPanel1.ClientArea.ResumeLayout(false);
            ultraPanel1.ResumeLayout(false);
            ultraPanel2.ClientArea.ResumeLayout(false);
            ultraPanel2.ResumeLayout(false);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)cmbType).EndInit();
            ((ISupportInitialize)cmbPlacement).EndInit();
            ((ISupportInitialize)numInputPercentage).EndInit();
            ((ISupportInitialize)numInputWidth).EndInit();
            ((ISupportInitialize)numInputHeight).EndInit();
            ((ISupportInitialize)numPlacementSideDistance).EndInit();
            ((ISupportInitialize)numPlacementBottomDistance).EndInit();
            ((ISupportInitialize)cmbInput).EndInit();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
