/*
 * Shows one license disclaimer panel, picked by the DisclaimerType setter, and records which
 * activation path the user chose before closing the host form. Clicks go to a
 * LicenseDisclaimerPresenter created in the constructor. Every launch path ends in BtnLaunchClick,
 * which closes the parent form and leaves LaunchActivation as the outcome. Starting the demo needs
 * an email: if the presenter has none, the email panel replaces the disclaimers, and its button
 * validates and stores the address before the demo starts.
 */
using Gardavik.NuoGui.Presenters.Gui.ActivationView;
using System;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.ModelViewPresenter;

namespace Gardavik.NuoGui.Views.Gui.ActivationView
{
  public partial class LicenseDisclaimerUserControl : BaseView, ILicenseDisclaimerView
  {
    private DisclaimerType _disclaimerType = DisclaimerType.Demo;

    public DisclaimerType DisclaimerType
    {
      get
      {
        return _disclaimerType;
      }
      
      // Only this setter toggles panel visibility, so the field's default of Demo changes no panel
      // until a value is assigned.
      set
      {
        _disclaimerType = value;
        ShowDisclaimer(_disclaimerType);
      }
    }

    internal LaunchActivationType LaunchActivation { get; private set; }

    private LicenseDisclaimerPresenter DisclaimersLicenseFormsPresenter => (LicenseDisclaimerPresenter)Presenter;

    public LicenseDisclaimerUserControl()
    {
      InitializeComponent();
      // Stays NoActivation unless an activate button sets it, so a plain launch or demo start
      // closes with NoActivation.
      LaunchActivation = LaunchActivationType.NoActivation;
      Presenter = new LicenseDisclaimerPresenter(this);
    }

    private void BtnGoToWebsiteClick(object sender, EventArgs e)
    {
      DisclaimersLicenseFormsPresenter.GoToGardavikWebsiteProductElements ();
    }

    private void BtnActivateOldStyleClick(object sender, EventArgs e)
    {
      LaunchActivation = LaunchActivationType.OldStyleActivation;
      BtnLaunchClick(sender, EventArgs.Empty);
    }
    private void BtnActivateNewStyleClick(object sender, EventArgs e)
    {
      LaunchActivation = LaunchActivationType.NewStyleActivation;
      BtnLaunchClick(sender, EventArgs.Empty);
    }

    private void BtnStartAsDemoClick(object sender, EventArgs e)
    {

      if (!DisclaimersLicenseFormsPresenter.HasDemoEmail)
      {
        ShowDemoEmail();
        return;
      }
      DisclaimersLicenseFormsPresenter.SendMessageStartingDemoToGardavik();
      BtnLaunchClick(sender, new EventArgs());
    }

    /// <summary>
    /// An invalid address shows a message box and keeps the email panel open, so nothing is stored
    /// or sent.
    /// </summary>
    private void BtnStartDemoClick(object sender, EventArgs e)
    {
      if (!DisclaimersLicenseFormsPresenter.IsValidEmail(txtEmail.Text))
      {
        MessageBox.Show(this, LicenseDisclaimerUserControlResources.SpecifiedEmailIsIncorrect, LicenseDisclaimerUserControlResources.IncorrectEmail, MessageBoxButtons.OK);
        return;
      }

      DisclaimersLicenseFormsPresenter.DemoEmail = txtEmail.Text;
      DisclaimersLicenseFormsPresenter.SendMessageStartingDemoToGardavik();
      BtnLaunchClick(sender, new EventArgs());

    }

    /// <summary>
    /// Parent must be a Form, or the cast throws.
    /// </summary>
    private void BtnLaunchClick(object sender, EventArgs e)
    {
      ((Form)Parent).Close();
    }

    /// <summary>
    /// Each of the four shown enum values makes exactly one disclaimer panel visible; for example,
    /// Trial shows only tblTrial.
    /// </summary>
    private void ShowDisclaimer(DisclaimerType disclaimerType)
    {
      tblDemo.Visible = disclaimerType == DisclaimerType.Demo;
      tblTrial.Visible = disclaimerType == DisclaimerType.Trial;
      tblSchool.Visible = disclaimerType == DisclaimerType.Educational;
      tblControl.Visible = disclaimerType == DisclaimerType.Check;
      tblDemoEmail.Visible = false;
    }

    private void ShowDemoEmail()
    {
      tblDemo.Visible = false;
      tblTrial.Visible = false;
      tblSchool.Visible = false;
      tblControl.Visible = false;
      tblDemoEmail.Visible = true;
    }
  }
}
