/*
 * A wizard page that edits window and door settings for four facades (front, left, rear and right)
 * and stores them on a UtilityData object. LoadData copies the stored values into the check boxes,
 * input-type combos and numeric editors while PreventPropertiesSet is set, so the change events
 * those assignments raise return early; it then refreshes visibility and validity. After that,
 * every edit goes through ControlValueChanged. That handler writes all editors back with
 * SetUtilityProperties, recomputes FormOk through UpdateFormOk and its four per-facade helpers,
 * and then re-shows the editors the chosen input type needs via UpdateControls. SaveData writes
 * the editors back once more and clears WindowValuesVisible, which LoadData set. Visibility and
 * validation share one case split: Measurements uses width, height and a per-meter count,
 * Percentage uses only a percentage, and any other type uses both a percentage and width/height.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Wizards.Utility;

namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
    /// <summary>
    /// FormOk, PreventPropertiesSet and WizardDataObject come from UctrlWizardStepBase, since this
    /// non-partial class declares none of them.
    /// </summary>
    public class UctrlWizardStep4WindowsDoors : Gardavik.NuoGui.Wizards.Library.UctrlWizardStepBase
    {
        /// <summary>
        /// Recasts WizardDataObject on every access, so it always follows the base's current
        /// object; the direct cast throws InvalidCastException if that object is not a UtilityData.
        /// </summary>
        private Gardavik.NuoGui.Wizards.Library.UtilityData UtilityObject { get { return (Gardavik.NuoGui.Wizards.Library.UtilityData)WizardDataObject; } }

        #region DEFAULT CODE

        /// <summary>
        /// Builds the designer controls first, then fills each facade's input-type combo with the
        /// localized WindowInputType values. SetUtilityProperties and UpdateControls cast the combo
        /// Value back to that enum.
        /// </summary>
        public UctrlWizardStep4WindowsDoors()
        {
            InitializeComponent();

            Gardavik.NuoGui.Views.Library.ControlsHelper.BindLocalizedEnum(this.cmbFrontInput, typeof(Gardavik.NuoGui.Wizards.Library.WindowInputType));
            Gardavik.NuoGui.Views.Library.ControlsHelper.BindLocalizedEnum(this.cmbLeftInput, typeof(Gardavik.NuoGui.Wizards.Library.WindowInputType));
            Gardavik.NuoGui.Views.Library.ControlsHelper.BindLocalizedEnum(this.cmbRearInput, typeof(Gardavik.NuoGui.Wizards.Library.WindowInputType));
            Gardavik.NuoGui.Views.Library.ControlsHelper.BindLocalizedEnum(this.cmbRightInput, typeof(Gardavik.NuoGui.Wizards.Library.WindowInputType));
        }

        /// <summary>
        /// Copies every editor of all four facades into the wizard data, hidden ones included, then
        /// recomputes FormOk. Because hidden editors keep their values and are still written, a
        /// facade's numbers survive unticking and reticking its checkbox. When PreventPropertiesSet
        /// is true the copy is skipped, but validation still runs against the data as it stands.
        /// </summary>
        private void SetUtilityProperties()
        {
            if (!PreventPropertiesSet)
            {
                Gardavik.NuoGui.Wizards.Library.UtilityData wizData = this.UtilityObject;

                // Unboxing cast: the combo's Value must hold a WindowInputType; null or a value of
                // another type makes this line throw.
                Gardavik.NuoGui.Wizards.Library.WindowInputType type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbFrontInput.Value;
                wizData.WindowsFrontPresent = this.chkWindowsFront.Checked;
                wizData.WindowsFrontInputType = type;
                // The width and height editors are NumericType.Double in the designer, so their
                // boxed Value unboxes straight to double.
                wizData.WindowsFrontWidth = (double)this.uneFrontWidth.Value;
                wizData.WindowsFrontHeight = (double)this.uneFrontHeight.Value;
                // The percentage and per-meter editors set no NumericType, and this cast requires
                // their Value to be a boxed int, which is then widened, e.g. 35 becomes 35.0. A
                // direct (double) unbox of a boxed int would throw InvalidCastException.
                wizData.WindowsFrontPercentage = (double)(int)this.uneFrontPercentage.Value;
                wizData.WindowsFrontPerMeter = (double)(int)this.uneFrontPerMeter.Value;
                wizData.DoorsFrontPresent = this.chkDoorsFront.Checked;
                wizData.DoorsFrontWidth = (double)this.uneDoorsFrontWidth.Value;
                wizData.DoorsFrontHeight = (double)this.uneDoorsFrontHeight.Value;

                type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbLeftInput.Value;
                wizData.WindowsLeftPresent = this.chkWindowsLeft.Checked;
                wizData.WindowsLeftInputType = type;
                wizData.WindowsLeftWidth = (double)this.uneLeftWidth.Value;
                wizData.WindowsLeftHeight = (double)this.uneLeftHeight.Value;
                wizData.WindowsLeftPercentage = (double)(int)this.uneLeftPercentage.Value;
                wizData.WindowsLeftPerMeter = (double)(int)this.uneLeftPerMeter.Value;
                wizData.DoorsRearPresent = this.chkDoorsRear.Checked;
                wizData.DoorsRearWidth = (double)this.uneDoorsRearWidth.Value;
                wizData.DoorsRearHeight = (double)this.uneDoorsRearHeight.Value;

                type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbRearInput.Value;
                wizData.WindowsRearPresent = this.chkWindowsRear.Checked;
                wizData.WindowsRearInputType = type;
                wizData.WindowsRearWidth = (double)this.uneRearWidth.Value;
                wizData.WindowsRearHeight = (double)this.uneRearHeight.Value;
                wizData.WindowsRearPercentage = (double)(int)this.uneRearPercentage.Value;
                wizData.WindowsRearPerMeter = (double)(int)this.uneRearPerMeter.Value;
                wizData.DoorsLeftPresent = this.chkDoorsLeft.Checked;
                wizData.DoorsLeftWidth = (double)this.uneDoorsLeftWidth.Value;
                wizData.DoorsLeftHeight = (double)this.uneDoorsLeftHeight.Value;

                type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbRightInput.Value;
                wizData.WindowsRightPresent = this.chkWindowsRight.Checked;
                wizData.WindowsRightInputType = type;
                wizData.WindowsRightWidth = (double)this.uneRightWidth.Value;
                wizData.WindowsRightHeight = (double)this.uneRightHeight.Value;
                wizData.WindowsRightPercentage = (double)(int)this.uneRightPercentage.Value;
                wizData.WindowsRightPerMeter = (double)(int)this.uneRightPerMeter.Value;
                wizData.DoorsRightPresent = this.chkDoorsRight.Checked;
                wizData.DoorsRightWidth = (double)this.uneDoorsRightWidth.Value;
                wizData.DoorsRightHeight = (double)this.uneDoorsRightHeight.Value;
            }

            // Sits outside the guard, so FormOk is refreshed even when the write-back was
            // suppressed.
            UpdateFormOk();
        }

        /// <summary>
        /// Combines the four window checks and the door checks into FormOk. Using &amp;= rather
        /// than &amp;&amp; means each ValidateInput call still runs after an earlier failure, so
        /// every applicable editor is checked on every pass.
        /// </summary>
        private void UpdateFormOk()
        {
            // The facade helpers read window flags from the stored data, not the controls. The
            // helper named North covers the front fields, East the left, South the rear and West
            // the right.
            bool areCorrect = UpdateFormOkNorth();
            areCorrect &= UpdateFormOkEast();
            areCorrect &= UpdateFormOkSouth();
            areCorrect &= UpdateFormOkWest();
            // Door sizes are checked only while the door checkbox is ticked and shown, that is
            // unless that facade has windows given as a percentage.
            if (this.chkDoorsFront.Checked && (!UtilityObject.WindowsFrontPresent || UtilityObject.WindowsFrontInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage))
            {
                // Example: front windows present with type Percentage and the door box ticked
                // skips these two checks, matching the door editors that UpdateControlsFront
                // hides. With type Measurements, both door sizes are validated.
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsFrontWidth, 0);
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsFrontHeight, 0);
            }
            if (this.chkDoorsLeft.Checked && (!UtilityObject.WindowsLeftPresent || UtilityObject.WindowsLeftInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage))
            {
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsLeftWidth, 0);
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsLeftHeight, 0);
            }
            if (this.chkDoorsRear.Checked && (!UtilityObject.WindowsRearPresent || UtilityObject.WindowsRearInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage))
            {
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsRearWidth, 0);
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsRearHeight, 0);
            }
            if (this.chkDoorsRight.Checked && (!UtilityObject.WindowsRightPresent || UtilityObject.WindowsRightInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage))
            {
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsRightWidth, 0);
                areCorrect &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneDoorsRightHeight, 0);
            }

            // True only when every editor that applies to the current choices passes. A facade
            // with its windows box cleared and no door box ticked adds no check, so a page with
            // everything cleared yields true.
            this.FormOk = areCorrect;
        }

        /// <summary>
        /// Checks the front facade's window inputs. It reads the input type from the wizard data
        /// rather than from the combo, so SetUtilityProperties must have stored the values first.
        /// </summary>
        bool UpdateFormOkNorth()
        {
            Gardavik.NuoGui.Wizards.Library.UtilityData wizData = this.UtilityObject;

            bool areCorrent = true;
            if (wizData.WindowsFrontPresent)
            {
                // Every type except Measurements validates the percentage field, and Measurements validates the
                // per-meter field instead. This matches which editor UpdateControlsFront shows.
                if (wizData.WindowsFrontInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements)
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneFrontPercentage, 0);
                else
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneFrontPerMeter, 0);

                // Width and height are required for every type except Percentage, mirroring their
                // visibility in UpdateControlsFront.
                if (wizData.WindowsFrontInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage)
                {
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneFrontWidth, 0);
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneFrontHeight, 0);
                }
            }

            // Stays true when WindowsFrontPresent is false, because then no front window field
            // applies.
            return areCorrent;
        }

        /// <summary>
        /// Same rules as UpdateFormOkNorth, applied to the left facade's stored flags and editors.
        /// Example: WindowsLeftInputType Measurements validates uneLeftPerMeter, uneLeftWidth and
        /// uneLeftHeight but not uneLeftPercentage.
        /// </summary>
        bool UpdateFormOkEast()
        {
            Gardavik.NuoGui.Wizards.Library.UtilityData wizData = this.UtilityObject;

            bool areCorrent = true;
            if (wizData.WindowsLeftPresent)
            {
                if (wizData.WindowsLeftInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements)
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneLeftPercentage, 0);
                else
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneLeftPerMeter, 0);

                if (wizData.WindowsLeftInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage)
                {
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneLeftWidth, 0);
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneLeftHeight, 0);
                }
            }

            return areCorrent;
        }

        /// <summary>
        /// Same rules for the rear facade. Example: type Percentage validates only
        /// uneRearPercentage, since width and height are skipped for that type.
        /// </summary>
        bool UpdateFormOkSouth()
        {
            Gardavik.NuoGui.Wizards.Library.UtilityData wizData = this.UtilityObject;

            bool areCorrent = true;
            if (wizData.WindowsRearPresent)
            {
                if (wizData.WindowsRearInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements)
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRearPercentage, 0);
                else
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRearPerMeter, 0);

                if (wizData.WindowsRearInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage)
                {
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRearWidth, 0);
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRearHeight, 0);
                }
            }

            return areCorrent;
        }

        /// <summary>
        /// Same rules for the right facade. A type that is neither Percentage nor Measurements
        /// validates uneRightPercentage plus uneRightWidth and uneRightHeight.
        /// </summary>
        bool UpdateFormOkWest()
        {
            Gardavik.NuoGui.Wizards.Library.UtilityData wizData = this.UtilityObject;

            bool areCorrent = true;
            if (wizData.WindowsRightPresent)
            {
                if (wizData.WindowsRightInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements)
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRightPercentage, 0);
                else
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRightPerMeter, 0);

                if (wizData.WindowsRightInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage)
                {
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRightWidth, 0);
                    areCorrent &= Gardavik.NuoGui.Wizards.Library.Validation.ValidateInput(this.uneRightHeight, 0);
                }
            }

            return areCorrent;
        }

        #endregion

        #region Form Control Changed Events

        /// <summary>
        /// Shared handler for every checkbox, combo and numeric editor on the page, wired in
        /// InitializeComponent. The early return stops LoadData's own assignments from writing
        /// half-loaded values back into the data.
        /// </summary>
        private void ControlValueChanged(object sender, EventArgs e)
        {
            if (PreventPropertiesSet)
                return;

            // Data is written before the refresh because door visibility in UpdateControls reads
            // stored flags. Reversed, ticking a door box would leave its size editors hidden until
            // the next edit.
            SetUtilityProperties();
            UpdateControls();
        }
        #endregion Form Control Changed Events

        /// <summary>
        /// Refreshes the facade headings and per-facade visibility. Layout is suspended on the
        /// parent and the four inner panels, so the many Visible changes lead to one relayout on
        /// resume rather than one per change.
        /// </summary>
        private void UpdateControls()
        {
            this.tableLayoutPanelParent.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();

            // Each heading passes a fixed facade bearing minus OrientationAngle: front 180, left
            // 270, rear 360, right 90. Example: OrientationAngle 30 gives 150, 240, 330 and 60. No
            // wrapping is done here, so OrientationAngle 120 passes -30 for the right side.
            this.lblFrontSide.Text = string.Format(WizardPages.UctrlWizardStep4WindowsDoorsResources.FrontSide, Gardavik.NuoGui.Wizards.Library.UctrlAngleSelector.GetStringFromAngle(180 - UtilityObject.OrientationAngle));
            this.lblLeftSide.Text = string.Format(WizardPages.UctrlWizardStep4WindowsDoorsResources.LeftSide, Gardavik.NuoGui.Wizards.Library.UctrlAngleSelector.GetStringFromAngle(270 - UtilityObject.OrientationAngle));
            this.lblRearSide.Text = string.Format(WizardPages.UctrlWizardStep4WindowsDoorsResources.RearSide, Gardavik.NuoGui.Wizards.Library.UctrlAngleSelector.GetStringFromAngle(360 - UtilityObject.OrientationAngle));
            this.lblRightSide.Text = string.Format(WizardPages.UctrlWizardStep4WindowsDoorsResources.RightSide, Gardavik.NuoGui.Wizards.Library.UctrlAngleSelector.GetStringFromAngle(90 - UtilityObject.OrientationAngle));

            // Each helper touches only its own facade's controls and stored flags, so the four
            // calls are independent of one another.
            UpdateControlsFront();
            UpdateControlsLeft();
            UpdateControlsRear();
            UpdateControlsRight();

            this.tableLayoutPanelParent.ResumeLayout();
            this.tableLayoutPanel1.ResumeLayout();
            this.tableLayoutPanel2.ResumeLayout();
            this.tableLayoutPanel3.ResumeLayout();
            this.tableLayoutPanel4.ResumeLayout();
        }

        /// <summary>
        /// Shows only the front window editors that apply to the chosen input type: the percentage
        /// editor unless Measurements, width and height unless Percentage, and the per-meter editor and unit
        /// labels only for Measurements. Everything is hidden when the windows checkbox is cleared.
        /// </summary>
        private void UpdateControlsFront()
        {
            // The window part reads the live combo and checkbox rather than the stored data.
            Gardavik.NuoGui.Wizards.Library.WindowInputType type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbFrontInput.Value;
            bool isVisible = this.chkWindowsFront.Checked;
            this.cmbFrontInput.Visible = isVisible;

            this.uneFrontPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblFrontPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneFrontWidth.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            this.lblFrontX.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            // The separator between width and height reads "x" for Measurements and ":" for every other
            // type.
            this.lblFrontX.Text = (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements) ? "x" : ":";

            this.uneFrontHeight.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            this.lblFrontM2.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneFrontPerMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblFrontMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            // doors
            isVisible = !UtilityObject.WindowsFrontPresent || (UtilityObject.WindowsFrontInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            // The door checkbox stays visible unless windows are present with input type Percentage. The
            // size editors also need DoorsFrontPresent. Both flags come from the stored data, so
            // this must run after SetUtilityProperties.
            this.chkDoorsFront.Visible = isVisible;
            isVisible &= UtilityObject.DoorsFrontPresent;
            // Example: no front windows and DoorsFrontPresent false shows the door checkbox but
            // hides all four door size controls.
            this.uneDoorsFrontWidth.Visible = isVisible;
            this.lblDoorsFrontBy.Visible = isVisible;
            this.uneDoorsFrontHeight.Visible = isVisible;
            this.lblDoorsFrontUnit.Visible = isVisible;
        }

        /// <summary>
        /// Same visibility rules as UpdateControlsFront for the left facade. The window editors
        /// follow chkWindowsLeft and cmbLeftInput, and the doors follow the stored WindowsLeft and
        /// DoorsLeft flags.
        /// </summary>
        private void UpdateControlsLeft()
        {
            Gardavik.NuoGui.Wizards.Library.WindowInputType type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbLeftInput.Value;
            bool isVisible = this.chkWindowsLeft.Checked;
            this.cmbLeftInput.Visible = isVisible;

            this.uneLeftPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblLeftPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneLeftWidth.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            this.lblLeftX.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            this.lblLeftX.Text = (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements) ? "x" : ":";

            this.uneLeftHeight.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            this.lblLeftM2.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneLeftPerMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblLeftMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            // doors
            isVisible = !UtilityObject.WindowsLeftPresent || (UtilityObject.WindowsLeftInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            // Hiding the checkbox leaves its Checked state alone, and SetUtilityProperties still
            // copies that state into DoorsLeftPresent.
            this.chkDoorsLeft.Visible = isVisible;
            isVisible &= UtilityObject.DoorsLeftPresent;
            this.uneDoorsLeftWidth.Visible = isVisible;
            this.lblDoorsLeftBy.Visible = isVisible;
            this.uneDoorsLeftHeight.Visible = isVisible;
            this.lblDoorsLeftUnit.Visible = isVisible;
        }

        /// <summary>
        /// Rear-facade version of the same rules, driven by chkWindowsRear, cmbRearInput and the
        /// stored WindowsRear and DoorsRear flags.
        /// </summary>
        private void UpdateControlsRear()
        {
            Gardavik.NuoGui.Wizards.Library.WindowInputType type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbRearInput.Value;
            bool isVisible = this.chkWindowsRear.Checked;
            this.cmbRearInput.Visible = isVisible;

            this.uneRearPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblRearPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneRearWidth.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            this.lblRearX.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            this.lblRearX.Text = (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements) ? "x" : ":";

            this.uneRearHeight.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            this.lblRearM2.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneRearPerMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblRearMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            // doors
            isVisible = !UtilityObject.WindowsRearPresent || (UtilityObject.WindowsRearInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            this.chkDoorsRear.Visible = isVisible;
            isVisible &= UtilityObject.DoorsRearPresent;
            this.uneDoorsRearWidth.Visible = isVisible;
            this.lblDoorsRearBy.Visible = isVisible;
            this.uneDoorsRearHeight.Visible = isVisible;
            this.lblDoorsRearUnit.Visible = isVisible;
        }

        /// <summary>
        /// Right-facade version of the same rules, driven by chkWindowsRight, cmbRightInput and the
        /// stored WindowsRight and DoorsRight flags.
        /// </summary>
        private void UpdateControlsRight()
        {
            Gardavik.NuoGui.Wizards.Library.WindowInputType type = (Gardavik.NuoGui.Wizards.Library.WindowInputType)this.cmbRightInput.Value;
            bool isVisible = this.chkWindowsRight.Checked;
            this.cmbRightInput.Visible = isVisible;

            this.uneRightPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblRightPercentage.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneRightWidth.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            this.lblRightX.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);
            this.lblRightX.Text = (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements) ? "x" : ":";

            this.uneRightHeight.Visible = isVisible && (type != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            this.lblRightM2.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            this.uneRightPerMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);
            this.lblRightMeter.Visible = isVisible && (type == Gardavik.NuoGui.Wizards.Library.WindowInputType.Measurements);

            // doors
            isVisible = !UtilityObject.WindowsRightPresent || (UtilityObject.WindowsRightInputType != Gardavik.NuoGui.Wizards.Library.WindowInputType.Percentage);

            this.chkDoorsRight.Visible = isVisible;
            isVisible &= UtilityObject.DoorsRightPresent;
            this.uneDoorsRightWidth.Visible = isVisible;
            this.lblDoorsRightBy.Visible = isVisible;
            this.uneDoorsRightHeight.Visible = isVisible;
            this.lblDoorsRightUnit.Visible = isVisible;
        }

        /// <summary>
        /// Constant true for this page, whatever the data holds.
        /// </summary>
        public override bool ShowPreview
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Flushes the editors into the data, then clears WindowValuesVisible, reversing the true
        /// that LoadData sets.
        /// </summary>
        public override void SaveData(bool previous)
        {
            // LoadData clears PreventPropertiesSet at its end, so by now this write normally goes
            // through.
            SetUtilityProperties();
            UtilityObject.WindowValuesVisible = false;
        }

        /// <summary>
        /// Fills every control from the data, then refreshes visibility and FormOk.
        /// </summary>
        public override void LoadData()
        {
            Gardavik.NuoGui.Wizards.Library.UtilityData wizData = this.UtilityObject;
            // Each assignment below raises ValueChanged or CheckedChanged into
            // ControlValueChanged. With this flag set, those calls return at once, so the data is
            // not overwritten from controls that still hold old values.
            this.PreventPropertiesSet = true;

            this.chkWindowsFront.Checked = wizData.WindowsFrontPresent;
            // The input type is assigned before sizes and percentages. Each numeric editor is then
            // filled from its stored double; the percentage and per-meter editors hold ints, see
            // the cast in SetUtilityProperties.
            this.cmbFrontInput.Value = wizData.WindowsFrontInputType;
            this.uneFrontHeight.Value = wizData.WindowsFrontHeight;
            this.uneFrontWidth.Value = wizData.WindowsFrontWidth;
            this.uneFrontPercentage.Value = wizData.WindowsFrontPercentage;
            this.uneFrontPerMeter.Value = wizData.WindowsFrontPerMeter;
            this.chkDoorsFront.Checked = wizData.DoorsFrontPresent;
            this.uneDoorsFrontWidth.Value = wizData.DoorsFrontWidth;
            this.uneDoorsFrontHeight.Value = wizData.DoorsFrontHeight;

            this.chkWindowsLeft.Checked = wizData.WindowsLeftPresent;
            this.cmbLeftInput.Value = wizData.WindowsLeftInputType;
            this.uneLeftHeight.Value = wizData.WindowsLeftHeight;
            this.uneLeftWidth.Value = wizData.WindowsLeftWidth;
            this.uneLeftPercentage.Value = wizData.WindowsLeftPercentage;
            this.uneLeftPerMeter.Value = wizData.WindowsLeftPerMeter;
            this.chkDoorsLeft.Checked = wizData.DoorsLeftPresent;
            this.uneDoorsLeftWidth.Value = wizData.DoorsLeftWidth;
            this.uneDoorsLeftHeight.Value = wizData.DoorsLeftHeight;

            this.chkWindowsRear.Checked = wizData.WindowsRearPresent;
            this.cmbRearInput.Value = wizData.WindowsRearInputType;
            this.uneRearHeight.Value = wizData.WindowsRearHeight;
            this.uneRearWidth.Value = wizData.WindowsRearWidth;
            this.uneRearPercentage.Value = wizData.WindowsRearPercentage;
            this.uneRearPerMeter.Value = wizData.WindowsRearPerMeter;
            this.chkDoorsRear.Checked = wizData.DoorsRearPresent;
            this.uneDoorsRearWidth.Value = wizData.DoorsRearWidth;
            this.uneDoorsRearHeight.Value = wizData.DoorsRearHeight;

            this.chkWindowsRight.Checked = wizData.WindowsRightPresent;
            this.cmbRightInput.Value = wizData.WindowsRightInputType;
            this.uneRightHeight.Value = wizData.WindowsRightHeight;
            this.uneRightWidth.Value = wizData.WindowsRightWidth;
            this.uneRightPercentage.Value = wizData.WindowsRightPercentage;
            this.uneRightPerMeter.Value = wizData.WindowsRightPerMeter;
            this.chkDoorsRight.Checked = wizData.DoorsRightPresent;
            this.uneDoorsRightWidth.Value = wizData.DoorsRightWidth;
            this.uneDoorsRightHeight.Value = wizData.DoorsRightHeight;

            // Cleared before the refresh calls, so that later user edits write through again.
            this.PreventPropertiesSet = false;
            // Set here and cleared by SaveData, so the flag marks the span between loading and
            // saving this page.
            UtilityObject.WindowValuesVisible = true;

            // UpdateControls reads stored flags such as DoorsFrontPresent, which the data already
            // holds, so no SetUtilityProperties call is needed first.
            this.UpdateControls();

            // UpdateFormOk reads the window flags from the data just loaded, so it agrees with the
            // controls without a write-back.
            this.UpdateFormOk();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup happens only when called through Dispose(). The container is
            // disposed if one exists, and base.Dispose then releases the control and its child
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep4WindowsDoors));
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.tableLayoutPanelParent = new System.Windows.Forms.TableLayoutPanel();
            this.cmbLeftInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRearInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbRightInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbFrontInput = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.uneDoorsRightHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDoorsRightUnit = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFrontPercentage = new System.Windows.Forms.Label();
            this.uneFrontPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblFrontX = new System.Windows.Forms.Label();
            this.uneFrontHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblFrontM2 = new System.Windows.Forms.Label();
            this.uneFrontWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneFrontPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblFrontMeter = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblLeftPercentage = new System.Windows.Forms.Label();
            this.uneLeftPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneLeftWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblLeftX = new System.Windows.Forms.Label();
            this.uneLeftHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblLeftM2 = new System.Windows.Forms.Label();
            this.uneLeftPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblLeftMeter = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRearPercentage = new System.Windows.Forms.Label();
            this.uneRearPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneRearWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblRearX = new System.Windows.Forms.Label();
            this.uneRearHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblRearM2 = new System.Windows.Forms.Label();
            this.uneRearPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblRearMeter = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblRightPercentage = new System.Windows.Forms.Label();
            this.lblRightX = new System.Windows.Forms.Label();
            this.uneRightHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneRightWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblRightM2 = new System.Windows.Forms.Label();
            this.uneRightPercentage = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneRightPerMeter = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblRightMeter = new System.Windows.Forms.Label();
            this.lblDoorsRightBy = new System.Windows.Forms.Label();
            this.uneDoorsRightWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.chkWindowsFront = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkWindowsLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkWindowsRear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkWindowsRight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblFrontSide = new System.Windows.Forms.Label();
            this.lblLeftSide = new System.Windows.Forms.Label();
            this.lblRearSide = new System.Windows.Forms.Label();
            this.lblRightSide = new System.Windows.Forms.Label();
            this.chkDoorsFront = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkDoorsLeft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkDoorsRear = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.chkDoorsRight = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uneDoorsRearWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDoorsLeftHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDoorsLeftWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDoorsRearHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDoorsFrontWidth = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneDoorsFrontHeight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblDoorsRearBy = new System.Windows.Forms.Label();
            this.lblDoorsLeftBy = new System.Windows.Forms.Label();
            this.lblDoorsFrontBy = new System.Windows.Forms.Label();
            this.lblDoorsRearUnit = new System.Windows.Forms.Label();
            this.lblDoorsLeftUnit = new System.Windows.Forms.Label();
            this.lblDoorsFrontUnit = new System.Windows.Forms.Label();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tableLayoutPanelParent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLeftInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRearInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRightInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrontInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightHeight)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontPerMeter)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftPerMeter)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearPerMeter)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightPercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightPerMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsRear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsFront)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsRear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontHeight)).BeginInit();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tableLayoutPanelParent
            // 
            resources.ApplyResources(this.tableLayoutPanelParent, "tableLayoutPanelParent");
            this.tableLayoutPanelParent.Controls.Add(this.cmbLeftInput, 1, 6);
            this.tableLayoutPanelParent.Controls.Add(this.cmbRearInput, 1, 10);
            this.tableLayoutPanelParent.Controls.Add(this.cmbRightInput, 1, 14);
            this.tableLayoutPanelParent.Controls.Add(this.cmbFrontInput, 1, 2);
            this.tableLayoutPanelParent.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRightHeight, 3, 16);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRightUnit, 4, 16);
            this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel3, 1, 7);
            this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel4, 1, 11);
            this.tableLayoutPanelParent.Controls.Add(this.tableLayoutPanel1, 1, 15);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRightBy, 2, 16);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRightWidth, 1, 16);
            this.tableLayoutPanelParent.Controls.Add(this.chkWindowsFront, 0, 2);
            this.tableLayoutPanelParent.Controls.Add(this.chkWindowsLeft, 0, 6);
            this.tableLayoutPanelParent.Controls.Add(this.chkWindowsRear, 0, 10);
            this.tableLayoutPanelParent.Controls.Add(this.chkWindowsRight, 0, 14);
            this.tableLayoutPanelParent.Controls.Add(this.lblFrontSide, 0, 1);
            this.tableLayoutPanelParent.Controls.Add(this.lblLeftSide, 0, 5);
            this.tableLayoutPanelParent.Controls.Add(this.lblRearSide, 0, 9);
            this.tableLayoutPanelParent.Controls.Add(this.lblRightSide, 0, 13);
            this.tableLayoutPanelParent.Controls.Add(this.chkDoorsFront, 0, 4);
            this.tableLayoutPanelParent.Controls.Add(this.chkDoorsLeft, 0, 8);
            this.tableLayoutPanelParent.Controls.Add(this.chkDoorsRear, 0, 12);
            this.tableLayoutPanelParent.Controls.Add(this.chkDoorsRight, 0, 16);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRearWidth, 1, 12);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsLeftHeight, 3, 8);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsLeftWidth, 1, 8);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsRearHeight, 3, 12);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsFrontWidth, 1, 4);
            this.tableLayoutPanelParent.Controls.Add(this.uneDoorsFrontHeight, 3, 4);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRearBy, 2, 12);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsLeftBy, 2, 8);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsFrontBy, 2, 4);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsRearUnit, 4, 12);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsLeftUnit, 4, 8);
            this.tableLayoutPanelParent.Controls.Add(this.lblDoorsFrontUnit, 4, 4);
            this.tableLayoutPanelParent.Name = "tableLayoutPanelParent";
            // 
            // cmbLeftInput
            // 
            this.tableLayoutPanelParent.SetColumnSpan(this.cmbLeftInput, 4);
            this.cmbLeftInput.DropDownListWidth = -1;
            this.cmbLeftInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbLeftInput, resources.GetString("cmbLeftInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbLeftInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbLeftInput.HelpNavigator"))));
            valueListItem2.DataValue = "Percentage";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem11.DataValue = "Percentage + Ratio";
            resources.ApplyResources(valueListItem11, "valueListItem11");
            valueListItem11.ForceApplyResources = "";
            valueListItem3.DataValue = "Measurements";
            this.cmbLeftInput.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem2,
            valueListItem11,
            valueListItem3});
            resources.ApplyResources(this.cmbLeftInput, "cmbLeftInput");
            this.cmbLeftInput.Name = "cmbLeftInput";
            this.helpProvider1.SetShowHelp(this.cmbLeftInput, ((bool)(resources.GetObject("cmbLeftInput.ShowHelp"))));
            this.cmbLeftInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // cmbRearInput
            // 
            this.tableLayoutPanelParent.SetColumnSpan(this.cmbRearInput, 4);
            this.cmbRearInput.DropDownListWidth = -1;
            this.cmbRearInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRearInput, resources.GetString("cmbRearInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRearInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRearInput.HelpNavigator"))));
            resources.ApplyResources(this.cmbRearInput, "cmbRearInput");
            this.cmbRearInput.Name = "cmbRearInput";
            this.helpProvider1.SetShowHelp(this.cmbRearInput, ((bool)(resources.GetObject("cmbRearInput.ShowHelp"))));
            this.cmbRearInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // cmbRightInput
            // 
            this.tableLayoutPanelParent.SetColumnSpan(this.cmbRightInput, 4);
            this.cmbRightInput.DropDownListWidth = -1;
            this.cmbRightInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbRightInput, resources.GetString("cmbRightInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbRightInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbRightInput.HelpNavigator"))));
            resources.ApplyResources(this.cmbRightInput, "cmbRightInput");
            this.cmbRightInput.Name = "cmbRightInput";
            this.helpProvider1.SetShowHelp(this.cmbRightInput, ((bool)(resources.GetObject("cmbRightInput.ShowHelp"))));
            this.cmbRightInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // cmbFrontInput
            // 
            this.tableLayoutPanelParent.SetColumnSpan(this.cmbFrontInput, 4);
            this.cmbFrontInput.DropDownListWidth = -1;
            this.cmbFrontInput.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.helpProvider1.SetHelpKeyword(this.cmbFrontInput, resources.GetString("cmbFrontInput.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.cmbFrontInput, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbFrontInput.HelpNavigator"))));
            resources.ApplyResources(this.cmbFrontInput, "cmbFrontInput");
            this.cmbFrontInput.Name = "cmbFrontInput";
            this.helpProvider1.SetShowHelp(this.cmbFrontInput, ((bool)(resources.GetObject("cmbFrontInput.ShowHelp"))));
            this.cmbFrontInput.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.tableLayoutPanelParent.SetColumnSpan(this.label1, 5);
            this.label1.Name = "label1";
            // 
            // uneDoorsRightHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsRightHeight, resources.GetString("uneDoorsRightHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsRightHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRightHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsRightHeight, "uneDoorsRightHeight");
            this.uneDoorsRightHeight.MaskInput = "nn.nn";
            this.uneDoorsRightHeight.MinValue = 0;
            this.uneDoorsRightHeight.Name = "uneDoorsRightHeight";
            this.uneDoorsRightHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsRightHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsRightHeight, ((bool)(resources.GetObject("uneDoorsRightHeight.ShowHelp"))));
            this.uneDoorsRightHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsRightHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblDoorsRightUnit
            // 
            resources.ApplyResources(this.lblDoorsRightUnit, "lblDoorsRightUnit");
            this.lblDoorsRightUnit.Name = "lblDoorsRightUnit";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel2, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblFrontPercentage, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.uneFrontPercentage, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblFrontX, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.uneFrontHeight, 4, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblFrontM2, 5, 0);
            this.tableLayoutPanel2.Controls.Add(this.uneFrontWidth, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.uneFrontPerMeter, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblFrontMeter, 7, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lblFrontPercentage
            // 
            resources.ApplyResources(this.lblFrontPercentage, "lblFrontPercentage");
            this.lblFrontPercentage.Name = "lblFrontPercentage";
            // 
            // uneFrontPercentage
            // 
            this.helpProvider1.SetHelpKeyword(this.uneFrontPercentage, resources.GetString("uneFrontPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFrontPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontPercentage.HelpNavigator"))));
            resources.ApplyResources(this.uneFrontPercentage, "uneFrontPercentage");
            this.uneFrontPercentage.MaskInput = "nnn";
            this.uneFrontPercentage.MaxValue = 100;
            this.uneFrontPercentage.MinValue = 0;
            this.uneFrontPercentage.Name = "uneFrontPercentage";
            this.uneFrontPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrontPercentage, ((bool)(resources.GetObject("uneFrontPercentage.ShowHelp"))));
            this.uneFrontPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrontPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblFrontX
            // 
            resources.ApplyResources(this.lblFrontX, "lblFrontX");
            this.lblFrontX.Name = "lblFrontX";
            // 
            // uneFrontHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneFrontHeight, resources.GetString("uneFrontHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFrontHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneFrontHeight, "uneFrontHeight");
            this.uneFrontHeight.MaskInput = "nn.nn";
            this.uneFrontHeight.MinValue = 0;
            this.uneFrontHeight.Name = "uneFrontHeight";
            this.uneFrontHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrontHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrontHeight, ((bool)(resources.GetObject("uneFrontHeight.ShowHelp"))));
            this.uneFrontHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrontHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblFrontM2
            // 
            resources.ApplyResources(this.lblFrontM2, "lblFrontM2");
            this.lblFrontM2.Name = "lblFrontM2";
            // 
            // uneFrontWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneFrontWidth, resources.GetString("uneFrontWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFrontWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneFrontWidth, "uneFrontWidth");
            this.uneFrontWidth.MaskInput = "nn.nn";
            this.uneFrontWidth.MinValue = 0;
            this.uneFrontWidth.Name = "uneFrontWidth";
            this.uneFrontWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneFrontWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrontWidth, ((bool)(resources.GetObject("uneFrontWidth.ShowHelp"))));
            this.uneFrontWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrontWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneFrontPerMeter
            // 
            this.helpProvider1.SetHelpKeyword(this.uneFrontPerMeter, resources.GetString("uneFrontPerMeter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneFrontPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneFrontPerMeter.HelpNavigator"))));
            resources.ApplyResources(this.uneFrontPerMeter, "uneFrontPerMeter");
            this.uneFrontPerMeter.MaskInput = "nn";
            this.uneFrontPerMeter.MinValue = 0;
            this.uneFrontPerMeter.Name = "uneFrontPerMeter";
            this.uneFrontPerMeter.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneFrontPerMeter, ((bool)(resources.GetObject("uneFrontPerMeter.ShowHelp"))));
            this.uneFrontPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneFrontPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblFrontMeter
            // 
            resources.ApplyResources(this.lblFrontMeter, "lblFrontMeter");
            this.lblFrontMeter.Name = "lblFrontMeter";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel3, 4);
            this.tableLayoutPanel3.Controls.Add(this.lblLeftPercentage, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.uneLeftPercentage, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.uneLeftWidth, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblLeftX, 3, 0);
            this.tableLayoutPanel3.Controls.Add(this.uneLeftHeight, 4, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblLeftM2, 5, 0);
            this.tableLayoutPanel3.Controls.Add(this.uneLeftPerMeter, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblLeftMeter, 7, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // lblLeftPercentage
            // 
            resources.ApplyResources(this.lblLeftPercentage, "lblLeftPercentage");
            this.lblLeftPercentage.Name = "lblLeftPercentage";
            // 
            // uneLeftPercentage
            // 
            this.helpProvider1.SetHelpKeyword(this.uneLeftPercentage, resources.GetString("uneLeftPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneLeftPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftPercentage.HelpNavigator"))));
            resources.ApplyResources(this.uneLeftPercentage, "uneLeftPercentage");
            this.uneLeftPercentage.MaskInput = "nnn";
            this.uneLeftPercentage.MaxValue = 100;
            this.uneLeftPercentage.MinValue = 0;
            this.uneLeftPercentage.Name = "uneLeftPercentage";
            this.uneLeftPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneLeftPercentage, ((bool)(resources.GetObject("uneLeftPercentage.ShowHelp"))));
            this.uneLeftPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneLeftPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneLeftWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneLeftWidth, resources.GetString("uneLeftWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneLeftWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneLeftWidth, "uneLeftWidth");
            this.uneLeftWidth.MaskInput = "nn.nn";
            this.uneLeftWidth.MinValue = 0;
            this.uneLeftWidth.Name = "uneLeftWidth";
            this.uneLeftWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneLeftWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneLeftWidth, ((bool)(resources.GetObject("uneLeftWidth.ShowHelp"))));
            this.uneLeftWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneLeftWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblLeftX
            // 
            resources.ApplyResources(this.lblLeftX, "lblLeftX");
            this.lblLeftX.Name = "lblLeftX";
            // 
            // uneLeftHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneLeftHeight, resources.GetString("uneLeftHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneLeftHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneLeftHeight, "uneLeftHeight");
            this.uneLeftHeight.MaskInput = "nn.nn";
            this.uneLeftHeight.MinValue = 0;
            this.uneLeftHeight.Name = "uneLeftHeight";
            this.uneLeftHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneLeftHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneLeftHeight, ((bool)(resources.GetObject("uneLeftHeight.ShowHelp"))));
            this.uneLeftHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneLeftHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblLeftM2
            // 
            resources.ApplyResources(this.lblLeftM2, "lblLeftM2");
            this.lblLeftM2.Name = "lblLeftM2";
            // 
            // uneLeftPerMeter
            // 
            this.helpProvider1.SetHelpKeyword(this.uneLeftPerMeter, resources.GetString("uneLeftPerMeter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneLeftPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneLeftPerMeter.HelpNavigator"))));
            resources.ApplyResources(this.uneLeftPerMeter, "uneLeftPerMeter");
            this.uneLeftPerMeter.MaskInput = "nn";
            this.uneLeftPerMeter.MinValue = 0;
            this.uneLeftPerMeter.Name = "uneLeftPerMeter";
            this.uneLeftPerMeter.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneLeftPerMeter, ((bool)(resources.GetObject("uneLeftPerMeter.ShowHelp"))));
            this.uneLeftPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneLeftPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblLeftMeter
            // 
            resources.ApplyResources(this.lblLeftMeter, "lblLeftMeter");
            this.lblLeftMeter.Name = "lblLeftMeter";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel4, 4);
            this.tableLayoutPanel4.Controls.Add(this.lblRearPercentage, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.uneRearPercentage, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.uneRearWidth, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblRearX, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.uneRearHeight, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblRearM2, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.uneRearPerMeter, 6, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblRearMeter, 7, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // lblRearPercentage
            // 
            resources.ApplyResources(this.lblRearPercentage, "lblRearPercentage");
            this.lblRearPercentage.Name = "lblRearPercentage";
            // 
            // uneRearPercentage
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRearPercentage, resources.GetString("uneRearPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRearPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearPercentage.HelpNavigator"))));
            resources.ApplyResources(this.uneRearPercentage, "uneRearPercentage");
            this.uneRearPercentage.MaskInput = "nnn";
            this.uneRearPercentage.MaxValue = 100;
            this.uneRearPercentage.MinValue = 0;
            this.uneRearPercentage.Name = "uneRearPercentage";
            this.uneRearPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRearPercentage, ((bool)(resources.GetObject("uneRearPercentage.ShowHelp"))));
            this.uneRearPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRearPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneRearWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRearWidth, resources.GetString("uneRearWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRearWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneRearWidth, "uneRearWidth");
            this.uneRearWidth.MaskInput = "nn.nn";
            this.uneRearWidth.MinValue = 0;
            this.uneRearWidth.Name = "uneRearWidth";
            this.uneRearWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRearWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRearWidth, ((bool)(resources.GetObject("uneRearWidth.ShowHelp"))));
            this.uneRearWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRearWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblRearX
            // 
            resources.ApplyResources(this.lblRearX, "lblRearX");
            this.lblRearX.Name = "lblRearX";
            // 
            // uneRearHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRearHeight, resources.GetString("uneRearHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRearHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneRearHeight, "uneRearHeight");
            this.uneRearHeight.MaskInput = "nn.nn";
            this.uneRearHeight.MinValue = 0;
            this.uneRearHeight.Name = "uneRearHeight";
            this.uneRearHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRearHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRearHeight, ((bool)(resources.GetObject("uneRearHeight.ShowHelp"))));
            this.uneRearHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRearHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblRearM2
            // 
            resources.ApplyResources(this.lblRearM2, "lblRearM2");
            this.lblRearM2.Name = "lblRearM2";
            // 
            // uneRearPerMeter
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRearPerMeter, resources.GetString("uneRearPerMeter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRearPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRearPerMeter.HelpNavigator"))));
            resources.ApplyResources(this.uneRearPerMeter, "uneRearPerMeter");
            this.uneRearPerMeter.MaskInput = "nn";
            this.uneRearPerMeter.MinValue = 0;
            this.uneRearPerMeter.Name = "uneRearPerMeter";
            this.uneRearPerMeter.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRearPerMeter, ((bool)(resources.GetObject("uneRearPerMeter.ShowHelp"))));
            this.uneRearPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRearPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblRearMeter
            // 
            resources.ApplyResources(this.lblRearMeter, "lblRearMeter");
            this.lblRearMeter.Name = "lblRearMeter";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanelParent.SetColumnSpan(this.tableLayoutPanel1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblRightPercentage, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRightX, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.uneRightHeight, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.uneRightWidth, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRightM2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.uneRightPercentage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.uneRightPerMeter, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblRightMeter, 7, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblRightPercentage
            // 
            resources.ApplyResources(this.lblRightPercentage, "lblRightPercentage");
            this.lblRightPercentage.Name = "lblRightPercentage";
            // 
            // lblRightX
            // 
            resources.ApplyResources(this.lblRightX, "lblRightX");
            this.lblRightX.Name = "lblRightX";
            // 
            // uneRightHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRightHeight, resources.GetString("uneRightHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRightHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneRightHeight, "uneRightHeight");
            this.uneRightHeight.MaskInput = "nn.nn";
            this.uneRightHeight.MinValue = 0;
            this.uneRightHeight.Name = "uneRightHeight";
            this.uneRightHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRightHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRightHeight, ((bool)(resources.GetObject("uneRightHeight.ShowHelp"))));
            this.uneRightHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRightHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneRightWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRightWidth, resources.GetString("uneRightWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRightWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneRightWidth, "uneRightWidth");
            this.uneRightWidth.MaskInput = "nn.nn";
            this.uneRightWidth.MinValue = 0;
            this.uneRightWidth.Name = "uneRightWidth";
            this.uneRightWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneRightWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRightWidth, ((bool)(resources.GetObject("uneRightWidth.ShowHelp"))));
            this.uneRightWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRightWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblRightM2
            // 
            resources.ApplyResources(this.lblRightM2, "lblRightM2");
            this.lblRightM2.Name = "lblRightM2";
            // 
            // uneRightPercentage
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRightPercentage, resources.GetString("uneRightPercentage.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRightPercentage, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightPercentage.HelpNavigator"))));
            resources.ApplyResources(this.uneRightPercentage, "uneRightPercentage");
            this.uneRightPercentage.MaskInput = "nnn";
            this.uneRightPercentage.MaxValue = 100;
            this.uneRightPercentage.MinValue = 0;
            this.uneRightPercentage.Name = "uneRightPercentage";
            this.uneRightPercentage.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRightPercentage, ((bool)(resources.GetObject("uneRightPercentage.ShowHelp"))));
            this.uneRightPercentage.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRightPercentage.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneRightPerMeter
            // 
            this.helpProvider1.SetHelpKeyword(this.uneRightPerMeter, resources.GetString("uneRightPerMeter.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneRightPerMeter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneRightPerMeter.HelpNavigator"))));
            resources.ApplyResources(this.uneRightPerMeter, "uneRightPerMeter");
            this.uneRightPerMeter.MaskInput = "nn";
            this.uneRightPerMeter.MinValue = 0;
            this.uneRightPerMeter.Name = "uneRightPerMeter";
            this.uneRightPerMeter.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneRightPerMeter, ((bool)(resources.GetObject("uneRightPerMeter.ShowHelp"))));
            this.uneRightPerMeter.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneRightPerMeter.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblRightMeter
            // 
            resources.ApplyResources(this.lblRightMeter, "lblRightMeter");
            this.lblRightMeter.Name = "lblRightMeter";
            // 
            // lblDoorsRightBy
            // 
            resources.ApplyResources(this.lblDoorsRightBy, "lblDoorsRightBy");
            this.lblDoorsRightBy.Name = "lblDoorsRightBy";
            // 
            // uneDoorsRightWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsRightWidth, resources.GetString("uneDoorsRightWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsRightWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRightWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsRightWidth, "uneDoorsRightWidth");
            this.uneDoorsRightWidth.MaskInput = "nn.nn";
            this.uneDoorsRightWidth.MinValue = 0;
            this.uneDoorsRightWidth.Name = "uneDoorsRightWidth";
            this.uneDoorsRightWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsRightWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsRightWidth, ((bool)(resources.GetObject("uneDoorsRightWidth.ShowHelp"))));
            this.uneDoorsRightWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsRightWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // chkWindowsFront
            // 
            this.helpProvider1.SetHelpKeyword(this.chkWindowsFront, resources.GetString("chkWindowsFront.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkWindowsFront, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsFront.HelpNavigator"))));
            resources.ApplyResources(this.chkWindowsFront, "chkWindowsFront");
            this.chkWindowsFront.Name = "chkWindowsFront";
            this.helpProvider1.SetShowHelp(this.chkWindowsFront, ((bool)(resources.GetObject("chkWindowsFront.ShowHelp"))));
            this.chkWindowsFront.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // chkWindowsLeft
            // 
            this.helpProvider1.SetHelpKeyword(this.chkWindowsLeft, resources.GetString("chkWindowsLeft.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkWindowsLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsLeft.HelpNavigator"))));
            resources.ApplyResources(this.chkWindowsLeft, "chkWindowsLeft");
            this.chkWindowsLeft.Name = "chkWindowsLeft";
            this.helpProvider1.SetShowHelp(this.chkWindowsLeft, ((bool)(resources.GetObject("chkWindowsLeft.ShowHelp"))));
            this.chkWindowsLeft.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // chkWindowsRear
            // 
            this.helpProvider1.SetHelpKeyword(this.chkWindowsRear, resources.GetString("chkWindowsRear.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkWindowsRear, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsRear.HelpNavigator"))));
            resources.ApplyResources(this.chkWindowsRear, "chkWindowsRear");
            this.chkWindowsRear.Name = "chkWindowsRear";
            this.helpProvider1.SetShowHelp(this.chkWindowsRear, ((bool)(resources.GetObject("chkWindowsRear.ShowHelp"))));
            this.chkWindowsRear.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // chkWindowsRight
            // 
            this.helpProvider1.SetHelpKeyword(this.chkWindowsRight, resources.GetString("chkWindowsRight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkWindowsRight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkWindowsRight.HelpNavigator"))));
            resources.ApplyResources(this.chkWindowsRight, "chkWindowsRight");
            this.chkWindowsRight.Name = "chkWindowsRight";
            this.helpProvider1.SetShowHelp(this.chkWindowsRight, ((bool)(resources.GetObject("chkWindowsRight.ShowHelp"))));
            this.chkWindowsRight.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblFrontSide
            // 
            resources.ApplyResources(this.lblFrontSide, "lblFrontSide");
            this.tableLayoutPanelParent.SetColumnSpan(this.lblFrontSide, 5);
            this.lblFrontSide.Name = "lblFrontSide";
            // 
            // lblLeftSide
            // 
            resources.ApplyResources(this.lblLeftSide, "lblLeftSide");
            this.tableLayoutPanelParent.SetColumnSpan(this.lblLeftSide, 5);
            this.lblLeftSide.Name = "lblLeftSide";
            // 
            // lblRearSide
            // 
            resources.ApplyResources(this.lblRearSide, "lblRearSide");
            this.tableLayoutPanelParent.SetColumnSpan(this.lblRearSide, 5);
            this.lblRearSide.Name = "lblRearSide";
            // 
            // lblRightSide
            // 
            resources.ApplyResources(this.lblRightSide, "lblRightSide");
            this.tableLayoutPanelParent.SetColumnSpan(this.lblRightSide, 5);
            this.lblRightSide.Name = "lblRightSide";
            // 
            // chkDoorsFront
            // 
            this.helpProvider1.SetHelpKeyword(this.chkDoorsFront, resources.GetString("chkDoorsFront.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkDoorsFront, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsFront.HelpNavigator"))));
            resources.ApplyResources(this.chkDoorsFront, "chkDoorsFront");
            this.chkDoorsFront.Name = "chkDoorsFront";
            this.helpProvider1.SetShowHelp(this.chkDoorsFront, ((bool)(resources.GetObject("chkDoorsFront.ShowHelp"))));
            this.chkDoorsFront.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // chkDoorsLeft
            // 
            this.helpProvider1.SetHelpKeyword(this.chkDoorsLeft, resources.GetString("chkDoorsLeft.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkDoorsLeft, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsLeft.HelpNavigator"))));
            resources.ApplyResources(this.chkDoorsLeft, "chkDoorsLeft");
            this.chkDoorsLeft.Name = "chkDoorsLeft";
            this.helpProvider1.SetShowHelp(this.chkDoorsLeft, ((bool)(resources.GetObject("chkDoorsLeft.ShowHelp"))));
            this.chkDoorsLeft.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // chkDoorsRear
            // 
            this.helpProvider1.SetHelpKeyword(this.chkDoorsRear, resources.GetString("chkDoorsRear.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkDoorsRear, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsRear.HelpNavigator"))));
            resources.ApplyResources(this.chkDoorsRear, "chkDoorsRear");
            this.chkDoorsRear.Name = "chkDoorsRear";
            this.helpProvider1.SetShowHelp(this.chkDoorsRear, ((bool)(resources.GetObject("chkDoorsRear.ShowHelp"))));
            this.chkDoorsRear.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // chkDoorsRight
            // 
            this.helpProvider1.SetHelpKeyword(this.chkDoorsRight, resources.GetString("chkDoorsRight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkDoorsRight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDoorsRight.HelpNavigator"))));
            resources.ApplyResources(this.chkDoorsRight, "chkDoorsRight");
            this.chkDoorsRight.Name = "chkDoorsRight";
            this.helpProvider1.SetShowHelp(this.chkDoorsRight, ((bool)(resources.GetObject("chkDoorsRight.ShowHelp"))));
            this.chkDoorsRight.CheckedChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneDoorsRearWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsRearWidth, resources.GetString("uneDoorsRearWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsRearWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRearWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsRearWidth, "uneDoorsRearWidth");
            this.uneDoorsRearWidth.MaskInput = "nn.nn";
            this.uneDoorsRearWidth.MinValue = 0;
            this.uneDoorsRearWidth.Name = "uneDoorsRearWidth";
            this.uneDoorsRearWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsRearWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsRearWidth, ((bool)(resources.GetObject("uneDoorsRearWidth.ShowHelp"))));
            this.uneDoorsRearWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsRearWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneDoorsLeftHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsLeftHeight, resources.GetString("uneDoorsLeftHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsLeftHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsLeftHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsLeftHeight, "uneDoorsLeftHeight");
            this.uneDoorsLeftHeight.MaskInput = "nn.nn";
            this.uneDoorsLeftHeight.MinValue = 0;
            this.uneDoorsLeftHeight.Name = "uneDoorsLeftHeight";
            this.uneDoorsLeftHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsLeftHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsLeftHeight, ((bool)(resources.GetObject("uneDoorsLeftHeight.ShowHelp"))));
            this.uneDoorsLeftHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsLeftHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneDoorsLeftWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsLeftWidth, resources.GetString("uneDoorsLeftWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsLeftWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsLeftWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsLeftWidth, "uneDoorsLeftWidth");
            this.uneDoorsLeftWidth.MaskInput = "nn.nn";
            this.uneDoorsLeftWidth.MinValue = 0;
            this.uneDoorsLeftWidth.Name = "uneDoorsLeftWidth";
            this.uneDoorsLeftWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsLeftWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsLeftWidth, ((bool)(resources.GetObject("uneDoorsLeftWidth.ShowHelp"))));
            this.uneDoorsLeftWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsLeftWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneDoorsRearHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsRearHeight, resources.GetString("uneDoorsRearHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsRearHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsRearHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsRearHeight, "uneDoorsRearHeight");
            this.uneDoorsRearHeight.MaskInput = "nn.nn";
            this.uneDoorsRearHeight.MinValue = 0;
            this.uneDoorsRearHeight.Name = "uneDoorsRearHeight";
            this.uneDoorsRearHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsRearHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsRearHeight, ((bool)(resources.GetObject("uneDoorsRearHeight.ShowHelp"))));
            this.uneDoorsRearHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsRearHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneDoorsFrontWidth
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsFrontWidth, resources.GetString("uneDoorsFrontWidth.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsFrontWidth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsFrontWidth.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsFrontWidth, "uneDoorsFrontWidth");
            this.uneDoorsFrontWidth.MaskInput = "nn.nn";
            this.uneDoorsFrontWidth.MinValue = 0;
            this.uneDoorsFrontWidth.Name = "uneDoorsFrontWidth";
            this.uneDoorsFrontWidth.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsFrontWidth.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsFrontWidth, ((bool)(resources.GetObject("uneDoorsFrontWidth.ShowHelp"))));
            this.uneDoorsFrontWidth.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsFrontWidth.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // uneDoorsFrontHeight
            // 
            this.helpProvider1.SetHelpKeyword(this.uneDoorsFrontHeight, resources.GetString("uneDoorsFrontHeight.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.uneDoorsFrontHeight, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("uneDoorsFrontHeight.HelpNavigator"))));
            resources.ApplyResources(this.uneDoorsFrontHeight, "uneDoorsFrontHeight");
            this.uneDoorsFrontHeight.MaskInput = "nn.nn";
            this.uneDoorsFrontHeight.MinValue = 0;
            this.uneDoorsFrontHeight.Name = "uneDoorsFrontHeight";
            this.uneDoorsFrontHeight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneDoorsFrontHeight.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.uneDoorsFrontHeight, ((bool)(resources.GetObject("uneDoorsFrontHeight.ShowHelp"))));
            this.uneDoorsFrontHeight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.uneDoorsFrontHeight.ValueChanged += new System.EventHandler(this.ControlValueChanged);
            // 
            // lblDoorsRearBy
            // 
            resources.ApplyResources(this.lblDoorsRearBy, "lblDoorsRearBy");
            this.lblDoorsRearBy.Name = "lblDoorsRearBy";
            // 
            // lblDoorsLeftBy
            // 
            resources.ApplyResources(this.lblDoorsLeftBy, "lblDoorsLeftBy");
            this.lblDoorsLeftBy.Name = "lblDoorsLeftBy";
            // 
            // lblDoorsFrontBy
            // 
            resources.ApplyResources(this.lblDoorsFrontBy, "lblDoorsFrontBy");
            this.lblDoorsFrontBy.Name = "lblDoorsFrontBy";
            // 
            // lblDoorsRearUnit
            // 
            resources.ApplyResources(this.lblDoorsRearUnit, "lblDoorsRearUnit");
            this.lblDoorsRearUnit.Name = "lblDoorsRearUnit";
            // 
            // lblDoorsLeftUnit
            // 
            resources.ApplyResources(this.lblDoorsLeftUnit, "lblDoorsLeftUnit");
            this.lblDoorsLeftUnit.Name = "lblDoorsLeftUnit";
            // 
            // lblDoorsFrontUnit
            // 
            resources.ApplyResources(this.lblDoorsFrontUnit, "lblDoorsFrontUnit");
            this.lblDoorsFrontUnit.Name = "lblDoorsFrontUnit";
            // 
            // UctrlWizardStep4WindowsDoors
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelParent);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "UctrlWizardStep4WindowsDoors";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tableLayoutPanelParent.ResumeLayout(false);
            this.tableLayoutPanelParent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLeftInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRearInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbRightInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrontInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightHeight)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneFrontPerMeter)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneLeftPerMeter)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRearPerMeter)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightPercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneRightPerMeter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRightWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsRear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsFront)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsRear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDoorsRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsLeftWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsRearHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneDoorsFrontHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Designer container; Dispose releases it only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Outer grid. Each facade takes four rows: heading (rows 1, 5, 9, 13), windows checkbox
        /// plus combo (2, 6, 10, 14), editor panel (3, 7, 11, 15), and door checkbox with sizes (4,
        /// 8, 12, 16).
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelParent;
        /// <summary>
        /// The input-type combos for the four facades; each Value is cast to WindowInputType by
        /// SetUtilityProperties and the UpdateControls helpers. Only cmbLeftInput gets designer
        /// string items before the constructor's localized binding.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbLeftInput;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRearInput;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbRightInput;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbFrontInput;
        /// <summary>
        /// Page heading spanning all five columns of row 0, with its text from resources.
        /// </summary>
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Door size editors sit directly in the outer grid: width in column 1, the lblDoors*By
        /// label in column 2, height in column 3 and the unit label in column 4.
        /// </summary>
        private SelectOnTabNumericEditor uneDoorsRightHeight;
        private System.Windows.Forms.Label lblDoorsRightUnit;
        /// <summary>
        /// Front window editor row: uneFrontPercentage and its label in columns 0–1, width in 2,
        /// the separator lblFrontX in 3, height in 4, lblFrontM2 in 5, and per-meter and its label
        /// in 6–7.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblFrontPercentage;
        /// <summary>
        /// Integer editor with a three-digit mask, bounded 0 to 100.
        /// </summary>
        private SelectOnTabNumericEditor uneFrontPercentage;
        /// <summary>
        /// Text is switched between "x" and ":" by UpdateControlsFront according to the input type.
        /// </summary>
        private System.Windows.Forms.Label lblFrontX;
        /// <summary>
        /// Double editor with mask nn.nn and minimum 0, so entries run from 0 to 99.99.
        /// </summary>
        private SelectOnTabNumericEditor uneFrontHeight;
        private System.Windows.Forms.Label lblFrontM2;
        private SelectOnTabNumericEditor uneFrontWidth;
        /// <summary>
        /// The nn mask limits entry to two digits; minimum 0 and no MaxValue set.
        /// </summary>
        private SelectOnTabNumericEditor uneFrontPerMeter;
        private System.Windows.Forms.Label lblFrontMeter;
        /// <summary>
        /// Left-facade editor row, laid out in the same eight columns as the front row.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblLeftPercentage;
        private SelectOnTabNumericEditor uneLeftPercentage;
        private SelectOnTabNumericEditor uneLeftWidth;
        private System.Windows.Forms.Label lblLeftX;
        private SelectOnTabNumericEditor uneLeftHeight;
        private System.Windows.Forms.Label lblLeftM2;
        private SelectOnTabNumericEditor uneLeftPerMeter;
        private System.Windows.Forms.Label lblLeftMeter;
        /// <summary>
        /// Rear-facade editor row, with the same column layout.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblRearPercentage;
        private SelectOnTabNumericEditor uneRearPercentage;
        private SelectOnTabNumericEditor uneRearWidth;
        private System.Windows.Forms.Label lblRearX;
        private SelectOnTabNumericEditor uneRearHeight;
        private System.Windows.Forms.Label lblRearM2;
        private SelectOnTabNumericEditor uneRearPerMeter;
        private System.Windows.Forms.Label lblRearMeter;
        /// <summary>
        /// Right-facade editor row, with the same column layout, placed at row 15 of the outer
        /// grid.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblRightPercentage;
        private System.Windows.Forms.Label lblRightX;
        private SelectOnTabNumericEditor uneRightHeight;
        private SelectOnTabNumericEditor uneRightWidth;
        private System.Windows.Forms.Label lblRightM2;
        private SelectOnTabNumericEditor uneRightPercentage;
        private SelectOnTabNumericEditor uneRightPerMeter;
        private System.Windows.Forms.Label lblRightMeter;
        private System.Windows.Forms.Label lblDoorsRightBy;
        private SelectOnTabNumericEditor uneDoorsRightWidth;
        /// <summary>
        /// Feeds WindowsFrontPresent and gates every front window editor, including the input
        /// combo.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsFront;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsLeft;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsRear;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkWindowsRight;
        /// <summary>
        /// Text is set by UpdateControls from a resource format and the facade bearing.
        /// </summary>
        private System.Windows.Forms.Label lblFrontSide;
        private System.Windows.Forms.Label lblLeftSide;
        private System.Windows.Forms.Label lblRearSide;
        private System.Windows.Forms.Label lblRightSide;
        /// <summary>
        /// Feeds DoorsFrontPresent; it is hidden while front windows are stored with type
        /// Percentage.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsFront;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsLeft;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsRear;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDoorsRight;
        private SelectOnTabNumericEditor uneDoorsRearWidth;
        private SelectOnTabNumericEditor uneDoorsLeftHeight;
        private SelectOnTabNumericEditor uneDoorsLeftWidth;
        private SelectOnTabNumericEditor uneDoorsRearHeight;
        private SelectOnTabNumericEditor uneDoorsFrontWidth;
        private SelectOnTabNumericEditor uneDoorsFrontHeight;
        private System.Windows.Forms.Label lblDoorsRearBy;
        private System.Windows.Forms.Label lblDoorsLeftBy;
        private System.Windows.Forms.Label lblDoorsFrontBy;
        private System.Windows.Forms.Label lblDoorsRearUnit;
        private System.Windows.Forms.Label lblDoorsLeftUnit;
        private System.Windows.Forms.Label lblDoorsFrontUnit;
        /// <summary>
        /// Supplies a per-control help keyword, navigator and show-help flag, all read from
        /// resources.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
    }

}
