/*
 * Edits window and door settings for the four sides of a HouseData object: front, left, rear and
 * right. LoadData copies the house values into the controls while PreventPropertiesSet is raised,
 * then refreshes visibility and validity. After that, every control's change event goes through
 * ControlValueChanged, which writes all controls back into the house object and re-evaluates which
 * editors are shown. Validity is worked out from the house object and published through FormOk.
 * For each side, both visibility and validation depend on the same two inputs: whether windows are
 * present and the chosen WindowInputType.
 */
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
	/// <summary>
	/// Wizard page 5: Windows and Doors
	/// </summary>
	public partial class UctrlWizardStep5WindowsDoors : UctrlWizardStepBase
	{
		#region Props

		/// <summary>
		/// Casts the shared wizard data object on each access, so it throws InvalidCastException if
		/// the wizard was given anything other than a HouseData.
		/// </summary>
		private HouseData HouseObject
		{
			get { return (HouseData) WizardDataObject; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Parameterless constructor for visual designer
		/// </summary>
		public UctrlWizardStep5WindowsDoors()
		{
			InitializeComponent();

			// Bind combo boxes to WindowInputType enum, whose resources are not in 'Gardavik.NuoGui.Wizards.*.WizardPages.Properties.Resources' but instead
			// in 'Gardavik.NuoGui.Wizards.Library.Properties.Resources'
			ControlsHelper.BindLocalizedEnum(cmbFrontInput, typeof(WindowInputType));
			ControlsHelper.BindLocalizedEnum(cmbLeftInput, typeof(WindowInputType));
			ControlsHelper.BindLocalizedEnum(cmbRearInput, typeof(WindowInputType));
			ControlsHelper.BindLocalizedEnum(cmbRightInput, typeof(WindowInputType));
		}

		#endregion

		#region Methods

		/// <summary>
		/// Copies every control on the page into the house object in one pass, including fields of
		/// sides whose windows or doors are unchecked. The door fields are spread across the side
		/// blocks, but all four sides' doors are written. UpdateFormOk runs even when copying is
		/// suppressed, so FormOk is still refreshed.
		/// </summary>
		private void SetHouseProperties()
		{
			if (PreventPropertiesSet == false)
			{
				WindowInputType inputType;

				// These casts unbox the controls' Value objects. Each boxed value must be exactly
				// the target type (enum, double or int), otherwise the cast throws. Width and
				// height editors are set to NumericType.Double in the designer, while percentage
				// and per-metre editors are cast to int.
				inputType = (WindowInputType) cmbFrontInput.Value;
				HouseObject.WindowsFrontPresent = chkWindowsFront.Checked;
				HouseObject.WindowsFrontInputType = inputType;
				HouseObject.WindowsFrontWidth = (double) uneFrontWidth.Value;
				HouseObject.WindowsFrontHeight = (double) uneFrontHeight.Value;
				HouseObject.WindowsFrontPercentage = (int) uneFrontPercentage.Value;
				HouseObject.WindowsFrontPerMeter = (int) uneFrontPerMeter.Value;
				HouseObject.DoorsFrontPresent = chkDoorsFront.Checked;
				HouseObject.DoorsFrontWidth = (double) uneDoorsFrontWidth.Value;
				HouseObject.DoorsFrontHeight = (double) uneDoorsFrontHeight.Value;


				inputType = (WindowInputType) cmbLeftInput.Value;
				HouseObject.WindowsLeftPresent = chkWindowsLeft.Checked;
				HouseObject.WindowsLeftInputType = inputType;
				HouseObject.WindowsLeftWidth = (double) uneLeftWidth.Value;
				HouseObject.WindowsLeftHeight = (double) uneLeftHeight.Value;
				HouseObject.WindowsLeftPercentage = (int) uneLeftPercentage.Value;
				HouseObject.WindowsLeftPerMeter = (int) uneLeftPerMeter.Value;
				HouseObject.DoorsRearPresent = chkDoorsRear.Checked;
				HouseObject.DoorsRearWidth = (double) uneDoorsRearWidth.Value;
				HouseObject.DoorsRearHeight = (double) uneDoorsRearHeight.Value;


				inputType = (WindowInputType) cmbRearInput.Value;
				HouseObject.WindowsRearPresent = chkWindowsRear.Checked;
				HouseObject.WindowsRearInputType = inputType;
				HouseObject.WindowsRearWidth = (double) uneRearWidth.Value;
				HouseObject.WindowsRearHeight = (double) uneRearHeight.Value;
				HouseObject.WindowsRearPercentage = (int) uneRearPercentage.Value;
				HouseObject.WindowsRearPerMeter = (int) uneRearPerMeter.Value;
				HouseObject.DoorsLeftPresent = chkDoorsLeft.Checked;
				HouseObject.DoorsLeftWidth = (double) uneDoorsLeftWidth.Value;
				HouseObject.DoorsLeftHeight = (double) uneDoorsLeftHeight.Value;


				inputType = (WindowInputType) cmbRightInput.Value;
				HouseObject.WindowsRightPresent = chkWindowsRight.Checked;
				HouseObject.WindowsRightInputType = inputType;
				HouseObject.WindowsRightWidth = (double) uneRightWidth.Value;
				HouseObject.WindowsRightHeight = (double) uneRightHeight.Value;
				HouseObject.WindowsRightPercentage = (int) uneRightPercentage.Value;
				HouseObject.WindowsRightPerMeter = (int) uneRightPerMeter.Value;
				HouseObject.DoorsRightPresent = chkDoorsRight.Checked;
				HouseObject.DoorsRightWidth = (double) uneDoorsRightWidth.Value;
				HouseObject.DoorsRightHeight = (double) uneDoorsRightHeight.Value;
			}

			UpdateFormOk();
		}

		/// <summary>
		/// Combines the four per-side window checks with the door checks into the single FormOk
		/// flag that the wizard base exposes. It reads window presence and input type from the
		/// house object, so it must run after SetHouseProperties or LoadData has filled it.
		/// </summary>
		private void UpdateFormOk()
		{
			// The compound &= on bool does not short-circuit, so every ValidateInput call below
			// still runs after an earlier failure.
			bool formOk = UpdateFormOkNorth();
			formOk &= UpdateFormOkEast();
			formOk &= UpdateFormOkSouth();
			formOk &= UpdateFormOkWest();

			// Validate door input values
			if (chkDoorsFront.Checked && (!HouseObject.WindowsFrontPresent || HouseObject.WindowsFrontInputType != WindowInputType.Percentage))
			{
				// Door sizes are validated only when the door checkbox is ticked and the side
				// either has no windows or uses a type other than Percentage. This is the same
				// condition UpdateControlsFront uses to show chkDoorsFront, so hidden door fields
				// never block the page.
				formOk &= Validation.ValidateInput(uneDoorsFrontWidth, 0);
				formOk &= Validation.ValidateInput(uneDoorsFrontHeight, 0);
			}
			if (chkDoorsLeft.Checked && (!HouseObject.WindowsLeftPresent || HouseObject.WindowsLeftInputType != WindowInputType.Percentage))
			{
				formOk &= Validation.ValidateInput(uneDoorsLeftWidth, 0);
				formOk &= Validation.ValidateInput(uneDoorsLeftHeight, 0);
			}
			if (chkDoorsRear.Checked && (!HouseObject.WindowsRearPresent || HouseObject.WindowsRearInputType != WindowInputType.Percentage))
			{
				formOk &= Validation.ValidateInput(uneDoorsRearWidth, 0);
				formOk &= Validation.ValidateInput(uneDoorsRearHeight, 0);
			}
			if (chkDoorsRight.Checked && (!HouseObject.WindowsRightPresent || HouseObject.WindowsRightInputType != WindowInputType.Percentage))
			{
				formOk &= Validation.ValidateInput(uneDoorsRightWidth, 0);
				formOk &= Validation.ValidateInput(uneDoorsRightHeight, 0);
			}

			// Return
			FormOk = formOk;
		}

		/// <summary>
		/// Despite the compass name, this checks the front-side controls. When front windows are
		/// absent it returns true without validating anything.
		/// </summary>
		private bool UpdateFormOkNorth()
		{
			HouseData house = HouseObject;
			bool formOk = true;

			// Example: with Percentage, only uneFrontPercentage is validated. With Measurements,
			// uneFrontPerMeter, width and height are validated. Any other type validates the
			// percentage plus width and height.
			if (house.WindowsFrontPresent)
			{
				// Specifics
				if (house.WindowsFrontInputType != WindowInputType.Measurements)
					formOk &= Validation.ValidateInput(uneFrontPercentage, 0);
				else
					formOk &= Validation.ValidateInput(uneFrontPerMeter, 0);

				// All components
				if (house.WindowsFrontInputType != WindowInputType.Percentage)
				{
					// Width and height are required for every type except Percentage. So
					// Measurements needs width, height and per-metre count, and Percentage
					// needs only the percentage.
					formOk &= Validation.ValidateInput(uneFrontWidth, 0);
					formOk &= Validation.ValidateInput(uneFrontHeight, 0);
				}
			}

			return formOk;
		}

		/// <summary>
		/// Same rules as UpdateFormOkNorth, applied to the left-side editors.
		/// </summary>
		private bool UpdateFormOkEast()
		{
			HouseData house = HouseObject;
			bool formOk = true;

			if (house.WindowsLeftPresent)
			{
				if (house.WindowsLeftInputType != WindowInputType.Measurements)
					formOk &= Validation.ValidateInput(uneLeftPercentage, 0);
				else
					formOk &= Validation.ValidateInput(uneLeftPerMeter, 0);

				if (house.WindowsLeftInputType != WindowInputType.Percentage)
				{
					formOk &= Validation.ValidateInput(uneLeftWidth, 0);
					formOk &= Validation.ValidateInput(uneLeftHeight, 0);
				}
			}

			return formOk;
		}

		/// <summary>
		/// Same rules as UpdateFormOkNorth, applied to the rear-side editors.
		/// </summary>
		private bool UpdateFormOkSouth()
		{
			HouseData house = HouseObject;
			bool formOk = true;

			if (house.WindowsRearPresent)
			{
				if (house.WindowsRearInputType != WindowInputType.Measurements)
					formOk &= Validation.ValidateInput(uneRearPercentage, 0);
				else
					formOk &= Validation.ValidateInput(uneRearPerMeter, 0);

				if (house.WindowsRearInputType != WindowInputType.Percentage)
				{
					formOk &= Validation.ValidateInput(uneRearWidth, 0);
					formOk &= Validation.ValidateInput(uneRearHeight, 0);
				}
			}

			return formOk;
		}

		/// <summary>
		/// Same rules as UpdateFormOkNorth, applied to the right-side editors.
		/// </summary>
		private bool UpdateFormOkWest()
		{
			HouseData house = HouseObject;
			bool formOk = true;

			if (house.WindowsRightPresent)
			{
				if (house.WindowsRightInputType != WindowInputType.Measurements)
					formOk &= Validation.ValidateInput(uneRightPercentage, 0);
				else
					formOk &= Validation.ValidateInput(uneRightPerMeter, 0);

				if (house.WindowsRightInputType != WindowInputType.Percentage)
				{
					formOk &= Validation.ValidateInput(uneRightWidth, 0);
					formOk &= Validation.ValidateInput(uneRightHeight, 0);
				}
			}

			return formOk;
		}

		#endregion

		#region EventHandlers

		/// <summary>
		/// The designer wires the ValueChanged or CheckedChanged event of every combo, numeric
		/// editor and checkbox to this single handler, so any edit rewrites the whole house
		/// section.
		/// </summary>
		private void ControlValueChanged(object sender, EventArgs e)
		{
			// LoadData sets control values one by one, and each assignment fires this handler.
			// Returning here stops half-loaded control values from being written back over the
			// house object.
			if (PreventPropertiesSet)
				return;

			SetHouseProperties();

			UpdateControls();
		}

		/// <summary>
		/// Shows and hides the editors of all four sides and relabels each side heading with its
		/// compass direction. Every panel is suspended first, so the many Visible changes cause one
		/// layout pass at resume instead of one per control.
		/// </summary>
		private void UpdateControls()
		{
			// Suspend layout
			tableLayoutPanelParent.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			tableLayoutPanel3.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();

			// Each side's angle is a fixed offset minus the house orientation. For orientation 0
			// the sides get 180, 270, 360 and 90. For orientation 90 they get 90, 180, 270 and 0.
			// The result is not wrapped here, so orientation 135 passes -45 for the right side.
			lblFrontSide.Text = string.Format(UctrlWizardStep5WindowsDoorsResources.FrontSide,
											  UctrlAngleSelector.GetStringFromAngle(180 - HouseObject.OrientationAngle));
			lblLeftSide.Text = string.Format(UctrlWizardStep5WindowsDoorsResources.LeftSide,
											 UctrlAngleSelector.GetStringFromAngle(270 - HouseObject.OrientationAngle));
			lblRearSide.Text = string.Format(UctrlWizardStep5WindowsDoorsResources.RearSide,
											 UctrlAngleSelector.GetStringFromAngle(360 - HouseObject.OrientationAngle));
			lblRightSide.Text = string.Format(UctrlWizardStep5WindowsDoorsResources.RightSide,
											  UctrlAngleSelector.GetStringFromAngle(90 - HouseObject.OrientationAngle));

			UpdateControlsFront();
			UpdateControlsLeft();
			UpdateControlsRear();
			UpdateControlsRight();

			// Resume Layout
			tableLayoutPanelParent.ResumeLayout();
			tableLayoutPanel1.ResumeLayout();
			tableLayoutPanel2.ResumeLayout();
			tableLayoutPanel3.ResumeLayout();
			tableLayoutPanel4.ResumeLayout();
		}

		/// <summary>
		/// The window part reads the controls directly, but the door part reads the house object.
		/// The two agree because ControlValueChanged and LoadData update the house object before
		/// calling this.
		/// </summary>
		private void UpdateControlsFront()
		{
			WindowInputType inputType = (WindowInputType) cmbFrontInput.Value;
			bool hasWindows = chkWindowsFront.Checked;

			// Windows
			cmbFrontInput.Visible = hasWindows;
			// The percentage editor shows for every type except Measurements. Width and height
			// show for every type except Percentage. The per-metre editor and its labels show only
			// for Measurements, all of them only while windows are ticked.
			uneFrontPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			lblFrontPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			uneFrontWidth.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblFrontX.Visible = hasWindows && inputType != WindowInputType.Percentage;
			// The separator reads "x" between width and height only for Measurements. In the
			// other visible case it reads ":".
			lblFrontX.Text = inputType == WindowInputType.Measurements ? "x" : ":";
			uneFrontHeight.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblFrontM2.Visible = hasWindows && inputType == WindowInputType.Measurements;
			uneFrontPerMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;
			lblFrontMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;

			// Doors
			hasWindows = !HouseObject.WindowsFrontPresent || HouseObject.WindowsFrontInputType != WindowInputType.Percentage;
			// The doors checkbox is hidden when the side has windows entered as Percentage. The
			// door size editors also require the house object's door flag. Example: windows
			// present with Measurements and doors present makes all four door controls visible.
			chkDoorsFront.Visible = hasWindows;
			hasWindows = hasWindows && HouseObject.DoorsFrontPresent;
			uneDoorsFrontWidth.Visible = hasWindows;
			lblDoorsFrontBy.Visible = hasWindows;
			uneDoorsFrontHeight.Visible = hasWindows;
			lblDoorsFrontUnit.Visible = hasWindows;
		}

		private void UpdateControlsLeft()
		{
			WindowInputType inputType = (WindowInputType) cmbLeftInput.Value;
			bool hasWindows = chkWindowsLeft.Checked;

			// Windows
			cmbLeftInput.Visible = hasWindows;
			uneLeftPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			lblLeftPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			uneLeftWidth.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblLeftX.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblLeftX.Text = inputType == WindowInputType.Measurements ? "x" : ":";
			uneLeftHeight.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblLeftM2.Visible = hasWindows && inputType == WindowInputType.Measurements;
			uneLeftPerMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;
			lblLeftMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;

			// Doors
			hasWindows = !HouseObject.WindowsLeftPresent || HouseObject.WindowsLeftInputType != WindowInputType.Percentage;
			// Same door visibility rule as the front side, using the left-side house fields.
			chkDoorsLeft.Visible = hasWindows;
			hasWindows = hasWindows && HouseObject.DoorsLeftPresent;
			uneDoorsLeftWidth.Visible = hasWindows;
			lblDoorsLeftBy.Visible = hasWindows;
			uneDoorsLeftHeight.Visible = hasWindows;
			lblDoorsLeftUnit.Visible = hasWindows;
		}

		private void UpdateControlsRear()
		{
			WindowInputType inputType = (WindowInputType) cmbRearInput.Value;
			bool hasWindows = chkWindowsRear.Checked;

			// Windows
			cmbRearInput.Visible = hasWindows;
			uneRearPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			lblRearPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			uneRearWidth.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblRearX.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblRearX.Text = inputType == WindowInputType.Measurements ? "x" : ":";
			uneRearHeight.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblRearM2.Visible = hasWindows && inputType == WindowInputType.Measurements;
			uneRearPerMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;
			lblRearMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;

			// Doors
			hasWindows = !HouseObject.WindowsRearPresent || HouseObject.WindowsRearInputType != WindowInputType.Percentage;
			// Same door visibility rule as the front side, using the rear-side house fields.
			chkDoorsRear.Visible = hasWindows;
			hasWindows = hasWindows && HouseObject.DoorsRearPresent;
			uneDoorsRearWidth.Visible = hasWindows;
			lblDoorsRearBy.Visible = hasWindows;
			uneDoorsRearHeight.Visible = hasWindows;
			lblDoorsRearUnit.Visible = hasWindows;
		}

		private void UpdateControlsRight()
		{
			WindowInputType inputType = (WindowInputType) cmbRightInput.Value;
			bool hasWindows = chkWindowsRight.Checked;

			// Windows
			cmbRightInput.Visible = hasWindows;
			uneRightPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			lblRightPercentage.Visible = hasWindows && inputType != WindowInputType.Measurements;
			uneRightWidth.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblRightX.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblRightX.Text = inputType == WindowInputType.Measurements ? "x" : ":";
			uneRightHeight.Visible = hasWindows && inputType != WindowInputType.Percentage;
			lblRightM2.Visible = hasWindows && inputType == WindowInputType.Measurements;
			uneRightPerMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;
			lblRightMeter.Visible = hasWindows && inputType == WindowInputType.Measurements;

			// Doors
			hasWindows = !HouseObject.WindowsRightPresent || HouseObject.WindowsRightInputType != WindowInputType.Percentage;
			// Same door visibility rule as the front side, using the right-side house fields.
			chkDoorsRight.Visible = hasWindows;
			hasWindows = hasWindows && HouseObject.DoorsRightPresent;
			uneDoorsRightWidth.Visible = hasWindows;
			lblDoorsRightBy.Visible = hasWindows;
			uneDoorsRightHeight.Visible = hasWindows;
			lblDoorsRightUnit.Visible = hasWindows;
		}

		#endregion

		#region ucWizardStep members

		public override bool ShowPreview
		{
			get { return true; }
		}

		/// <summary>
		/// Writes the controls into the house object once more, then clears WindowValuesVisible.
		/// LoadData sets that flag to true, so it stays true only while this page is loaded. The
		/// previous argument does not change what is saved.
		/// </summary>
		public override void SaveData(bool previous)
		{
			// Set values on house object
			SetHouseProperties();

			// Always
			HouseObject.WindowValuesVisible = false;
		}

		/// <summary>
		/// Fills every control from the house object. The suppression flag keeps the change events
		/// from writing back, and visibility and validity are computed only after all values are in
		/// place.
		/// </summary>
		public override void LoadData()
		{
			HouseData house = HouseObject;
			// Must be raised before the first control assignment, because each assignment raises
			// an event handled by ControlValueChanged.
			PreventPropertiesSet = true;

			chkWindowsFront.Checked = house.WindowsFrontPresent;
			cmbFrontInput.Value = house.WindowsFrontInputType;
			uneFrontHeight.Value = house.WindowsFrontHeight;
			uneFrontWidth.Value = house.WindowsFrontWidth;
			uneFrontPercentage.Value = house.WindowsFrontPercentage;
			uneFrontPerMeter.Value = house.WindowsFrontPerMeter;
			chkDoorsFront.Checked = house.DoorsFrontPresent;
			uneDoorsFrontWidth.Value = house.DoorsFrontWidth;
			uneDoorsFrontHeight.Value = house.DoorsFrontHeight;

			chkWindowsLeft.Checked = house.WindowsLeftPresent;
			cmbLeftInput.Value = house.WindowsLeftInputType;
			uneLeftHeight.Value = house.WindowsLeftHeight;
			uneLeftWidth.Value = house.WindowsLeftWidth;
			uneLeftPercentage.Value = house.WindowsLeftPercentage;
			uneLeftPerMeter.Value = house.WindowsLeftPerMeter;
			chkDoorsLeft.Checked = house.DoorsLeftPresent;
			uneDoorsLeftWidth.Value = house.DoorsLeftWidth;
			uneDoorsLeftHeight.Value = house.DoorsLeftHeight;

			chkWindowsRear.Checked = house.WindowsRearPresent;
			cmbRearInput.Value = house.WindowsRearInputType;
			uneRearHeight.Value = house.WindowsRearHeight;
			uneRearWidth.Value = house.WindowsRearWidth;
			uneRearPercentage.Value = house.WindowsRearPercentage;
			uneRearPerMeter.Value = house.WindowsRearPerMeter;
			chkDoorsRear.Checked = house.DoorsRearPresent;
			uneDoorsRearWidth.Value = house.DoorsRearWidth;
			uneDoorsRearHeight.Value = house.DoorsRearHeight;

			chkWindowsRight.Checked = house.WindowsRightPresent;
			cmbRightInput.Value = house.WindowsRightInputType;
			uneRightHeight.Value = house.WindowsRightHeight;
			uneRightWidth.Value = house.WindowsRightWidth;
			uneRightPercentage.Value = house.WindowsRightPercentage;
			uneRightPerMeter.Value = house.WindowsRightPerMeter;
			chkDoorsRight.Checked = house.DoorsRightPresent;
			uneDoorsRightWidth.Value = house.DoorsRightWidth;
			uneDoorsRightHeight.Value = house.DoorsRightHeight;

			// Cleared before the refresh calls so that later user edits are copied into the house
			// object again.
			PreventPropertiesSet = false;
			HouseObject.WindowValuesVisible = true;
			// Both calls read the house object, which already matches the controls because it was
			// the source of every value just assigned.
			UpdateControls();
			UpdateFormOk();
		}

		#endregion
	}
}
