/*
 * Wizard page for optional extensions on the left and right facades of a house. Each side has a
 * check box that shows or hides its position option set and its length, width and height editors.
 * Any edit to these controls writes all ten values into the shared house object and revalidates
 * them into FormOk. LoadData fills the controls from the house object with PreventPropertiesSet
 * raised, so the change events it fires don't write half-loaded values back. SaveData writes them
 * once more.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.Wizards.Library;

namespace Gardavik.NuoGui.Wizards.House.WizardPages {
  public partial class UctrlWizardStep4SideExtension : UctrlWizardStepBase {
    /// <summary>
    /// The enum items are bound before index 0 is checked, so each option set has a checked item
    /// for SetHouseProperties to cast from CheckedItem.DataValue.
    /// </summary>
    public UctrlWizardStep4SideExtension() {
      InitializeComponent();
      InitializeLists();

      uosLeftPosition.CheckedIndex = 0;
      uosRightPosition.CheckedIndex = 0;

      UpdateControls();
    }

    /// <summary>
    /// If WizardDataObject is null this cast yields null, and SetHouseProperties then returns
    /// early.
    /// </summary>
    private new HouseData HouseObject => (HouseData)WizardDataObject;

    private void InitializeLists() {
      Views.Library.ControlsHelper.BindLocalizedEnum(uosLeftPosition, typeof(VerticalLocation));
      Views.Library.ControlsHelper.BindLocalizedEnum(uosRightPosition, typeof(VerticalLocation));
    }

    /// <summary>
    /// Only visibility follows the check boxes; the editors of an unchecked side keep their values,
    /// and those values are still written to the house object.
    /// </summary>
    public void UpdateControls() {
      var showControls = chkLeftFacadeExtension.Checked;
      lblLeftPosition.Visible = showControls;
      uosLeftPosition.Visible = showControls;
      lblLeftLength.Visible = showControls;
      uneLeftLength.Visible = showControls;
      lblLeftLengthUnit.Visible = showControls;
      lblLeftWidth.Visible = showControls;
      uneLeftWidth.Visible = showControls;
      lblLeftWidthUnit.Visible = showControls;
      lblLeftHeight.Visible = showControls;
      uneLeftHeight.Visible = showControls;
      lblLeftHeightUnit.Visible = showControls;

      showControls = chkRightFacadeExtension.Checked;
      lblRightPosition.Visible = showControls;
      uosRightPosition.Visible = showControls;
      lblRightLength.Visible = showControls;
      uneRightLength.Visible = showControls;
      lblRightLengthUnit.Visible = showControls;
      lblRightWidth.Visible = showControls;
      uneRightWidth.Visible = showControls;
      lblRightWidthUnit.Visible = showControls;
      lblRightHeight.Visible = showControls;
      uneRightHeight.Visible = showControls;
      lblRightHeightUnit.Visible = showControls;
    }

    private void chkFacadeExtension_CheckedChanged(object sender, EventArgs e) {
      SetHouseProperties();
      UpdateControls();
    }

    private void numeric_ValueChanged(object sender, EventArgs e) {
      SetHouseProperties();
      UpdateControls();
    }

    private void ultraOptionSet_ValueChanged(object sender, EventArgs e) {
      SetHouseProperties();
      UpdateControls();
    }

    /// <summary>
    /// Every change writes all ten properties, not just the edited one, so the house object matches
    /// the whole page after any edit.
    /// </summary>
    private void SetHouseProperties() {
      if(HouseObject == null || PreventPropertiesSet) {
        return;
      }

      HouseObject.LeftFacadeExtension = chkLeftFacadeExtension.Checked;
      HouseObject.LeftFacadeExtensionLocation = (VerticalLocation)uosLeftPosition.CheckedItem.DataValue;
      HouseObject.LeftFacadeExtensionLength = (double)uneLeftLength.Value;
      HouseObject.LeftFacadeExtensionWidth = (double)uneLeftWidth.Value;
      HouseObject.LeftFacadeExtensionHeight = (double)uneLeftHeight.Value;

      HouseObject.RightFacadeExtension = chkRightFacadeExtension.Checked;
      HouseObject.RightFacadeExtensionLocation = (VerticalLocation)uosRightPosition.CheckedItem.DataValue;
      HouseObject.RightFacadeExtensionLength = (double)uneRightLength.Value;
      HouseObject.RightFacadeExtensionWidth = (double)uneRightWidth.Value;
      HouseObject.RightFacadeExtensionHeight = (double)uneRightHeight.Value;
      
      UpdateFormOk();
    }

    /// <summary>
    /// Each side is validated only while its box is checked. The &amp;= operator, unlike
    /// &amp;&amp;, runs every ValidateInput even after one fails. Height is capped by the
    /// first-storey height when there is more than one storey, otherwise by the house height; with
    /// Storeys 2 and HeightFirstStorey 2.6 the cap is 2.6. Length is capped by Depth, and width has
    /// only the lower bound 0.
    /// </summary>
    private void UpdateFormOk() {
      bool formOk = true;

      if (chkLeftFacadeExtension.Checked) {
        formOk &= Validation.ValidateInput(uneLeftWidth, 0);
        formOk &= Validation.ValidateInput(uneLeftHeight, 0, HouseObject.Storeys > 1 ? HouseObject.HeightFirstStorey : HouseObject.Height, false, true);
        formOk &= Validation.ValidateInput(uneLeftLength, 0, HouseObject.Depth, false, true);
      }

      if (chkRightFacadeExtension.Checked) {
        formOk &= Validation.ValidateInput(uneRightWidth, 0);
        formOk &= Validation.ValidateInput(uneRightHeight, 0, HouseObject.Storeys > 1 ? HouseObject.HeightFirstStorey : HouseObject.Height, false, true);
        formOk &= Validation.ValidateInput(uneRightLength, 0, HouseObject.Depth, false, true);
      }

      FormOk = formOk;
    }

    public override bool ShowPreview => true;

    public override void SaveData(bool previous) {
      SetHouseProperties();
    }

    /// <summary>
    /// The flag stops the handlers triggered by the assignments below from writing partly loaded
    /// values into the house object.
    /// </summary>
    public override void LoadData() {
      PreventPropertiesSet = true;

      chkLeftFacadeExtension.Checked = HouseObject.LeftFacadeExtension;
      // The label names the facade direction as 270 minus the orientation angle for the left side
      // and 90 minus it for the right; an angle of 30 gives 240 and 60.
      chkLeftFacadeExtension.Text = String.Format(UctrlWizardStep4SideExtensionResources.LeftFacadeExtension, UctrlAngleSelector.GetStringFromAngle(270 - HouseObject.OrientationAngle));
      // This checks the item whose value equals the stored location; if none matches, the earlier
      // checked item stays.
      foreach(var valueListItem in uosLeftPosition.Items.Where(valueListItem => Equals((VerticalLocation)valueListItem.DataValue, HouseObject.LeftFacadeExtensionLocation))) {
        uosLeftPosition.CheckedItem = valueListItem;
      }
      uneLeftLength.Value = HouseObject.LeftFacadeExtensionLength;
      uneLeftWidth.Value = HouseObject.LeftFacadeExtensionWidth;
      uneLeftHeight.Value = HouseObject.LeftFacadeExtensionHeight;
      chkRightFacadeExtension.Checked = HouseObject.RightFacadeExtension;

      chkRightFacadeExtension.Text = String.Format(UctrlWizardStep4SideExtensionResources.RightFacadeExtension, UctrlAngleSelector.GetStringFromAngle(90 - HouseObject.OrientationAngle));
      foreach(var valueListItem in uosRightPosition.Items.Where(valueListItem => Equals((VerticalLocation)valueListItem.DataValue, HouseObject.RightFacadeExtensionLocation))) {
        uosRightPosition.CheckedItem = valueListItem;
      }
      uneRightLength.Value = HouseObject.RightFacadeExtensionLength;
      uneRightWidth.Value = HouseObject.RightFacadeExtensionWidth;
      uneRightHeight.Value = HouseObject.RightFacadeExtensionHeight;

      // The handlers skipped SetHouseProperties during loading, so it never reached UpdateFormOk;
      // validity is refreshed here once.
      PreventPropertiesSet = false;
      UpdateControls();
      UpdateFormOk();
    }
  }
}
