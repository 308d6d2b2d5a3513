/*
 * A wizard page for a house's basic shape: orientation angle, depth, width and height, roof type
 * with the inputs that type uses, and the number of storeys with the first storey height. Every
 * control event funnels into SetHouseProperties, which copies the control values into the
 * HouseData held as the wizard data object and then recomputes FormOk. LoadData goes the other
 * way: it fills the controls with PreventPropertiesSet raised, so the change events it fires don't
 * write half-loaded values back, then refreshes visibility and validation. Combo and option
 * changes also call UpdateControls, which shows only the rows the chosen roof type and storey
 * count need.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    public partial class UctrlWizardStep1BasicShape : UctrlWizardStepBase
    {
        #region Constructor

        /// <summary>
        /// InitializeComponent must run first, because the later steps use the controls it creates.
        /// </summary>
        public UctrlWizardStep1BasicShape()
        {
            InitializeComponent();

            // After binding, the combo values are RoofType and Side members, which is what the
            // casts in SetHouseProperties and UpdateControls expect.
            InitializeLists();

            UpdateAngleLabel();
        }

        #endregion

        #region Properties

        /// <summary>
        /// A plain cast: if the wizard holds any other data type, this throws InvalidCastException.
        /// </summary>
        private HouseData HouseObject
        {
            get { return (HouseData)WizardDataObject; }
        }

        private int Angle
        {
            get { return uctrlAngleSelector1.Angle; }
            set { uctrlAngleSelector1.Angle = value; }
        }        
        #endregion

        #region Private methods

        private void InitializeLists()
        {
            ControlsHelper.BindLocalizedEnum(cmbRoofType, typeof(RoofType));
            ControlsHelper.BindLocalizedEnum(cmbStraightSide, typeof(Side));
        }

        /// <summary>
        /// The angle is stored in the house before the label is refreshed.
        /// </summary>
        private void uctrlAngleSelector1_AngleChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateAngleLabel();
        }

        #endregion

        #region Private methods

        private void UpdateAngleLabel()
        {
            // For example, an angle of 45 shows as "45°".
            lblOrientationValue.Text = string.Format("{0}°", Angle);
        }

        /// <summary>
        /// For an asymmetrical slanting roof this shows the ridge direction checkbox, height 1,
        /// height 2 and distance to ridge, and hides the straight side and ridge height rows.
        /// </summary>
        private void UpdateControls()
        {
            #region Straight side
            var roofType = (RoofType)cmbRoofType.Value;
            // A straight side is chosen only for single slanting and three-sided slanting roofs.
            bool visible = (roofType == RoofType.SingleSlantingRoof || roofType == RoofType.ThreeSidedSlantingRoof);
            lblStraightSide.Visible = visible;
            cmbStraightSide.Visible = visible;
            #endregion

            #region Ridge direction
            visible = (roofType == RoofType.DoubleSlantingRoof || roofType == RoofType.AsymmetricalSlantingRoof);
            chkRidgeInLengthDirection.Visible = visible;
            #endregion

            #region Ridge height
            // Ridge height applies to every roof type except flat and asymmetrical, which matches
            // the default branch in UpdateFormOk.
            visible = (roofType != RoofType.FlatRoof && roofType != RoofType.AsymmetricalSlantingRoof);
            lblRidgeHeight.Visible = visible;
            uneRidgeHeight.Visible = visible;
            lblRidgeHeightUnit.Visible = visible;
            #endregion

            #region Height1 and Height2
            visible = (roofType == RoofType.AsymmetricalSlantingRoof);
            lblHeight1.Visible = visible;
            uneHeight1.Visible = visible;
            lblHeight1Unit.Visible = visible;
            lblHeight2.Visible = visible;
            uneHeight2.Visible = visible;
            lblHeight2Unit.Visible = visible;
            #endregion

            #region Distance to ridge
            visible = (roofType == RoofType.AsymmetricalSlantingRoof);
            lblDistanceToRidge.Visible = visible;
            uneDistanceToRidge.Visible = visible;
            lblDistanceToRidgeUnit.Visible = visible;
            #endregion

            #region Height firstStorey
            // The first storey row is hidden only when exactly one storey is selected; with no
            // selection it stays visible.
            visible = (uosStoreys.Value == null || (int.Parse(uosStoreys.Value.ToString()) > 1));
            lblHeightFirstStorey.Visible = visible;
            uneHeightFirstStorey.Visible = visible;
            lblHeightFirstStoreyUnit.Visible = visible;
            #endregion
        }

        private void SetHouseProperties()
        {
            // While LoadData runs, the house is left untouched, but UpdateFormOk below still runs.
            if (!PreventPropertiesSet)
            {
                HouseObject.OrientationAngle = Angle;

                HouseObject.Depth = (double)uneDepth.Value;
                HouseObject.Height = (double)uneHeight.Value;
                HouseObject.Width = (double)uneWidth.Value;

                // With no selection, the house keeps its previous roof type or straight side.
                if (cmbRoofType.Value != null)
                {
                    HouseObject.RoofType = (RoofType) cmbRoofType.Value;
                }

                if (cmbStraightSide.Value != null)
                {
                    HouseObject.StraightSide = (Side) cmbStraightSide.Value;
                }

                HouseObject.RidgeInLengthDirection = chkRidgeInLengthDirection.Checked;
                HouseObject.RidgeHeight = (double) this.uneRidgeHeight.Value;

                HouseObject.Height1 = (double) this.uneHeight1.Value;
                HouseObject.Height2 = (double) this.uneHeight2.Value;
                HouseObject.DistanceToRidge = (double) this.uneDistanceToRidge.Value;

                // The value is parsed from its string form, so the option items' string values "1"
                // to "3" and the int that LoadData assigns both work.
                HouseObject.Storeys = int.Parse(uosStoreys.Value.ToString());
                HouseObject.HeightFirstStorey = (double) this.uneHeightFirstStorey.Value;
            }
            UpdateFormOk();
        }

        /// <summary>
        /// Each check is combined with &amp;=, which does not short-circuit, so every check runs
        /// even after one has failed.
        /// </summary>
        private void UpdateFormOk()
        {
            #region Validate input
            bool ok = Validation.ValidateInput(uneDepth, 0);

            // With no selection, the checks assume one storey and a flat roof.
            int numberOfStoreys = (uosStoreys.Value != null) ? int.Parse(uosStoreys.Value.ToString()) : 1;
            RoofType roofType = (cmbRoofType.Value != null) ? (RoofType) cmbRoofType.Value : RoofType.FlatRoof;

            double maxHeight = (double) uneHeight.Value;
            double maxHeight1 = (double) uneHeight1.Value;
            double maxHeight2 = (double) uneHeight2.Value;
            double ridgeHeight = (double) this.uneRidgeHeight.Value;

            ok &= Validation.ValidateInput(uneHeight, 0);
            ok &= Validation.ValidateInput(uneWidth, 0);

            switch (roofType)
            {
                case RoofType.FlatRoof:
                        // first storey validation
                    if (numberOfStoreys > 1)
                    {
                        // For a flat roof with a height of 6 and two or more storeys, the first
                        // storey may be anywhere from 0 to 6.
                        ok &= Validation.ValidateInput(this.uneHeightFirstStorey, 0, maxHeight);
                    }
                    break;
                case RoofType.AsymmetricalSlantingRoof:
                        // height 1 & 2
                    ok &= Validation.ValidateInput(uneHeight1, 0, maxHeight, numberOfStoreys == 1, true);
                    ok &= Validation.ValidateInput(uneHeight2, 0, maxHeight, numberOfStoreys == 1, true);
                    // The ridge distance is capped by the width when the ridge runs in the length
                    // direction, and by the depth otherwise. For example, with width 8, depth 10
                    // and the box checked, the cap is 8.
                    ok &= Validation.ValidateInput(uneDistanceToRidge, 0, (chkRidgeInLengthDirection.Checked) ? (double) uneWidth.Value : (double) uneDepth.Value, true, true);

                        // first storey validation
                    if (numberOfStoreys > 1)
                    {
                        // The cap is the lower of the two heights: with 3.5 and 5, the first
                        // storey may be at most 3.5.
                        ok &= Validation.ValidateInput(this.uneHeightFirstStorey, 0, (maxHeight1 < maxHeight2) ? maxHeight1 : maxHeight2, false, true);
                    }
                    break;
                default:
                        //roofheight
                    ok &= Validation.ValidateInput(uneRidgeHeight, 0, maxHeight, false, true);

                        // first storey validation
                    if (numberOfStoreys > 1)
                    {
                        // The first storey must fit below the roof: with a height of 9 and a ridge
                        // height of 3, the cap is 6. The last flag is true only for exactly two
                        // storeys.
                        ok &= Validation.ValidateInput(this.uneHeightFirstStorey, 0, maxHeight - ridgeHeight, false, numberOfStoreys == 2);
                    }
                    break;
            }

            #endregion

            FormOk = ok;
        }

        #endregion

        #region UI Events
        /// <summary>
        /// Selecting all the text on entry lets typing replace the whole value.
        /// </summary>
        private void numeric_Enter(object sender, EventArgs e)
        {
            ((UltraNumericEditor)sender).SelectAll();
        }

        private void numeric_ValueChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
        }

        private void checkbox_CheckedChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
        }

        /// <summary>
        /// Roof type and storey count decide which rows apply, so visibility is refreshed after the
        /// values are stored.
        /// </summary>
        private void combo_ValueChanged(object sender, EventArgs e)
        {
            SetHouseProperties();
            UpdateControls();
        }

        #endregion

        #region UctrlWizardStepBase overrides
        public override bool ShowPreview
        {
            get { return true; }
        }

        /// <summary>
        /// The values are written the same way whichever direction the wizard moves.
        /// </summary>
        public override void SaveData(bool previous)
        {
            SetHouseProperties();
        }

        public override void LoadData()
        {
            HouseData data = HouseObject;

            // Each assignment below fires a change event; this flag stops those events from
            // writing partly loaded values back into the house.
            PreventPropertiesSet = true;

            this.Angle = data.OrientationAngle;

            this.uneDepth.Value = data.Depth;
            this.uneHeight.Value = data.Height;
            this.uneWidth.Value = data.Width;

            this.cmbRoofType.Value = data.RoofType;
            this.cmbStraightSide.Value = data.StraightSide;
            this.chkRidgeInLengthDirection.Checked = data.RidgeInLengthDirection;
            this.uneRidgeHeight.Value = data.RidgeHeight;

            this.uneHeight1.Value = data.Height1;
            this.uneHeight2.Value = data.Height2;
            this.uneDistanceToRidge.Value = data.DistanceToRidge;

            uosStoreys.Value = data.Storeys;
            uneHeightFirstStorey.Value = data.HeightFirstStorey;

            PreventPropertiesSet = false;

            // Visibility and validity are recomputed once every control holds its loaded value,
            // because the calls fired during loading saw a partly filled page.
            UpdateControls();
            UpdateFormOk();
        }


        #endregion
    }
}
