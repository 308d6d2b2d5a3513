/*
 * Wizard page for editing a utility's width, depth, height, storey count and three sub-widths A–C,
 * stored on the shared wizard data object. LoadData copies the object's values into the editors,
 * shows or hides the sub-width rows and validates the page. Each editor change writes every value
 * back, refreshes the sub-width rows from the object's visibility flags, and recomputes FormOk.
 * SaveData writes the values again.
 */
#region Using directives

using System;
using Gardavik.NuoGui.Wizards.Library;

#endregion

namespace Gardavik.NuoGui.Wizards.Utility.WizardPages
{
	/// <summary>
	/// Allows editing the measures of the Utility
	/// </summary>
	public partial class UctrlWizardStep2Measurements : UctrlWizardStepBase
	{
		#region Private properties

		private UtilityData UtilityObject
		{
			// The cast throws InvalidCastException if the wizard's data object is not a
			// UtilityData.
			get { return ((UtilityData) WizardDataObject); }
		}

		#endregion Private properties

		#region Constructor

		public UctrlWizardStep2Measurements()
		{
			InitializeComponent();
		}

		#endregion Constructor

		#region Private methods

		private void SetUtilityProperties()
		{
			// LoadData raises this flag so that change events fired while the editors are filled
			// do not write half-loaded values back. Validation below still runs.
			if (!PreventPropertiesSet)
			{
				UtilityObject.Width = (double) uneWidth.Value;
				UtilityObject.Depth = (double) uneDepth.Value;
				UtilityObject.Height = (double) uneHeight.Value;
				UtilityObject.Storeys = (int) uneStoreys.Value;
				UtilityObject.WidthA = (double) uneWidthA.Value;
				UtilityObject.WidthB = (double) uneWidthB.Value;
				UtilityObject.WidthC = (double) uneWidthC.Value;
			}

			UpdateFormOk();
		}

		private void UpdateFormOk()
		{
			var status = true;
			status &= Validation.ValidateInput(uneWidth, 0);
			status &= Validation.ValidateInput(uneDepth, 0);
			// A sub-width is validated only while its row is visible, so a hidden field cannot
			// block FormOk. Visible ones are checked against the object's own WidthXValid value
			// instead of 0.
			if (UtilityObject.WidthAVisible)
			{
				status &= Validation.ValidateInput(uneWidthA, UtilityObject.WidthAValid);
			}

			if (UtilityObject.WidthBVisible)
			{
				status &= Validation.ValidateInput(uneWidthB, UtilityObject.WidthBValid);
			}

			if (UtilityObject.WidthCVisible)
			{
				status &= Validation.ValidateInput(uneWidthC, UtilityObject.WidthCValid);
			}

			status &= Validation.ValidateInput(uneHeight, 0);
			status &= Validation.ValidateInput(uneStoreys, 0);

			FormOk = status;
		}

		private void ControlValueChanged(object sender, EventArgs e)
		{
			SetUtilityProperties();

			// Runs after the write so the visibility flags are read with the new values already on
			// the object.
			UpdateControls();
		}

		private void UpdateControls()
		{
			lblWidthA.Visible = UtilityObject.WidthAVisible;
			uneWidthA.Visible = UtilityObject.WidthAVisible;
			lblWidthAUnit.Visible = UtilityObject.WidthAVisible;

			lblWidthB.Visible = UtilityObject.WidthBVisible;
			uneWidthB.Visible = UtilityObject.WidthBVisible;
			lblWidthBUnit.Visible = UtilityObject.WidthBVisible;

			lblWidthC.Visible = UtilityObject.WidthCVisible;
			uneWidthC.Visible = UtilityObject.WidthCVisible;
			lblWidthCUnit.Visible = UtilityObject.WidthCVisible;
		}

		#endregion Private methods

		public override bool ShowPreview
		{
			get { return true; }
		}

		#region Public methods

		public override void SaveData(bool previous)
		{
			SetUtilityProperties();
			UtilityObject.SubWidthsVisible = false;
		}

		public override void LoadData()
		{
			var obj = UtilityObject;
			PreventPropertiesSet = true;
			uneWidth.Value = obj.Width;
			uneDepth.Value = obj.Depth;
			uneHeight.Value = obj.Height;
			uneStoreys.Value = obj.Storeys;
			uneWidthA.Value = obj.WidthA;
			uneWidthB.Value = obj.WidthB;
			uneWidthC.Value = obj.WidthC;
			PreventPropertiesSet = false;
			// Set to true here and cleared again in SaveData.
			obj.SubWidthsVisible = true;

			UpdateControls();
			UpdateFormOk();
		}

		#endregion Public methods
	}
}
