/*
 * Shows a zone's outside perimeter correction as a check box, a numeric editor and a unit label in
 * one table row, bound to the current EpgZoneData of the shared binding source. SetBindings links
 * the check box and editor to the zone's properties. UpdateControls reads two module sets from the
 * presenter: one decides whether the editor is shown, the other sets text colours. When the editor
 * is hidden, the unit label shows an explanatory text in its place.
 */
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ZoneView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.ModelViewPresenter;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Pluto = Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.Views.GuiComponents.ZoneView
{
    public class PerimeterCorrectionUserControl : BaseView, IPerimeterCorrectionView
    {
        private System.ComponentModel.IContainer components;
        private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tblPerimeterCorrection;
        /// <summary>
        /// The designer limits this editor to a double from 0 to 999999.9, entered through the mask
        /// nnnnnn.n.
        /// </summary>
        private Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor unePerimeterSpecified;
        private Infragistics.Win.Misc.UltraLabel lblPerimeterSpecifiedUnit;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkPerimeterSpecified;
        private HelpProvider helpProvider1;

        public PerimeterCorrectionUserControl(ComponentInputModeType inputMode, BindingSource bindingSource)
            : base(inputMode, bindingSource)
        {
            InitializeComponent();
            // Created after InitializeComponent, so the controls already exist when the presenter
            // receives this view.
            Presenter = new PerimeterCorrectionViewPresenter(this);
        }

        protected sealed override void SetBindings()
        {
            // OnPropertyChanged writes each change straight to the bound zone rather than waiting
            // for validation; the editor's Value is bound the same way.
            this.chkPerimeterSpecified.DataBindings.Add("Checked", ViewBindingSource, "HasUserDefinedOutsidePerimeter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            this.unePerimeterSpecified.DataBindings.Add("Value", ViewBindingSource, "OutsidePerimeter", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
        }

        public override void UpdateControls()
        {
            // With no current item nothing is updated, and the controls keep their previous state.
            if (ViewBindingSource.Current != null)
            {
                EpgZoneData ez = (EpgZoneData) ViewBindingSource.Current;
                // The highlighted set only drives text colour; visibility uses the second set.
                Pluto licencesAndInput = Presenter.LicensedAndUsedAndHighlightedNativeModules;
                Pluto emptiesAndLicenses = Presenter.LicensedAndUsedNativeModules;

                // Only the editor's visibility depends on this result; the check box stays visible
                // either way.
                bool showSpecifiedPerimeter = IsVisible(ez, "OutsidePerimeter", emptiesAndLicenses);
               
                this.unePerimeterSpecified.Visible = showSpecifiedPerimeter;

                SetPerimeterSpecifiedUnitText(showSpecifiedPerimeter);

                this.chkPerimeterSpecified.Appearance.ForeColor = TextColor(ez, "HasUserDefinedOutsidePerimeter", licencesAndInput);
                this.lblPerimeterSpecifiedUnit.Appearance.ForeColor = TextColor(ez, "OutsidePerimeter", licencesAndInput);

                // Turning AutoSize off and on again makes the panel size itself to the controls
                // just shown, hidden or given new text.
                this.tblPerimeterCorrection.AutoSize = false;
                this.tblPerimeterCorrection.AutoSize = true;
            }
        }

        /// <summary>
        /// The argument is the editor's visibility: when the editor is shown, the label holds the
        /// unit beside it; otherwise the label replaces it with a message.
        /// </summary>
        private void SetPerimeterSpecifiedUnitText(bool isUserDefined)
        {
            if (isUserDefined)
            {
                this.lblPerimeterSpecifiedUnit.AutoSize = true;
                this.lblPerimeterSpecifiedUnit.Text = "m";
            }
            else
            {
                // With AutoSize off, the message is held in a fixed 350 by 42 box instead of
                // growing to the length of its text.
                this.lblPerimeterSpecifiedUnit.AutoSize = false;
                this.lblPerimeterSpecifiedUnit.Size = new Size(350, 42);
                this.lblPerimeterSpecifiedUnit.Text = PerimeterCorrectionUserControlResources.NotUserDefinedPerimeter;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization; base disposal always follows.
            if (disposing && (components != null))
            {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerimeterCorrectionUserControl));
            this.tblPerimeterCorrection = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
            this.unePerimeterSpecified = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblPerimeterSpecifiedUnit = new Infragistics.Win.Misc.UltraLabel();
            this.chkPerimeterSpecified = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblPerimeterCorrection.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unePerimeterSpecified)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPerimeterSpecified)).BeginInit();
            this.SuspendLayout();
            // 
            // tblPerimeterCorrection
            // 
            resources.ApplyResources(this.tblPerimeterCorrection, "tblPerimeterCorrection");
            this.tblPerimeterCorrection.Controls.Add(this.unePerimeterSpecified, 1, 0);
            this.tblPerimeterCorrection.Controls.Add(this.lblPerimeterSpecifiedUnit, 2, 0);
            this.tblPerimeterCorrection.Controls.Add(this.chkPerimeterSpecified, 0, 0);
            this.tblPerimeterCorrection.Name = "tblPerimeterCorrection";
            this.helpProvider1.SetShowHelp(this.tblPerimeterCorrection, ((bool)(resources.GetObject("tblPerimeterCorrection.ShowHelp"))));
            // 
            // unePerimeterSpecified
            // 
            this.helpProvider1.SetHelpKeyword(this.unePerimeterSpecified, resources.GetString("unePerimeterSpecified.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.unePerimeterSpecified, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("unePerimeterSpecified.HelpNavigator"))));
            resources.ApplyResources(this.unePerimeterSpecified, "unePerimeterSpecified");
            this.unePerimeterSpecified.MaskInput = "nnnnnn.n";
            this.unePerimeterSpecified.MaxValue = ((object)(999999.9));
            this.unePerimeterSpecified.MinValue = 0;
            this.unePerimeterSpecified.Name = "unePerimeterSpecified";
            this.unePerimeterSpecified.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.unePerimeterSpecified.PromptChar = ' ';
            this.helpProvider1.SetShowHelp(this.unePerimeterSpecified, ((bool)(resources.GetObject("unePerimeterSpecified.ShowHelp"))));
            this.unePerimeterSpecified.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            // 
            // lblPerimeterSpecifiedUnit
            // 
            resources.ApplyResources(this.lblPerimeterSpecifiedUnit, "lblPerimeterSpecifiedUnit");
            this.lblPerimeterSpecifiedUnit.Name = "lblPerimeterSpecifiedUnit";
            this.helpProvider1.SetShowHelp(this.lblPerimeterSpecifiedUnit, ((bool)(resources.GetObject("lblPerimeterSpecifiedUnit.ShowHelp"))));
            // 
            // chkPerimeterSpecified
            // 
            resources.ApplyResources(this.chkPerimeterSpecified, "chkPerimeterSpecified");
            this.helpProvider1.SetHelpKeyword(this.chkPerimeterSpecified, resources.GetString("chkPerimeterSpecified.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkPerimeterSpecified, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkPerimeterSpecified.HelpNavigator"))));
            this.chkPerimeterSpecified.Name = "chkPerimeterSpecified";
            this.helpProvider1.SetShowHelp(this.chkPerimeterSpecified, ((bool)(resources.GetObject("chkPerimeterSpecified.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // PerimeterCorrectionUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tblPerimeterCorrection);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.Name = "PerimeterCorrectionUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.tblPerimeterCorrection.ResumeLayout(false);
            this.tblPerimeterCorrection.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.unePerimeterSpecified)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPerimeterSpecified)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
