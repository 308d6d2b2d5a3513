/*
 * Wizard page that edits a house's roof add-ons: an optional extension roof and, for each of the
 * front, rear, left and right sides, a choice of nothing, a dormer or a dormer window, with their
 * sizes and sometimes the floor a dormer sits on. LoadData copies the shared HouseData into the
 * controls while PreventPropertiesSet blocks write-back. After that, every input control's change
 * event runs SetHouseProperties, which writes all control values back into the house and
 * revalidates through UpdateFormOk. It then runs UpdateControls, which enables, clears and shows
 * the fields that apply. UpdateFormOk asks the house for size limits, shows them in the unit
 * labels and sets FormOk.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Views.Library;
using InheritedControls = Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    /// <summary>
    /// Wizard step built on UctrlWizardStepBase, whose WizardDataObject, PreventPropertiesSet and
    /// FormOk members are the state this page reads and writes.
    /// </summary>
    public class UctrlWizardStep2FloorRoof : UctrlWizardStepBase
    {
        /// <summary>
        /// Never assigned by InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Turns the extension roof on or off; UpdateControls clears it when the house does not
        /// allow an extension roof, and its state decides whether the extension fields are shown
        /// and validated.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkExtensionRoof;
        private System.Windows.Forms.Label lblExtensionRoofLocation;
        private System.Windows.Forms.Label lblExtensionRoofFrontRear;
        private System.Windows.Forms.Label lblExtensionRoofLength;
        private System.Windows.Forms.Label lblExtensionRoofWidth;
        private System.Windows.Forms.Label lblExtensionRoofHeight;
        /// <summary>
        /// Filled from the HorizontalLocation enum by InitializeLists; the checked item's DataValue
        /// is cast back to that enum when saving.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosExtensionRoofPosition;
        /// <summary>
        /// Filled from the VerticalLocation enum by InitializeLists, and read and written the same
        /// way as the position option set.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosExtensionRoofFrontRear;
        /// <summary>
        /// The numeric editors are set in the designer to NumericType Double with MinValue 0, which
        /// the (double) unboxing casts in SetHouseProperties depend on.
        /// </summary>
        private InheritedControls.SelectOnTabNumericEditor uneExtensionRoofHeight;
        private InheritedControls.SelectOnTabNumericEditor uneExtensionRoofWidth;
        private InheritedControls.SelectOnTabNumericEditor uneExtensionRoofLength;
        private System.Windows.Forms.Label lblExtensionRoofHeightUnit;
        private System.Windows.Forms.Label lblExtensionRoofWidthUnit;
        private System.Windows.Forms.Label lblExtensionRoofLengthUnit;
        
        /// <summary>
        /// Each side has two field groups: width and height for a dormer, and length and width for
        /// a dormer window. Only the group that matches the side's combo is shown.
        /// </summary>
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowRightWidth;
        private System.Windows.Forms.Label lblDormerWindowRightWidth;
        private System.Windows.Forms.Label lblDormerWindowRightLength;
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowRightLength;
        private System.Windows.Forms.Label lblDormerWindowRightLengthUnit;
        private System.Windows.Forms.Label lblDormerWindowRightWidthUnit;
        private InheritedControls.SelectOnTabNumericEditor uneDormerRightWidth;
        private InheritedControls.SelectOnTabNumericEditor uneDormerRightHeight;
        private System.Windows.Forms.Label lblDormerRightHeightUnit;
        private System.Windows.Forms.Label lblDormerRightWidthUnit;
        private System.Windows.Forms.Label lblDormerRightWidth;
        private System.Windows.Forms.Label lblDormerRightHeight;
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowLeftLength;
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowLeftWidth;
        private System.Windows.Forms.Label lblDormerWindowLeftLength;
        private System.Windows.Forms.Label lblDormerWindowLeftWidth;
        private System.Windows.Forms.Label lblDormerWindowLeftLengthUnit;
        private System.Windows.Forms.Label lblDormerWindowLeftWidthUnit;
        private System.Windows.Forms.Label lblDormerWindowRearLength;
        private System.Windows.Forms.Label lblDormerWindowRearWidth;
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowRearLength;
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowRearWidth;
        private System.Windows.Forms.Label lblDormerWindowRearLengthUnit;
        private System.Windows.Forms.Label lblDormerWindowRearWidthUnit;
        private System.Windows.Forms.Label lblDormerRearHeightUnit;
        private System.Windows.Forms.Label lblDormerRearWidthUnit;
        private System.Windows.Forms.Label lblDormerWindowFrontWidthUnit;
        private System.Windows.Forms.Label lblDormerWindowFrontLengthUnit;
        private System.Windows.Forms.Label lblDormerFrontHeightUnit;
        private System.Windows.Forms.Label lblDormerFrontWidthUnit;
        private InheritedControls.SelectOnTabNumericEditor uneDormerFrontWidth;
        private InheritedControls.SelectOnTabNumericEditor uneDormerFrontHeight;
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowFrontLength;
        private InheritedControls.SelectOnTabNumericEditor uneDormerWindowFrontWidth;
        private InheritedControls.SelectOnTabNumericEditor uneDormerRearWidth;
        private InheritedControls.SelectOnTabNumericEditor uneDormerRearHeight;
        private System.Windows.Forms.Label lblDormerWindowFrontLength;
        private System.Windows.Forms.Label lblDormerWindowFrontWidth;
        private System.Windows.Forms.Label lblDormerFrontWidth;
        private System.Windows.Forms.Label lblDormerRearWidth;
        private System.Windows.Forms.Label lblDormerRearHeight;
        private System.Windows.Forms.Label lblDormerFrontHeight;
        private System.Windows.Forms.Label lblDormerLeftWidthUnit;
        private System.Windows.Forms.Label lblDormerLeftHeightUnit;
        private InheritedControls.SelectOnTabNumericEditor uneDormerLeftWidth;
        private InheritedControls.SelectOnTabNumericEditor uneDormerLeftHeight;
        private System.Windows.Forms.Label lblDormerLeftWidth;
        private System.Windows.Forms.Label lblDormerLeftHeight;
        
        private System.Windows.Forms.Label lblRoofFront;
        private System.Windows.Forms.Label lblRoofRear;
        private System.Windows.Forms.Label lblRoofLeftType;
        private System.Windows.Forms.Label lblRoofRightType;
        /// <summary>
        /// The four side combos each hold three items with data values "", "Dormer" and "Window",
        /// which are exactly the strings StringToRoofSideType and RoofSideTypeToString translate.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoofFrontType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoofRearType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoofLeftType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRoofRightType;
        private Infragistics.Win.Misc.UltraLabel lblDormerRightFloor;
        /// <summary>
        /// Floor choices hold the int data values 1 and 2; SetHouseProperties unboxes the selected
        /// value with an (int) cast.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosDormerRightFloor;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosDormerLeftFloor;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosDormerRearFloor;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet uosDormerFrontFloor;
        private Infragistics.Win.Misc.UltraLabel lblDormerLeftFloor;
        private Infragistics.Win.Misc.UltraLabel lblDormerRearFloor;
        private Infragistics.Win.Misc.UltraLabel lblDormerFrontFloor;
        /// <summary>
        /// Supplies per-control help keywords and navigators loaded from the resources.
        /// </summary>
        private HelpProvider helpProvider1;

        /// <summary>
        /// Reads the base data object as HouseData on every access; a null object stays null, while
        /// an object of another type makes the cast throw.
        /// </summary>
        private HouseData HouseObject => (HouseData) base.WizardDataObject;
        
        /// <summary>
        /// Order matters here: the option sets must be bound before a CheckedIndex can be set.
        /// </summary>
        public UctrlWizardStep2FloorRoof()
        {
            InitializeComponent();
            InitializeLists();
            // Picking the first item fires ValueChanged, whose handlers return early while no
            // house is attached.
            uosExtensionRoofPosition.CheckedIndex = 0;
            uosExtensionRoofFrontRear.CheckedIndex = 0;
        }

        /// <summary>
        /// Replaces the items of both location option sets with localized entries of their enums;
        /// the designer gives these two sets no items of their own.
        /// </summary>
        private void InitializeLists()
        {
            ControlsHelper.BindLocalizedEnum(uosExtensionRoofPosition, typeof (HorizontalLocation));
            ControlsHelper.BindLocalizedEnum(uosExtensionRoofFrontRear, typeof (VerticalLocation));
        }

        /// <summary>
        /// Maps a combo value to a side type. Any text other than "Dormer" or "Window", including
        /// "", gives Default.
        /// </summary>
        private static RoofSideType StringToRoofSideType(string roof)
        {
            // A C# string switch compares ordinally and case-sensitively, so for example "dormer"
            // or " Dormer" gives Default.
            switch (roof)
            {
                case "Dormer":
                    return RoofSideType.Dormer;
                case "Window":
                    return RoofSideType.Window;
                default:
                    return RoofSideType.Default;
            }
        }

        /// <summary>
        /// Inverse of StringToRoofSideType. Default and any other value give "", the data value of
        /// each combo's empty item.
        /// </summary>
        private static string RoofSideTypeToString(RoofSideType roof)
        {
            switch (roof)
            {
                case RoofSideType.Dormer:
                    return "Dormer";
                case RoofSideType.Window:
                    return "Window";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Always true, so the wizard shows a preview for this step.
        /// </summary>
        public override bool ShowPreview {
            get { return true; }
        }

        /// <summary>
        /// The previous flag is ignored: the same write-back runs whether the user moves forward or
        /// back.
        /// </summary>
        public override void SaveData(bool previous)
        {
            SetHouseProperties();
        }

        /// <summary>
        /// Copies every control on the page into the house, hidden ones included, and then
        /// recomputes FormOk.
        /// </summary>
        private void SetHouseProperties()
        {
            // PreventPropertiesSet is true throughout LoadData, so the ValueChanged events that
            // filling the controls raises cannot write half-loaded values back into the house.
            if (HouseObject == null || PreventPropertiesSet)
                return;

            HouseObject.ExtensionRoof = chkExtensionRoof.Checked;
            // Each side sets both flags from one combo value, so at most one of DormerX and
            // DormerWindowX is true after a save. A "" value clears both flags.
            RoofSideType roof = StringToRoofSideType(cmbRoofFrontType.Value.ToString());
            HouseObject.DormerFront = (roof == RoofSideType.Dormer);
            HouseObject.DormerWindowFront = (roof == RoofSideType.Window);
            roof = StringToRoofSideType(cmbRoofRearType.Value.ToString());
            HouseObject.DormerRear = (roof == RoofSideType.Dormer);
            HouseObject.DormerWindowRear = (roof == RoofSideType.Window);
            roof = StringToRoofSideType(cmbRoofLeftType.Value.ToString());
            HouseObject.DormerLeft = (roof == RoofSideType.Dormer);
            HouseObject.DormerWindowLeft = (roof == RoofSideType.Window);
            roof = StringToRoofSideType(cmbRoofRightType.Value.ToString());
            HouseObject.DormerRight = (roof == RoofSideType.Dormer);
            HouseObject.DormerWindowRight = (roof == RoofSideType.Window);

            // CheckedItem is the bound enum item chosen in the constructor or LoadData; its
            // DataValue is unboxed back to the enum.
            HouseObject.ExtensionRoofHLocation = (HorizontalLocation)uosExtensionRoofPosition.CheckedItem.DataValue;
            HouseObject.ExtensionRoofVLocation = (VerticalLocation)uosExtensionRoofFrontRear.CheckedItem.DataValue;
            // Extension sizes are saved even when the extension roof is unchecked, so the values
            // survive if the box is unchecked and checked again.
            HouseObject.ExtensionRoofLength = (double)uneExtensionRoofLength.Value;
            HouseObject.ExtensionRoofWidth = (double)uneExtensionRoofWidth.Value;
            HouseObject.ExtensionRoofHeight = (double)uneExtensionRoofHeight.Value;
            HouseObject.DormerFrontWidth = (double)uneDormerFrontWidth.Value;
            HouseObject.DormerFrontHeight = (double)uneDormerFrontHeight.Value;
            // Floor value rule: if the option set is hidden, 2 is stored; if it is shown but
            // nothing is selected, 1; otherwise the chosen 1 or 2. Visible here is the state left
            // by the previous UpdateControls run, and it also reads false while any parent control
            // is hidden.
            HouseObject.DormerFrontOnFloor = uosDormerFrontFloor.Visible? uosDormerFrontFloor.Value != null ? (int)uosDormerFrontFloor.Value : 1 : 2;
            HouseObject.DormerWindowFrontLength = (double)uneDormerWindowFrontLength.Value;
            HouseObject.DormerWindowFrontWidth = (double)uneDormerWindowFrontWidth.Value;
            HouseObject.DormerRearWidth = (double)uneDormerRearWidth.Value;
            HouseObject.DormerRearHeight = (double)uneDormerRearHeight.Value;
            HouseObject.DormerRearOnFloor = uosDormerRearFloor.Visible ? uosDormerRearFloor.Value != null ? (int)uosDormerRearFloor.Value : 1 : 2;
            HouseObject.DormerWindowRearLength = (double)uneDormerWindowRearLength.Value;
            HouseObject.DormerWindowRearWidth = (double)uneDormerWindowRearWidth.Value;
            HouseObject.DormerLeftWidth = (double)uneDormerLeftWidth.Value;
            HouseObject.DormerLeftHeight = (double)uneDormerLeftHeight.Value;
            HouseObject.DormerLeftOnFloor = uosDormerLeftFloor.Visible ? uosDormerLeftFloor.Value != null ? (int)uosDormerLeftFloor.Value : 1 : 2;
            HouseObject.DormerWindowLeftLength = (double)uneDormerWindowLeftLength.Value;
            HouseObject.DormerWindowLeftWidth = (double)uneDormerWindowLeftWidth.Value;
            HouseObject.DormerRightWidth = (double)uneDormerRightWidth.Value;
            HouseObject.DormerRightHeight = (double)uneDormerRightHeight.Value;
            HouseObject.DormerRightOnFloor = uosDormerRightFloor.Visible ? uosDormerRightFloor.Value != null ? (int)uosDormerRightFloor.Value : 1 : 2;
            HouseObject.DormerWindowRightLength = (double)uneDormerWindowRightLength.Value;
            HouseObject.DormerWindowRightWidth = (double)uneDormerWindowRightWidth.Value;
            // Validation runs after every write, so FormOk always reflects the values just stored.
            UpdateFormOk();
        }

        /// <summary>
        /// Validates only the fields that apply now: the extension sizes when the box is checked,
        /// and per side either the dormer pair or the window pair. A side set to "" adds no check.
        /// </summary>
        private void UpdateFormOk()
        {
            // &= on bool always evaluates its right side, so every applicable editor is validated
            // even after an earlier one fails.
            bool retVal = true;
            if (chkExtensionRoof.Checked)
            {
                // Extension length is limited by the house Depth and width by the house Width;
                // height gets only the lower bound 0.
                retVal &= Validation.ValidateInput(uneExtensionRoofLength, 0, HouseObject.Depth, false, true);
                retVal &= Validation.ValidateInput(uneExtensionRoofWidth, 0, HouseObject.Width, false, true);
                retVal &= Validation.ValidateInput(uneExtensionRoofHeight, 0);
            }

            // Shared across the four side blocks; each block assigns before it reads.
            double depth;
            double length;
            if (StringToRoofSideType(cmbRoofFrontType.Value.ToString()) == RoofSideType.Dormer)
            {
                // The house computes the largest dormer depth for this side from the width typed
                // so far, so changing the width changes the height limit.
                depth = HouseObject.CalculateMaxDormerDepth(Side.Front, (double)uneDormerFrontWidth.Value);
                // Shows the limit rounded to two decimals in the height unit label. For example,
                // depth 1.456 gives "meter (max.: 1.46m)". F2 formats with the current culture, so
                // the separator may be a comma.
                lblDormerFrontHeightUnit.Text = $"meter (max.: {Math.Round(depth, 2).ToString("F2")}m)";
                
                // Front and rear dormer widths are limited by the house Width, but only when a
                // positive depth is possible. If the computed depth is 0 or less, the width limit
                // becomes 0 as well.
                retVal &= Validation.ValidateInput(uneDormerFrontWidth, 0, (depth > 0) ? HouseObject.Width : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerFrontHeight, 0, depth, false, true);
            }
            else if (StringToRoofSideType(cmbRoofFrontType.Value.ToString()) == RoofSideType.Window)
            {
                // Same pattern for a dormer window: the maximum length depends on the current
                // window width and is shown in the length unit label.
                length = HouseObject.CalcMaxWindowLength(Side.Front, (double)uneDormerWindowFrontWidth.Value);
                lblDormerWindowFrontLengthUnit.Text = $"meter (max.: {Math.Round(length, 2).ToString("F2")}m)";
                
                retVal &= Validation.ValidateInput(uneDormerWindowFrontWidth, 0, (length > 0) ? HouseObject.Width : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerWindowFrontLength, 0, length, false, true);
            }

            // Rear repeats the front logic with Side.Rear and the rear editors, including the
            // Width limit for the width.
            if (StringToRoofSideType(cmbRoofRearType.Value.ToString()) == RoofSideType.Dormer)
            {
                depth = HouseObject.CalculateMaxDormerDepth(Side.Rear, (double)uneDormerRearWidth.Value);
                lblDormerRearHeightUnit.Text = $"meter (max.: {Math.Round(depth, 2).ToString("F2")}m)";
                
                retVal &= Validation.ValidateInput(uneDormerRearWidth, 0, (depth > 0) ? HouseObject.Width : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerRearHeight, 0, depth, false, true);
            }
            else if (StringToRoofSideType(cmbRoofRearType.Value.ToString()) == RoofSideType.Window)
            {
                length = HouseObject.CalcMaxWindowLength(Side.Rear, (double)uneDormerWindowRearWidth.Value);
                lblDormerWindowRearLengthUnit.Text = $"meter (max.: {Math.Round(length, 2).ToString("F2")}m)";
                
                retVal &= Validation.ValidateInput(uneDormerWindowRearWidth, 0, (length > 0) ? HouseObject.Width : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerWindowRearLength, 0, length, false, true);
            }

            // Left and right sides limit widths by the house Depth instead of its Width, since
            // those sides run along the depth.
            if (StringToRoofSideType(cmbRoofLeftType.Value.ToString()) == RoofSideType.Dormer)
            {
                depth = HouseObject.CalculateMaxDormerDepth(Side.Left, (double)uneDormerLeftWidth.Value);
                lblDormerLeftHeightUnit.Text = $"meter (max.: {Math.Round(depth, 2).ToString("F2")}m)";
                
                retVal &= Validation.ValidateInput(uneDormerLeftWidth, 0, (depth  > 0) ? HouseObject.Depth : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerLeftHeight, 0, depth, false, true);
            }
            else if (StringToRoofSideType(cmbRoofLeftType.Value.ToString()) == RoofSideType.Window)
            {
                length = HouseObject.CalcMaxWindowLength(Side.Left, (double)uneDormerWindowLeftWidth.Value);
                lblDormerWindowLeftLengthUnit.Text = $"meter (max.: {Math.Round(length, 2).ToString("F2")}m)";
                
                retVal &= Validation.ValidateInput(uneDormerWindowLeftWidth, 0, (length > 0) ? HouseObject.Depth : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerWindowLeftLength, 0, length, false, true);
            }

            // Right side mirrors the left side, using Side.Right and the Depth limit.
            if (StringToRoofSideType(cmbRoofRightType.Value.ToString()) == RoofSideType.Dormer)
            {
                depth = HouseObject.CalculateMaxDormerDepth(Side.Right, (double)uneDormerRightWidth.Value);
                lblDormerRightHeightUnit.Text = $"meter (max.: {Math.Round(depth, 2).ToString("F2")}m)";
                
                retVal &= Validation.ValidateInput(uneDormerRightWidth, 0, (depth > 0) ? HouseObject.Depth : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerRightHeight, 0, depth, false, true);
            }
            else if (StringToRoofSideType(cmbRoofRightType.Value.ToString()) == RoofSideType.Window)
            {
                length = HouseObject.CalcMaxWindowLength(Side.Right, (double) uneDormerWindowRightWidth.Value);
                lblDormerWindowRightLengthUnit.Text = $"meter (max.: {Math.Round(length, 2).ToString("F2")}m)";

                retVal &= Validation.ValidateInput(uneDormerWindowRightWidth, 0, (length > 0) ? HouseObject.Depth : 0, false, true);
                retVal &= Validation.ValidateInput(uneDormerWindowRightLength, 0, length, false, true);
            }
            
            // Any failed check sets FormOk false; with no applicable checks it stays true.
            FormOk = retVal;
        }

        /// <summary>
        /// Fills every control from the house, then refreshes visibility and validity. It reads
        /// HouseObject without a null check, so the house must be attached before it is called.
        /// </summary>
        public override void LoadData()
        {
            // While this is set, SetHouseProperties returns at once, but UpdateControls still runs
            // from each ValueChanged as the controls are filled.
            PreventPropertiesSet = true;
            
            chkExtensionRoof.Checked = HouseObject.ExtensionRoof;
            // A house with both flags set shows as "Dormer", because the dormer flag is tested
            // first. Default maps to "", which matches the empty first item of each combo.
            cmbRoofFrontType.Value = RoofSideTypeToString(HouseObject.DormerFront ? RoofSideType.Dormer : HouseObject.DormerWindowFront ? RoofSideType.Window : RoofSideType.Default);
            cmbRoofRearType.Value = RoofSideTypeToString(HouseObject.DormerRear ? RoofSideType.Dormer : HouseObject.DormerWindowRear ? RoofSideType.Window : RoofSideType.Default);
            cmbRoofLeftType.Value = RoofSideTypeToString(HouseObject.DormerLeft ? RoofSideType.Dormer : HouseObject.DormerWindowLeft ? RoofSideType.Window : RoofSideType.Default);
            cmbRoofRightType.Value = RoofSideTypeToString(HouseObject.DormerRight ? RoofSideType.Dormer : HouseObject.DormerWindowRight ? RoofSideType.Window : RoofSideType.Default);
            // Checks each enum item against the stored location; the last match wins. If none
            // matches, the earlier selection stays, which after construction is the first item.
            foreach (Infragistics.Win.ValueListItem item in uosExtensionRoofPosition.Items)
            {
                if (Equals((HorizontalLocation)item.DataValue, HouseObject.ExtensionRoofHLocation))
                    uosExtensionRoofPosition.CheckedItem = item;
            }
            foreach (Infragistics.Win.ValueListItem item in uosExtensionRoofFrontRear.Items)
            {
                if (Equals((VerticalLocation)item.DataValue, HouseObject.ExtensionRoofVLocation))
                    uosExtensionRoofFrontRear.CheckedItem = item;
            }
            // Unboxed doubles from the house go straight into the editors; they must fit the
            // -nnn.nn mask the designer sets.
            uneExtensionRoofLength.Value = HouseObject.ExtensionRoofLength;
            uneExtensionRoofWidth.Value = HouseObject.ExtensionRoofWidth;
            uneExtensionRoofHeight.Value = HouseObject.ExtensionRoofHeight;
            uneDormerFrontWidth.Value = HouseObject.DormerFrontWidth;
            uneDormerFrontHeight.Value = HouseObject.DormerFrontHeight;
            // Floor values are assigned even when the option set will be hidden; a value other
            // than 1 or 2 matches no item.
            uosDormerFrontFloor.Value = HouseObject.DormerFrontOnFloor;
            uneDormerWindowFrontLength.Value = HouseObject.DormerWindowFrontLength;
            uneDormerWindowFrontWidth.Value = HouseObject.DormerWindowFrontWidth;
            uneDormerRearWidth.Value = HouseObject.DormerRearWidth;
            uneDormerRearHeight.Value = HouseObject.DormerRearHeight;
            uosDormerRearFloor.Value = HouseObject.DormerRearOnFloor;
            uneDormerWindowRearLength.Value = HouseObject.DormerWindowRearLength;
            uneDormerWindowRearWidth.Value = HouseObject.DormerWindowRearWidth;
            uneDormerLeftWidth.Value = HouseObject.DormerLeftWidth;
            uneDormerLeftHeight.Value = HouseObject.DormerLeftHeight;
            uosDormerLeftFloor.Value = HouseObject.DormerLeftOnFloor;
            uneDormerWindowLeftLength.Value = HouseObject.DormerWindowLeftLength;
            uneDormerWindowLeftWidth.Value = HouseObject.DormerWindowLeftWidth;
            uneDormerRightWidth.Value = HouseObject.DormerRightWidth;
            uneDormerRightHeight.Value = HouseObject.DormerRightHeight;
            uosDormerRightFloor.Value = HouseObject.DormerRightOnFloor;
            uneDormerWindowRightLength.Value = HouseObject.DormerWindowRightLength;
            uneDormerWindowRightWidth.Value = HouseObject.DormerWindowRightWidth;
            
            // Cleared before the final refresh so that resets made by UpdateControls, such as
            // clearing a disallowed side, are written back through the change handlers.
            PreventPropertiesSet = false;
            // Visibility first, then validation, so the limit labels are updated for the fields
            // that are now shown.
            UpdateControls();
            UpdateFormOk();
        }

        /// <summary>
        /// Truncates toward negative infinity at the given number of decimals. For example, (2.567,
        /// 2) gives k = 100, floor(256.7) = 256, result 2.56; (-1.234, 1) gives floor(-12.34) =
        /// -13, result -1.3.
        /// </summary>
        public static double FloorPrecision(double value, int precision)
        {
            var k = Math.Pow(10, precision);
            // Floating-point scaling can shift results at exact boundaries, because values such as
            // 0.29 × 100 are not exact in binary.
            return Math.Floor((value * k)) / k;
        }

        /// <summary>
        /// Public so the wizard can refresh the page when house data changes elsewhere. It reads
        /// the house's permissions and roof shape, enables the allowed inputs and shows only the
        /// fields matching each side's current choice.
        /// </summary>
        public void UpdateControls()
        {
            // A null house leaves every control unchanged.
            if (HouseObject == null) 
                return;

            // Allowances come from the house, which can change in other wizard steps, so they are
            // re-read on every refresh.
            chkExtensionRoof.Enabled = HouseObject.ExtensionRoofAllowed;
            cmbRoofFrontType.Enabled = HouseObject.DormAllowed(Side.Front);
            cmbRoofRearType.Enabled = HouseObject.DormAllowed(Side.Rear);
            cmbRoofLeftType.Enabled = HouseObject.DormAllowed(Side.Left);
            cmbRoofRightType.Enabled = HouseObject.DormAllowed(Side.Right);
            // Unchecks the box when it is disabled and never checks it. If this changes the value,
            // CheckedChanged runs the handlers again.
            chkExtensionRoof.Checked &= chkExtensionRoof.Enabled;

            // A side whose dormers are not allowed is reset to "", which maps to Default. Setting
            // the value fires comboEditor_ValueChanged, which stores that change into the house.
            if (!cmbRoofFrontType.Enabled)
                cmbRoofFrontType.Value = "";
            if (!cmbRoofRearType.Enabled)
                cmbRoofRearType.Value = "";
            if (!cmbRoofLeftType.Enabled)
                cmbRoofLeftType.Value = "";
            if (!cmbRoofRightType.Enabled)
                cmbRoofRightType.Value = "";

            // Extension detail rows are shown only while the box is checked; UpdateFormOk uses the
            // same condition for validation.
            lblExtensionRoofLocation.Visible = chkExtensionRoof.Checked;
            uosExtensionRoofPosition.Visible = chkExtensionRoof.Checked;
            lblExtensionRoofFrontRear.Visible = chkExtensionRoof.Checked;
            uosExtensionRoofFrontRear.Visible = chkExtensionRoof.Checked;
            lblExtensionRoofLength.Visible = chkExtensionRoof.Checked;
            uneExtensionRoofLength.Visible = chkExtensionRoof.Checked;
            lblExtensionRoofLengthUnit.Visible = chkExtensionRoof.Checked;
            lblExtensionRoofWidth.Visible = chkExtensionRoof.Checked;
            uneExtensionRoofWidth.Visible = chkExtensionRoof.Checked;
            lblExtensionRoofWidthUnit.Visible = chkExtensionRoof.Checked;
            lblExtensionRoofHeight.Visible = chkExtensionRoof.Checked;
            uneExtensionRoofHeight.Visible = chkExtensionRoof.Checked;
            lblExtensionRoofHeightUnit.Visible = chkExtensionRoof.Checked;

            // A null combo value is treated like "" so that it maps to Default.
            RoofSideType roof = StringToRoofSideType(cmbRoofFrontType.Value != null ? cmbRoofFrontType.Value.ToString() : "");
            // Visibility follows the combo's current text, not the stored flags, so the fields
            // switch as soon as the user picks a type.
            lblDormerFrontWidth.Visible = (roof == RoofSideType.Dormer);
            uneDormerFrontWidth.Visible = (roof == RoofSideType.Dormer);
            lblDormerFrontWidthUnit.Visible = (roof == RoofSideType.Dormer);
            lblDormerFrontHeight.Visible = (roof == RoofSideType.Dormer);
            uneDormerFrontHeight.Visible = (roof == RoofSideType.Dormer);
            lblDormerFrontHeightUnit.Visible = (roof == RoofSideType.Dormer);
            
            lblDormerWindowFrontLength.Visible = (roof == RoofSideType.Window);
            uneDormerWindowFrontLength.Visible = (roof == RoofSideType.Window);
            lblDormerWindowFrontLengthUnit.Visible = (roof == RoofSideType.Window);
            lblDormerWindowFrontWidth.Visible = (roof == RoofSideType.Window);
            uneDormerWindowFrontWidth.Visible = (roof == RoofSideType.Window);
            lblDormerWindowFrontWidthUnit.Visible = (roof == RoofSideType.Window);

            // Rear side: same visibility rules as the front.
            roof = StringToRoofSideType(cmbRoofRearType.Value != null ? cmbRoofRearType.Value.ToString() : "");
            lblDormerRearWidth.Visible = (roof == RoofSideType.Dormer);
            uneDormerRearWidth.Visible = (roof == RoofSideType.Dormer);
            lblDormerRearWidthUnit.Visible = (roof == RoofSideType.Dormer);
            lblDormerRearHeight.Visible = (roof == RoofSideType.Dormer);
            uneDormerRearHeight.Visible = (roof == RoofSideType.Dormer);
            lblDormerRearHeightUnit.Visible = (roof == RoofSideType.Dormer);
            lblDormerWindowRearLength.Visible = (roof == RoofSideType.Window);
            uneDormerWindowRearLength.Visible = (roof == RoofSideType.Window);
            lblDormerWindowRearLengthUnit.Visible = (roof == RoofSideType.Window);
            lblDormerWindowRearWidth.Visible = (roof == RoofSideType.Window);
            uneDormerWindowRearWidth.Visible = (roof == RoofSideType.Window);
            lblDormerWindowRearWidthUnit.Visible = (roof == RoofSideType.Window);

            // Left side: same visibility rules as the front.
            roof = StringToRoofSideType(cmbRoofLeftType.Value != null ? cmbRoofLeftType.Value.ToString() : "");
            lblDormerLeftWidth.Visible = (roof == RoofSideType.Dormer);
            uneDormerLeftWidth.Visible = (roof == RoofSideType.Dormer);
            lblDormerLeftWidthUnit.Visible = (roof == RoofSideType.Dormer);
            lblDormerLeftHeight.Visible = (roof == RoofSideType.Dormer);
            uneDormerLeftHeight.Visible = (roof == RoofSideType.Dormer);
            lblDormerLeftHeightUnit.Visible = (roof == RoofSideType.Dormer);
            lblDormerWindowLeftLength.Visible = (roof == RoofSideType.Window);
            uneDormerWindowLeftLength.Visible = (roof == RoofSideType.Window);
            lblDormerWindowLeftLengthUnit.Visible = (roof == RoofSideType.Window);
            lblDormerWindowLeftWidth.Visible = (roof == RoofSideType.Window);
            uneDormerWindowLeftWidth.Visible = (roof == RoofSideType.Window);
            lblDormerWindowLeftWidthUnit.Visible = (roof == RoofSideType.Window);

            // Right side: same visibility rules as the front.
            roof = StringToRoofSideType(cmbRoofRightType.Value != null ? cmbRoofRightType.Value.ToString() : "");
            lblDormerRightWidth.Visible = (roof == RoofSideType.Dormer);
            uneDormerRightWidth.Visible = (roof == RoofSideType.Dormer);
            lblDormerRightWidthUnit.Visible = (roof == RoofSideType.Dormer);
            lblDormerRightHeight.Visible = (roof == RoofSideType.Dormer);
            uneDormerRightHeight.Visible = (roof == RoofSideType.Dormer);
            lblDormerRightHeightUnit.Visible = (roof == RoofSideType.Dormer);
            lblDormerWindowRightLength.Visible = (roof == RoofSideType.Window);
            uneDormerWindowRightLength.Visible = (roof == RoofSideType.Window);
            lblDormerWindowRightLengthUnit.Visible = (roof == RoofSideType.Window);
            lblDormerWindowRightWidth.Visible = (roof == RoofSideType.Window);
            uneDormerWindowRightWidth.Visible = (roof == RoofSideType.Window);
            lblDormerWindowRightWidthUnit.Visible = (roof == RoofSideType.Window);

            // The floor option appears only on an asymmetrical slanting roof, for a side that has a dormer (not a
            // dormer window). The ridge must lie across that side: front and rear need a ridge
            // that is not in the length direction, left and right need one that is. The
            // first-storey height must also equal that side's height, using Height1 for front and
            // left and Height2 for rear and right.
            bool showFloor = (HouseObject.RoofType == RoofType.AsymmetricalSlantingRoof);
            // These use the stored Dormer flags, which SetHouseProperties has just written from
            // the combos before this method runs in each handler.
            bool frontDouble = showFloor && HouseObject.DormerFront && !HouseObject.RidgeInLengthDirection && (HouseObject.HeightFirstStorey == HouseObject.Height1);
            bool rearDouble = showFloor && HouseObject.DormerRear && !HouseObject.RidgeInLengthDirection && (HouseObject.HeightFirstStorey == HouseObject.Height2);
            bool leftDouble = showFloor && HouseObject.DormerLeft && HouseObject.RidgeInLengthDirection && (HouseObject.HeightFirstStorey == HouseObject.Height1);
            bool rightDouble = showFloor && HouseObject.DormerRight && HouseObject.RidgeInLengthDirection && (HouseObject.HeightFirstStorey == HouseObject.Height2);
            
            // The chained assignment gives the label and its option set the same visibility.
            // SetHouseProperties reads this Visible state on the next change to decide the stored
            // floor.
            lblDormerFrontFloor.Visible = uosDormerFrontFloor.Visible = frontDouble;
            lblDormerRearFloor.Visible = uosDormerRearFloor.Visible = rearDouble;
            lblDormerLeftFloor.Visible = uosDormerLeftFloor.Visible = leftDouble;
            lblDormerRightFloor.Visible = uosDormerRightFloor.Visible = rightDouble;
        }

        /// <summary>
        /// Every input's change event calls the same pair, first storing values, then refreshing
        /// the layout.
        /// </summary>
        private void checkbox_CheckedChanged(object sender, EventArgs e)
        {
            // Storing first lets UpdateControls read fresh flags, such as DormerFront, from the
            // house.
            SetHouseProperties();
            UpdateControls();
        }

        /// <summary>
        /// Shared by all numeric editors' ValueChanged events.
        /// </summary>
        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateControls();
        }

        /// <summary>
        /// Shared by the two extension location sets and the four dormer floor sets.
        /// </summary>
        private void UltraOptionSet_ValueChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateControls();
        }

        /// <summary>
        /// Shared by the four side-type combos, including changes UpdateControls makes when it
        /// resets a disabled side to "".
        /// </summary>
        private void comboEditor_ValueChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateControls();
        }

        /// <summary>
        /// Wired to each numeric editor's Enter event; selects the whole text so typing replaces
        /// the old value.
        /// </summary>
        private void numeric_Enter(object sender, System.EventArgs e)
        {
            ((UltraNumericEditor)sender).SelectAll();
        }
        
        /// <summary>
        /// Disposes of resources used by the control.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> to release both managed and unmanaged resources; <see langword="false"/> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when called from Dispose() rather than a finalizer; the
            // base call below then releases the child controls.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep2FloorRoof));
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem18 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem19 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem20 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.uneExtensionRoofHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneExtensionRoofWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneExtensionRoofLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uosExtensionRoofFrontRear = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.chkExtensionRoof = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblExtensionRoofLocation = new System.Windows.Forms.Label();
            this.lblExtensionRoofFrontRear = new System.Windows.Forms.Label();
            this.lblExtensionRoofLength = new System.Windows.Forms.Label();
            this.lblExtensionRoofWidth = new System.Windows.Forms.Label();
            this.lblExtensionRoofHeight = new System.Windows.Forms.Label();
            this.uosExtensionRoofPosition = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblExtensionRoofHeightUnit = new System.Windows.Forms.Label();
            this.lblExtensionRoofWidthUnit = new System.Windows.Forms.Label();
            this.lblExtensionRoofLengthUnit = new System.Windows.Forms.Label();
            this.lblDormerWindowRightLength = new System.Windows.Forms.Label();
            this.uneDormerWindowRightLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowRightLengthUnit = new System.Windows.Forms.Label();
            this.uneDormerRightWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDormerRightHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerRightHeightUnit = new System.Windows.Forms.Label();
            this.lblDormerRightWidthUnit = new System.Windows.Forms.Label();
            this.lblDormerRightWidth = new System.Windows.Forms.Label();
            this.lblDormerRightHeight = new System.Windows.Forms.Label();
            this.uneDormerWindowLeftLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowLeftLength = new System.Windows.Forms.Label();
            this.lblDormerWindowLeftLengthUnit = new System.Windows.Forms.Label();
            this.lblDormerWindowRearLength = new System.Windows.Forms.Label();
            this.uneDormerWindowRearLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowRearLengthUnit = new System.Windows.Forms.Label();
            this.lblDormerRearHeightUnit = new System.Windows.Forms.Label();
            this.lblDormerRearWidthUnit = new System.Windows.Forms.Label();
            this.lblDormerWindowFrontLengthUnit = new System.Windows.Forms.Label();
            this.lblDormerFrontHeightUnit = new System.Windows.Forms.Label();
            this.lblDormerFrontWidthUnit = new System.Windows.Forms.Label();
            this.uneDormerFrontWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDormerFrontHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDormerWindowFrontLength = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDormerRearWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDormerRearHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowFrontLength = new System.Windows.Forms.Label();
            this.lblDormerFrontWidth = new System.Windows.Forms.Label();
            this.lblDormerRearWidth = new System.Windows.Forms.Label();
            this.lblDormerRearHeight = new System.Windows.Forms.Label();
            this.lblDormerFrontHeight = new System.Windows.Forms.Label();
            this.lblDormerLeftWidthUnit = new System.Windows.Forms.Label();
            this.lblDormerLeftHeightUnit = new System.Windows.Forms.Label();
            this.uneDormerLeftWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDormerLeftHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerLeftWidth = new System.Windows.Forms.Label();
            this.lblDormerLeftHeight = new System.Windows.Forms.Label();
            this.lblRoofFront = new System.Windows.Forms.Label();
            this.lblRoofRear = new System.Windows.Forms.Label();
            this.lblRoofLeftType = new System.Windows.Forms.Label();
            this.lblRoofRightType = new System.Windows.Forms.Label();
            this.cmbRoofFrontType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoofRearType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoofLeftType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRoofRightType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblDormerWindowFrontWidth = new System.Windows.Forms.Label();
            this.uneDormerWindowFrontWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowFrontWidthUnit = new System.Windows.Forms.Label();
            this.lblDormerWindowRearWidth = new System.Windows.Forms.Label();
            this.uneDormerWindowRearWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowRearWidthUnit = new System.Windows.Forms.Label();
            this.lblDormerWindowLeftWidth = new System.Windows.Forms.Label();
            this.uneDormerWindowLeftWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowLeftWidthUnit = new System.Windows.Forms.Label();
            this.lblDormerWindowRightWidth = new System.Windows.Forms.Label();
            this.uneDormerWindowRightWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDormerWindowRightWidthUnit = new System.Windows.Forms.Label();
            this.lblDormerRightFloor = new Infragistics.Win.Misc.UltraLabel();
            this.uosDormerRightFloor = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uosDormerLeftFloor = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uosDormerRearFloor = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.uosDormerFrontFloor = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.lblDormerLeftFloor = new Infragistics.Win.Misc.UltraLabel();
            this.lblDormerRearFloor = new Infragistics.Win.Misc.UltraLabel();
            this.lblDormerFrontFloor = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneExtensionRoofHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneExtensionRoofWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneExtensionRoofLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosExtensionRoofFrontRear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtensionRoof)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosExtensionRoofPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRightLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRightWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRightHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowLeftLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRearLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerFrontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerFrontHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowFrontLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRearWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRearHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerLeftWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerLeftHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofFrontType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofRearType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofLeftType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofRightType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowFrontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRearWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowLeftWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRightWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerRightFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerLeftFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerRearFloor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerFrontFloor)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.uneExtensionRoofHeight, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.uneExtensionRoofWidth, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.uneExtensionRoofLength, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.uosExtensionRoofFrontRear, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.chkExtensionRoof, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofLocation, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofFrontRear, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofLength, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofWidth, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofHeight, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.uosExtensionRoofPosition, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofHeightUnit, 2, 5);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofWidthUnit, 2, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblExtensionRoofLengthUnit, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRightLength, 0, 33);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowRightLength, 1, 33);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRightLengthUnit, 2, 33);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerRightWidth, 1, 29);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerRightHeight, 1, 30);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRightHeightUnit, 2, 30);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRightWidthUnit, 2, 29);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRightWidth, 0, 29);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRightHeight, 0, 30);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowLeftLength, 1, 26);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowLeftLength, 0, 26);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowLeftLengthUnit, 2, 26);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRearLength, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowRearLength, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRearLengthUnit, 2, 19);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRearHeightUnit, 2, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRearWidthUnit, 2, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowFrontLengthUnit, 2, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerFrontHeightUnit, 2, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerFrontWidthUnit, 2, 8);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerFrontWidth, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerFrontHeight, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowFrontLength, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerRearWidth, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerRearHeight, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowFrontLength, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerFrontWidth, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRearWidth, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRearHeight, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerFrontHeight, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerLeftWidthUnit, 2, 22);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerLeftHeightUnit, 2, 23);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerLeftWidth, 1, 22);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerLeftHeight, 1, 23);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerLeftWidth, 0, 22);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerLeftHeight, 0, 23);
            this.tableLayoutPanel1.Controls.Add(this.lblRoofFront, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lblRoofRear, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.lblRoofLeftType, 0, 21);
            this.tableLayoutPanel1.Controls.Add(this.lblRoofRightType, 0, 28);
            this.tableLayoutPanel1.Controls.Add(this.cmbRoofFrontType, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.cmbRoofRearType, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.cmbRoofLeftType, 1, 21);
            this.tableLayoutPanel1.Controls.Add(this.cmbRoofRightType, 1, 28);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowFrontWidth, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowFrontWidth, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowFrontWidthUnit, 2, 11);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRearWidth, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowRearWidth, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRearWidthUnit, 2, 18);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowLeftWidth, 0, 25);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowLeftWidth, 1, 25);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowLeftWidthUnit, 2, 25);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRightWidth, 0, 32);
            this.tableLayoutPanel1.Controls.Add(this.uneDormerWindowRightWidth, 1, 32);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerWindowRightWidthUnit, 2, 32);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRightFloor, 0, 31);
            this.tableLayoutPanel1.Controls.Add(this.uosDormerRightFloor, 1, 31);
            this.tableLayoutPanel1.Controls.Add(this.uosDormerLeftFloor, 1, 24);
            this.tableLayoutPanel1.Controls.Add(this.uosDormerRearFloor, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.uosDormerFrontFloor, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerLeftFloor, 0, 24);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerRearFloor, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.lblDormerFrontFloor, 0, 10);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // uneExtensionRoofHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneExtensionRoofHeight, resources.GetString("uneExtensionRoofHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExtensionRoofHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneExtensionRoofHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneExtensionRoofHeight, "uneExtensionRoofHeight");
            this.uneExtensionRoofHeight.MaskInput = "-nnn.nn";
            this.uneExtensionRoofHeight.MinValue = 0;
            this.uneExtensionRoofHeight.Name = "uneExtensionRoofHeight";
            this.uneExtensionRoofHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExtensionRoofHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExtensionRoofHeight, ((bool)(resources.GetObject("uneExtensionRoofHeight.ShowHelp"))));
            this.uneExtensionRoofHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneExtensionRoofHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneExtensionRoofHeight.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneExtensionRoofWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneExtensionRoofWidth, resources.GetString("uneExtensionRoofWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExtensionRoofWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneExtensionRoofWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneExtensionRoofWidth, "uneExtensionRoofWidth");
            this.uneExtensionRoofWidth.MaskInput = "-nnn.nn";
            this.uneExtensionRoofWidth.MinValue = 0;
            this.uneExtensionRoofWidth.Name = "uneExtensionRoofWidth";
            this.uneExtensionRoofWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExtensionRoofWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExtensionRoofWidth, ((bool)(resources.GetObject("uneExtensionRoofWidth.ShowHelp"))));
            this.uneExtensionRoofWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneExtensionRoofWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneExtensionRoofWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneExtensionRoofLength
            // 
            this.helpProvider1.SetHelpKeyword(this.uneExtensionRoofLength, resources.GetString("uneExtensionRoofLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneExtensionRoofLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneExtensionRoofLength.HelpNavigator"))));
            resources.ApplyResources(this.uneExtensionRoofLength, "uneExtensionRoofLength");
            this.uneExtensionRoofLength.MaskInput = "-nnn.nn";
            this.uneExtensionRoofLength.MinValue = 0;
            this.uneExtensionRoofLength.Name = "uneExtensionRoofLength";
            this.uneExtensionRoofLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneExtensionRoofLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneExtensionRoofLength, ((bool)(resources.GetObject("uneExtensionRoofLength.ShowHelp"))));
            this.uneExtensionRoofLength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneExtensionRoofLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneExtensionRoofLength.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uosExtensionRoofFrontRear
            // 
            this.uosExtensionRoofFrontRear.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosExtensionRoofFrontRear, 2);
            this.helpProvider1.SetHelpKeyword(this.uosExtensionRoofFrontRear, resources.GetString("uosExtensionRoofFrontRear.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosExtensionRoofFrontRear, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosExtensionRoofFrontRear.HelpNavigator"))));
            resources.ApplyResources(this.uosExtensionRoofFrontRear, "uosExtensionRoofFrontRear");
            this.uosExtensionRoofFrontRear.Name = "uosExtensionRoofFrontRear";
            this.helpProvider1.SetShowHelp(this.uosExtensionRoofFrontRear, ((bool)(resources.GetObject("uosExtensionRoofFrontRear.ShowHelp"))));
            this.uosExtensionRoofFrontRear.ValueChanged += new System.EventHandler(this.UltraOptionSet_ValueChanged);
            // 
            // chkExtensionRoof
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.chkExtensionRoof, 3);
            this.helpProvider1.SetHelpKeyword(this.chkExtensionRoof, resources.GetString("chkExtensionRoof.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkExtensionRoof, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkExtensionRoof.HelpNavigator"))));
            resources.ApplyResources(this.chkExtensionRoof, "chkExtensionRoof");
            this.chkExtensionRoof.Name = "chkExtensionRoof";
            this.helpProvider1.SetShowHelp(this.chkExtensionRoof, ((bool)(resources.GetObject("chkExtensionRoof.ShowHelp"))));
            this.chkExtensionRoof.CheckedChanged += new System.EventHandler(this.checkbox_CheckedChanged);
            // 
            // lblExtensionRoofLocation
            // 
            resources.ApplyResources(this.lblExtensionRoofLocation, "lblExtensionRoofLocation");
            this.lblExtensionRoofLocation.Name = "lblExtensionRoofLocation";
            // 
            // lblExtensionRoofFrontRear
            // 
            resources.ApplyResources(this.lblExtensionRoofFrontRear, "lblExtensionRoofFrontRear");
            this.lblExtensionRoofFrontRear.Name = "lblExtensionRoofFrontRear";
            // 
            // lblExtensionRoofLength
            // 
            resources.ApplyResources(this.lblExtensionRoofLength, "lblExtensionRoofLength");
            this.lblExtensionRoofLength.Name = "lblExtensionRoofLength";
            // 
            // lblExtensionRoofWidth
            // 
            resources.ApplyResources(this.lblExtensionRoofWidth, "lblExtensionRoofWidth");
            this.lblExtensionRoofWidth.Name = "lblExtensionRoofWidth";
            // 
            // lblExtensionRoofHeight
            // 
            resources.ApplyResources(this.lblExtensionRoofHeight, "lblExtensionRoofHeight");
            this.lblExtensionRoofHeight.Name = "lblExtensionRoofHeight";
            // 
            // uosExtensionRoofPosition
            // 
            this.uosExtensionRoofPosition.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosExtensionRoofPosition, 2);
            this.helpProvider1.SetHelpKeyword(this.uosExtensionRoofPosition, resources.GetString("uosExtensionRoofPosition.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosExtensionRoofPosition, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosExtensionRoofPosition.HelpNavigator"))));
            resources.ApplyResources(this.uosExtensionRoofPosition, "uosExtensionRoofPosition");
            this.uosExtensionRoofPosition.Name = "uosExtensionRoofPosition";
            this.helpProvider1.SetShowHelp(this.uosExtensionRoofPosition, ((bool)(resources.GetObject("uosExtensionRoofPosition.ShowHelp"))));
            this.uosExtensionRoofPosition.ValueChanged += new System.EventHandler(this.UltraOptionSet_ValueChanged);
            // 
            // lblExtensionRoofHeightUnit
            // 
            resources.ApplyResources(this.lblExtensionRoofHeightUnit, "lblExtensionRoofHeightUnit");
            this.lblExtensionRoofHeightUnit.Name = "lblExtensionRoofHeightUnit";
            // 
            // lblExtensionRoofWidthUnit
            // 
            resources.ApplyResources(this.lblExtensionRoofWidthUnit, "lblExtensionRoofWidthUnit");
            this.lblExtensionRoofWidthUnit.Name = "lblExtensionRoofWidthUnit";
            // 
            // lblExtensionRoofLengthUnit
            // 
            resources.ApplyResources(this.lblExtensionRoofLengthUnit, "lblExtensionRoofLengthUnit");
            this.lblExtensionRoofLengthUnit.Name = "lblExtensionRoofLengthUnit";
            // 
            // lblDormerWindowRightLength
            // 
            resources.ApplyResources(this.lblDormerWindowRightLength, "lblDormerWindowRightLength");
            this.lblDormerWindowRightLength.Name = "lblDormerWindowRightLength";
            // 
            // uneDormerWindowRightLength
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowRightLength, resources.GetString("uneDormerWindowRightLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowRightLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowRightLength.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowRightLength, "uneDormerWindowRightLength");
            this.uneDormerWindowRightLength.MaskInput = "-nnn.nn";
            this.uneDormerWindowRightLength.MinValue = 0;
            this.uneDormerWindowRightLength.Name = "uneDormerWindowRightLength";
            this.uneDormerWindowRightLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowRightLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowRightLength, ((bool)(resources.GetObject("uneDormerWindowRightLength.ShowHelp"))));
            this.uneDormerWindowRightLength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowRightLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowRightLength.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowRightLengthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowRightLengthUnit, "lblDormerWindowRightLengthUnit");
            this.lblDormerWindowRightLengthUnit.Name = "lblDormerWindowRightLengthUnit";
            // 
            // uneDormerRightWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerRightWidth, resources.GetString("uneDormerRightWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerRightWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerRightWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerRightWidth, "uneDormerRightWidth");
            this.uneDormerRightWidth.MaskInput = "-nnn.nn";
            this.uneDormerRightWidth.MinValue = 0;
            this.uneDormerRightWidth.Name = "uneDormerRightWidth";
            this.uneDormerRightWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerRightWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerRightWidth, ((bool)(resources.GetObject("uneDormerRightWidth.ShowHelp"))));
            this.uneDormerRightWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerRightWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerRightWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneDormerRightHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerRightHeight, resources.GetString("uneDormerRightHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerRightHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerRightHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerRightHeight, "uneDormerRightHeight");
            this.uneDormerRightHeight.MaskInput = "-nnn.nn";
            this.uneDormerRightHeight.MinValue = 0;
            this.uneDormerRightHeight.Name = "uneDormerRightHeight";
            this.uneDormerRightHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerRightHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerRightHeight, ((bool)(resources.GetObject("uneDormerRightHeight.ShowHelp"))));
            this.uneDormerRightHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerRightHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerRightHeight.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerRightHeightUnit
            // 
            resources.ApplyResources(this.lblDormerRightHeightUnit, "lblDormerRightHeightUnit");
            this.lblDormerRightHeightUnit.Name = "lblDormerRightHeightUnit";
            // 
            // lblDormerRightWidthUnit
            // 
            resources.ApplyResources(this.lblDormerRightWidthUnit, "lblDormerRightWidthUnit");
            this.lblDormerRightWidthUnit.Name = "lblDormerRightWidthUnit";
            // 
            // lblDormerRightWidth
            // 
            resources.ApplyResources(this.lblDormerRightWidth, "lblDormerRightWidth");
            this.lblDormerRightWidth.Name = "lblDormerRightWidth";
            // 
            // lblDormerRightHeight
            // 
            resources.ApplyResources(this.lblDormerRightHeight, "lblDormerRightHeight");
            this.lblDormerRightHeight.Name = "lblDormerRightHeight";
            // 
            // uneDormerWindowLeftLength
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowLeftLength, resources.GetString("uneDormerWindowLeftLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowLeftLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowLeftLength.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowLeftLength, "uneDormerWindowLeftLength");
            this.uneDormerWindowLeftLength.MaskInput = "-nnn.nn";
            this.uneDormerWindowLeftLength.MinValue = 0;
            this.uneDormerWindowLeftLength.Name = "uneDormerWindowLeftLength";
            this.uneDormerWindowLeftLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowLeftLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowLeftLength, ((bool)(resources.GetObject("uneDormerWindowLeftLength.ShowHelp"))));
            this.uneDormerWindowLeftLength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowLeftLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowLeftLength.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowLeftLength
            // 
            resources.ApplyResources(this.lblDormerWindowLeftLength, "lblDormerWindowLeftLength");
            this.lblDormerWindowLeftLength.Name = "lblDormerWindowLeftLength";
            // 
            // lblDormerWindowLeftLengthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowLeftLengthUnit, "lblDormerWindowLeftLengthUnit");
            this.lblDormerWindowLeftLengthUnit.Name = "lblDormerWindowLeftLengthUnit";
            // 
            // lblDormerWindowRearLength
            // 
            resources.ApplyResources(this.lblDormerWindowRearLength, "lblDormerWindowRearLength");
            this.lblDormerWindowRearLength.Name = "lblDormerWindowRearLength";
            // 
            // uneDormerWindowRearLength
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowRearLength, resources.GetString("uneDormerWindowRearLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowRearLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowRearLength.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowRearLength, "uneDormerWindowRearLength");
            this.uneDormerWindowRearLength.MaskInput = "-nnn.nn";
            this.uneDormerWindowRearLength.MinValue = 0;
            this.uneDormerWindowRearLength.Name = "uneDormerWindowRearLength";
            this.uneDormerWindowRearLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowRearLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowRearLength, ((bool)(resources.GetObject("uneDormerWindowRearLength.ShowHelp"))));
            this.uneDormerWindowRearLength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowRearLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowRearLength.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowRearLengthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowRearLengthUnit, "lblDormerWindowRearLengthUnit");
            this.lblDormerWindowRearLengthUnit.Name = "lblDormerWindowRearLengthUnit";
            // 
            // lblDormerRearHeightUnit
            // 
            resources.ApplyResources(this.lblDormerRearHeightUnit, "lblDormerRearHeightUnit");
            this.lblDormerRearHeightUnit.Name = "lblDormerRearHeightUnit";
            // 
            // lblDormerRearWidthUnit
            // 
            resources.ApplyResources(this.lblDormerRearWidthUnit, "lblDormerRearWidthUnit");
            this.lblDormerRearWidthUnit.Name = "lblDormerRearWidthUnit";
            // 
            // lblDormerWindowFrontLengthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowFrontLengthUnit, "lblDormerWindowFrontLengthUnit");
            this.lblDormerWindowFrontLengthUnit.Name = "lblDormerWindowFrontLengthUnit";
            // 
            // lblDormerFrontHeightUnit
            // 
            resources.ApplyResources(this.lblDormerFrontHeightUnit, "lblDormerFrontHeightUnit");
            this.lblDormerFrontHeightUnit.Name = "lblDormerFrontHeightUnit";
            // 
            // lblDormerFrontWidthUnit
            // 
            resources.ApplyResources(this.lblDormerFrontWidthUnit, "lblDormerFrontWidthUnit");
            this.lblDormerFrontWidthUnit.Name = "lblDormerFrontWidthUnit";
            // 
            // uneDormerFrontWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerFrontWidth, resources.GetString("uneDormerFrontWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerFrontWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerFrontWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerFrontWidth, "uneDormerFrontWidth");
            this.uneDormerFrontWidth.MaskInput = "-nnn.nn";
            this.uneDormerFrontWidth.MinValue = 0;
            this.uneDormerFrontWidth.Name = "uneDormerFrontWidth";
            this.uneDormerFrontWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerFrontWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerFrontWidth, ((bool)(resources.GetObject("uneDormerFrontWidth.ShowHelp"))));
            this.uneDormerFrontWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerFrontWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerFrontWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneDormerFrontHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerFrontHeight, resources.GetString("uneDormerFrontHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerFrontHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerFrontHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerFrontHeight, "uneDormerFrontHeight");
            this.uneDormerFrontHeight.MaskInput = "-nnn.nn";
            this.uneDormerFrontHeight.MinValue = 0;
            this.uneDormerFrontHeight.Name = "uneDormerFrontHeight";
            this.uneDormerFrontHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerFrontHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerFrontHeight, ((bool)(resources.GetObject("uneDormerFrontHeight.ShowHelp"))));
            this.uneDormerFrontHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerFrontHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerFrontHeight.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneDormerWindowFrontLength
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowFrontLength, resources.GetString("uneDormerWindowFrontLength.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowFrontLength, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowFrontLength.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowFrontLength, "uneDormerWindowFrontLength");
            this.uneDormerWindowFrontLength.MaskInput = "-nnn.nn";
            this.uneDormerWindowFrontLength.MinValue = 0;
            this.uneDormerWindowFrontLength.Name = "uneDormerWindowFrontLength";
            this.uneDormerWindowFrontLength.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowFrontLength.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowFrontLength, ((bool)(resources.GetObject("uneDormerWindowFrontLength.ShowHelp"))));
            this.uneDormerWindowFrontLength.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowFrontLength.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowFrontLength.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneDormerRearWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerRearWidth, resources.GetString("uneDormerRearWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerRearWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerRearWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerRearWidth, "uneDormerRearWidth");
            this.uneDormerRearWidth.MaskInput = "-nnn.nn";
            this.uneDormerRearWidth.MinValue = 0;
            this.uneDormerRearWidth.Name = "uneDormerRearWidth";
            this.uneDormerRearWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerRearWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerRearWidth, ((bool)(resources.GetObject("uneDormerRearWidth.ShowHelp"))));
            this.uneDormerRearWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerRearWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerRearWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneDormerRearHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerRearHeight, resources.GetString("uneDormerRearHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerRearHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerRearHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerRearHeight, "uneDormerRearHeight");
            this.uneDormerRearHeight.MaskInput = "-nnn.nn";
            this.uneDormerRearHeight.MinValue = 0;
            this.uneDormerRearHeight.Name = "uneDormerRearHeight";
            this.uneDormerRearHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerRearHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerRearHeight, ((bool)(resources.GetObject("uneDormerRearHeight.ShowHelp"))));
            this.uneDormerRearHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerRearHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerRearHeight.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowFrontLength
            // 
            resources.ApplyResources(this.lblDormerWindowFrontLength, "lblDormerWindowFrontLength");
            this.lblDormerWindowFrontLength.Name = "lblDormerWindowFrontLength";
            // 
            // lblDormerFrontWidth
            // 
            resources.ApplyResources(this.lblDormerFrontWidth, "lblDormerFrontWidth");
            this.lblDormerFrontWidth.Name = "lblDormerFrontWidth";
            // 
            // lblDormerRearWidth
            // 
            resources.ApplyResources(this.lblDormerRearWidth, "lblDormerRearWidth");
            this.lblDormerRearWidth.Name = "lblDormerRearWidth";
            // 
            // lblDormerRearHeight
            // 
            resources.ApplyResources(this.lblDormerRearHeight, "lblDormerRearHeight");
            this.lblDormerRearHeight.Name = "lblDormerRearHeight";
            // 
            // lblDormerFrontHeight
            // 
            resources.ApplyResources(this.lblDormerFrontHeight, "lblDormerFrontHeight");
            this.lblDormerFrontHeight.Name = "lblDormerFrontHeight";
            // 
            // lblDormerLeftWidthUnit
            // 
            resources.ApplyResources(this.lblDormerLeftWidthUnit, "lblDormerLeftWidthUnit");
            this.lblDormerLeftWidthUnit.Name = "lblDormerLeftWidthUnit";
            // 
            // lblDormerLeftHeightUnit
            // 
            resources.ApplyResources(this.lblDormerLeftHeightUnit, "lblDormerLeftHeightUnit");
            this.lblDormerLeftHeightUnit.Name = "lblDormerLeftHeightUnit";
            // 
            // uneDormerLeftWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerLeftWidth, resources.GetString("uneDormerLeftWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerLeftWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerLeftWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerLeftWidth, "uneDormerLeftWidth");
            this.uneDormerLeftWidth.MaskInput = "-nnn.nn";
            this.uneDormerLeftWidth.MinValue = 0;
            this.uneDormerLeftWidth.Name = "uneDormerLeftWidth";
            this.uneDormerLeftWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerLeftWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerLeftWidth, ((bool)(resources.GetObject("uneDormerLeftWidth.ShowHelp"))));
            this.uneDormerLeftWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerLeftWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerLeftWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // uneDormerLeftHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerLeftHeight, resources.GetString("uneDormerLeftHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerLeftHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerLeftHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerLeftHeight, "uneDormerLeftHeight");
            this.uneDormerLeftHeight.MaskInput = "-nnn.nn";
            this.uneDormerLeftHeight.MinValue = 0;
            this.uneDormerLeftHeight.Name = "uneDormerLeftHeight";
            this.uneDormerLeftHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerLeftHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerLeftHeight, ((bool)(resources.GetObject("uneDormerLeftHeight.ShowHelp"))));
            this.uneDormerLeftHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerLeftHeight.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerLeftHeight.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerLeftWidth
            // 
            resources.ApplyResources(this.lblDormerLeftWidth, "lblDormerLeftWidth");
            this.lblDormerLeftWidth.Name = "lblDormerLeftWidth";
            // 
            // lblDormerLeftHeight
            // 
            resources.ApplyResources(this.lblDormerLeftHeight, "lblDormerLeftHeight");
            this.lblDormerLeftHeight.Name = "lblDormerLeftHeight";
            // 
            // lblRoofFront
            // 
            resources.ApplyResources(this.lblRoofFront, "lblRoofFront");
            this.lblRoofFront.Name = "lblRoofFront";
            // 
            // lblRoofRear
            // 
            resources.ApplyResources(this.lblRoofRear, "lblRoofRear");
            this.lblRoofRear.Name = "lblRoofRear";
            // 
            // lblRoofLeftType
            // 
            resources.ApplyResources(this.lblRoofLeftType, "lblRoofLeftType");
            this.lblRoofLeftType.Name = "lblRoofLeftType";
            // 
            // lblRoofRightType
            // 
            resources.ApplyResources(this.lblRoofRightType, "lblRoofRightType");
            this.lblRoofRightType.Name = "lblRoofRightType";
            // 
            // cmbRoofFrontType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbRoofFrontType, 2);
            this.cmbRoofFrontType.DropDownListWidth = -1;
            this.cmbRoofFrontType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbRoofFrontType, resources.GetString("cmbRoofFrontType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoofFrontType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoofFrontType.HelpNavigator"))));
            valueListItem1.DataValue = "";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "Dormer";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem6.DataValue = "Window";
            resources.ApplyResources(valueListItem6, "valueListItem6");
            valueListItem6.ForceApplyResources = "";
            this.cmbRoofFrontType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem6});
            resources.ApplyResources(this.cmbRoofFrontType, "cmbRoofFrontType");
            this.cmbRoofFrontType.Name = "cmbRoofFrontType";
            this.helpProvider1.SetShowHelp(this.cmbRoofFrontType, ((bool)(resources.GetObject("cmbRoofFrontType.ShowHelp"))));
            this.cmbRoofFrontType.ValueChanged += new System.EventHandler(this.comboEditor_ValueChanged);
            // 
            // cmbRoofRearType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbRoofRearType, 2);
            this.cmbRoofRearType.DropDownListWidth = -1;
            this.cmbRoofRearType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbRoofRearType, resources.GetString("cmbRoofRearType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoofRearType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoofRearType.HelpNavigator"))));
            valueListItem7.DataValue = "";
            resources.ApplyResources(valueListItem7, "valueListItem7");
            valueListItem7.ForceApplyResources = "";
            valueListItem8.DataValue = "Dormer";
            resources.ApplyResources(valueListItem8, "valueListItem8");
            valueListItem8.ForceApplyResources = "";
            valueListItem9.DataValue = "Window";
            resources.ApplyResources(valueListItem9, "valueListItem9");
            valueListItem9.ForceApplyResources = "";
            this.cmbRoofRearType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem7,
            valueListItem8,
            valueListItem9});
            resources.ApplyResources(this.cmbRoofRearType, "cmbRoofRearType");
            this.cmbRoofRearType.Name = "cmbRoofRearType";
            this.helpProvider1.SetShowHelp(this.cmbRoofRearType, ((bool)(resources.GetObject("cmbRoofRearType.ShowHelp"))));
            this.cmbRoofRearType.ValueChanged += new System.EventHandler(this.comboEditor_ValueChanged);
            // 
            // cmbRoofLeftType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbRoofLeftType, 2);
            this.cmbRoofLeftType.DropDownListWidth = -1;
            this.cmbRoofLeftType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbRoofLeftType, resources.GetString("cmbRoofLeftType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoofLeftType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoofLeftType.HelpNavigator"))));
            valueListItem10.DataValue = "";
            resources.ApplyResources(valueListItem10, "valueListItem10");
            valueListItem10.ForceApplyResources = "";
            valueListItem11.DataValue = "Dormer";
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem12.DataValue = "Window";
            resources.ApplyResources(valueListItem12, "valueListItem12");
            valueListItem12.ForceApplyResources = "";
            this.cmbRoofLeftType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem10,
            valueListItem11,
            valueListItem12});
            resources.ApplyResources(this.cmbRoofLeftType, "cmbRoofLeftType");
            this.cmbRoofLeftType.Name = "cmbRoofLeftType";
            this.helpProvider1.SetShowHelp(this.cmbRoofLeftType, ((bool)(resources.GetObject("cmbRoofLeftType.ShowHelp"))));
            this.cmbRoofLeftType.ValueChanged += new System.EventHandler(this.comboEditor_ValueChanged);
            // 
            // cmbRoofRightType
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmbRoofRightType, 2);
            this.cmbRoofRightType.DropDownListWidth = -1;
            this.cmbRoofRightType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.helpProvider1.SetHelpKeyword(this.cmbRoofRightType, resources.GetString("cmbRoofRightType.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRoofRightType, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRoofRightType.HelpNavigator"))));
            valueListItem3.DataValue = "";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem4.DataValue = "Dormer";
            resources.ApplyResources(valueListItem4, "valueListItem4");
            valueListItem4.ForceApplyResources = "";
            valueListItem5.DataValue = "Window";
            resources.ApplyResources(valueListItem5, "valueListItem5");
            valueListItem5.ForceApplyResources = "";
            this.cmbRoofRightType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem3,
            valueListItem4,
            valueListItem5});
            resources.ApplyResources(this.cmbRoofRightType, "cmbRoofRightType");
            this.cmbRoofRightType.Name = "cmbRoofRightType";
            this.helpProvider1.SetShowHelp(this.cmbRoofRightType, ((bool)(resources.GetObject("cmbRoofRightType.ShowHelp"))));
            this.cmbRoofRightType.ValueChanged += new System.EventHandler(this.comboEditor_ValueChanged);
            // 
            // lblDormerWindowFrontWidth
            // 
            resources.ApplyResources(this.lblDormerWindowFrontWidth, "lblDormerWindowFrontWidth");
            this.lblDormerWindowFrontWidth.Name = "lblDormerWindowFrontWidth";
            // 
            // uneDormerWindowFrontWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowFrontWidth, resources.GetString("uneDormerWindowFrontWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowFrontWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowFrontWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowFrontWidth, "uneDormerWindowFrontWidth");
            this.uneDormerWindowFrontWidth.MaskInput = "-nnn.nn";
            this.uneDormerWindowFrontWidth.MinValue = 0;
            this.uneDormerWindowFrontWidth.Name = "uneDormerWindowFrontWidth";
            this.uneDormerWindowFrontWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowFrontWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowFrontWidth, ((bool)(resources.GetObject("uneDormerWindowFrontWidth.ShowHelp"))));
            this.uneDormerWindowFrontWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowFrontWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowFrontWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowFrontWidthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowFrontWidthUnit, "lblDormerWindowFrontWidthUnit");
            this.lblDormerWindowFrontWidthUnit.Name = "lblDormerWindowFrontWidthUnit";
            // 
            // lblDormerWindowRearWidth
            // 
            resources.ApplyResources(this.lblDormerWindowRearWidth, "lblDormerWindowRearWidth");
            this.lblDormerWindowRearWidth.Name = "lblDormerWindowRearWidth";
            // 
            // uneDormerWindowRearWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowRearWidth, resources.GetString("uneDormerWindowRearWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowRearWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowRearWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowRearWidth, "uneDormerWindowRearWidth");
            this.uneDormerWindowRearWidth.MaskInput = "-nnn.nn";
            this.uneDormerWindowRearWidth.MinValue = 0;
            this.uneDormerWindowRearWidth.Name = "uneDormerWindowRearWidth";
            this.uneDormerWindowRearWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowRearWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowRearWidth, ((bool)(resources.GetObject("uneDormerWindowRearWidth.ShowHelp"))));
            this.uneDormerWindowRearWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowRearWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowRearWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowRearWidthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowRearWidthUnit, "lblDormerWindowRearWidthUnit");
            this.lblDormerWindowRearWidthUnit.Name = "lblDormerWindowRearWidthUnit";
            // 
            // lblDormerWindowLeftWidth
            // 
            resources.ApplyResources(this.lblDormerWindowLeftWidth, "lblDormerWindowLeftWidth");
            this.lblDormerWindowLeftWidth.Name = "lblDormerWindowLeftWidth";
            // 
            // uneDormerWindowLeftWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowLeftWidth, resources.GetString("uneDormerWindowLeftWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowLeftWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowLeftWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowLeftWidth, "uneDormerWindowLeftWidth");
            this.uneDormerWindowLeftWidth.MaskInput = "-nnn.nn";
            this.uneDormerWindowLeftWidth.MinValue = 0;
            this.uneDormerWindowLeftWidth.Name = "uneDormerWindowLeftWidth";
            this.uneDormerWindowLeftWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowLeftWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowLeftWidth, ((bool)(resources.GetObject("uneDormerWindowLeftWidth.ShowHelp"))));
            this.uneDormerWindowLeftWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowLeftWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowLeftWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowLeftWidthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowLeftWidthUnit, "lblDormerWindowLeftWidthUnit");
            this.lblDormerWindowLeftWidthUnit.Name = "lblDormerWindowLeftWidthUnit";
            // 
            // lblDormerWindowRightWidth
            // 
            resources.ApplyResources(this.lblDormerWindowRightWidth, "lblDormerWindowRightWidth");
            this.lblDormerWindowRightWidth.Name = "lblDormerWindowRightWidth";
            // 
            // uneDormerWindowRightWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDormerWindowRightWidth, resources.GetString("uneDormerWindowRightWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDormerWindowRightWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDormerWindowRightWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDormerWindowRightWidth, "uneDormerWindowRightWidth");
            this.uneDormerWindowRightWidth.MaskInput = "-nnn.nn";
            this.uneDormerWindowRightWidth.MinValue = 0;
            this.uneDormerWindowRightWidth.Name = "uneDormerWindowRightWidth";
            this.uneDormerWindowRightWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDormerWindowRightWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDormerWindowRightWidth, ((bool)(resources.GetObject("uneDormerWindowRightWidth.ShowHelp"))));
            this.uneDormerWindowRightWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextSection;
            this.uneDormerWindowRightWidth.ValueChanged += new System.EventHandler(this.numeric_ValueChanged);
            this.uneDormerWindowRightWidth.Enter += new System.EventHandler(this.numeric_Enter);
            // 
            // lblDormerWindowRightWidthUnit
            // 
            resources.ApplyResources(this.lblDormerWindowRightWidthUnit, "lblDormerWindowRightWidthUnit");
            this.lblDormerWindowRightWidthUnit.Name = "lblDormerWindowRightWidthUnit";
            // 
            // lblDormerRightFloor
            // 
            resources.ApplyResources(this.lblDormerRightFloor, "lblDormerRightFloor");
            this.lblDormerRightFloor.Name = "lblDormerRightFloor";
            // 
            // uosDormerRightFloor
            // 
            this.uosDormerRightFloor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosDormerRightFloor, 2);
            this.helpProvider1.SetHelpKeyword(this.uosDormerRightFloor, resources.GetString("uosDormerRightFloor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosDormerRightFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosDormerRightFloor.HelpNavigator"))));
            valueListItem15.DataValue = 1;
            resources.ApplyResources(valueListItem15, "valueListItem15");
            valueListItem15.ForceApplyResources = "";
            valueListItem16.DataValue = 2;
            resources.ApplyResources(valueListItem16, "valueListItem16");
            valueListItem16.ForceApplyResources = "";
            this.uosDormerRightFloor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem15,
            valueListItem16});
            this.uosDormerRightFloor.ItemSpacingHorizontal = 5;
            resources.ApplyResources(this.uosDormerRightFloor, "uosDormerRightFloor");
            this.uosDormerRightFloor.Name = "uosDormerRightFloor";
            this.helpProvider1.SetShowHelp(this.uosDormerRightFloor, ((bool)(resources.GetObject("uosDormerRightFloor.ShowHelp"))));
            this.uosDormerRightFloor.ValueChanged += new System.EventHandler(this.UltraOptionSet_ValueChanged);
            // 
            // uosDormerLeftFloor
            // 
            this.uosDormerLeftFloor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosDormerLeftFloor, 2);
            this.helpProvider1.SetHelpKeyword(this.uosDormerLeftFloor, resources.GetString("uosDormerLeftFloor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosDormerLeftFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosDormerLeftFloor.HelpNavigator"))));
            valueListItem17.DataValue = 1;
            resources.ApplyResources(valueListItem17, "valueListItem17");
            valueListItem17.ForceApplyResources = "";
            valueListItem18.DataValue = 2;
            resources.ApplyResources(valueListItem18, "valueListItem18");
            valueListItem18.ForceApplyResources = "";
            this.uosDormerLeftFloor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem17,
            valueListItem18});
            this.uosDormerLeftFloor.ItemSpacingHorizontal = 5;
            resources.ApplyResources(this.uosDormerLeftFloor, "uosDormerLeftFloor");
            this.uosDormerLeftFloor.Name = "uosDormerLeftFloor";
            this.helpProvider1.SetShowHelp(this.uosDormerLeftFloor, ((bool)(resources.GetObject("uosDormerLeftFloor.ShowHelp"))));
            this.uosDormerLeftFloor.ValueChanged += new System.EventHandler(this.UltraOptionSet_ValueChanged);
            // 
            // uosDormerRearFloor
            // 
            this.uosDormerRearFloor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosDormerRearFloor, 2);
            this.helpProvider1.SetHelpKeyword(this.uosDormerRearFloor, resources.GetString("uosDormerRearFloor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosDormerRearFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosDormerRearFloor.HelpNavigator"))));
            valueListItem19.DataValue = 1;
            resources.ApplyResources(valueListItem19, "valueListItem19");
            valueListItem19.ForceApplyResources = "";
            valueListItem20.DataValue = 2;
            resources.ApplyResources(valueListItem20, "valueListItem20");
            valueListItem20.ForceApplyResources = "";
            this.uosDormerRearFloor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem19,
            valueListItem20});
            this.uosDormerRearFloor.ItemSpacingHorizontal = 5;
            resources.ApplyResources(this.uosDormerRearFloor, "uosDormerRearFloor");
            this.uosDormerRearFloor.Name = "uosDormerRearFloor";
            this.helpProvider1.SetShowHelp(this.uosDormerRearFloor, ((bool)(resources.GetObject("uosDormerRearFloor.ShowHelp"))));
            this.uosDormerRearFloor.ValueChanged += new System.EventHandler(this.UltraOptionSet_ValueChanged);
            // 
            // uosDormerFrontFloor
            // 
            this.uosDormerFrontFloor.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tableLayoutPanel1.SetColumnSpan(this.uosDormerFrontFloor, 2);
            this.helpProvider1.SetHelpKeyword(this.uosDormerFrontFloor, resources.GetString("uosDormerFrontFloor.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uosDormerFrontFloor, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uosDormerFrontFloor.HelpNavigator"))));
            valueListItem13.DataValue = 1;
            resources.ApplyResources(valueListItem13, "valueListItem13");
            valueListItem13.ForceApplyResources = "";
            valueListItem14.DataValue = 2;
            resources.ApplyResources(valueListItem14, "valueListItem14");
            valueListItem14.ForceApplyResources = "";
            this.uosDormerFrontFloor.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem13,
            valueListItem14});
            this.uosDormerFrontFloor.ItemSpacingHorizontal = 5;
            resources.ApplyResources(this.uosDormerFrontFloor, "uosDormerFrontFloor");
            this.uosDormerFrontFloor.Name = "uosDormerFrontFloor";
            this.helpProvider1.SetShowHelp(this.uosDormerFrontFloor, ((bool)(resources.GetObject("uosDormerFrontFloor.ShowHelp"))));
            this.uosDormerFrontFloor.ValueChanged += new System.EventHandler(this.UltraOptionSet_ValueChanged);
            // 
            // lblDormerLeftFloor
            // 
            resources.ApplyResources(this.lblDormerLeftFloor, "lblDormerLeftFloor");
            this.lblDormerLeftFloor.Name = "lblDormerLeftFloor";
            // 
            // lblDormerRearFloor
            // 
            resources.ApplyResources(this.lblDormerRearFloor, "lblDormerRearFloor");
            this.lblDormerRearFloor.Name = "lblDormerRearFloor";
            // 
            // lblDormerFrontFloor
            // 
            resources.ApplyResources(this.lblDormerFrontFloor, "lblDormerFrontFloor");
            this.lblDormerFrontFloor.Name = "lblDormerFrontFloor";
            // 
            // UctrlWizardStep2FloorRoof
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep2FloorRoof";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneExtensionRoofHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneExtensionRoofWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneExtensionRoofLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosExtensionRoofFrontRear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkExtensionRoof)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosExtensionRoofPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRightLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRightWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRightHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowLeftLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRearLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerFrontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerFrontHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowFrontLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRearWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerRearHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerLeftWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerLeftHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofFrontType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofRearType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofLeftType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRoofRightType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowFrontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRearWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowLeftWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDormerWindowRightWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerRightFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerLeftFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerRearFloor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uosDormerFrontFloor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
