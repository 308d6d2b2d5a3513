using System.Diagnostics;
using System.Net.Mail;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.Gui.ActivationView;

/// <summary>
/// Presenter for disclaimers, can be used for demo, trial, educational license or when checking if the app is licensed
/// </summary>
public class LicenseDisclaimerPresenter : BasePresenter {
	/// <summary>
	/// Resolved from the service locator on every access, so the settings instance is never cached
	/// here.
	/// </summary>
	private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();
	private static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

	/// <summary>
	/// Returns true if the user has an cached demoEmail
	/// </summary>
	public bool HasDemoEmail => !string.IsNullOrEmpty(DemoEmail);

	/// <summary>
	/// Saves and gets the email address for later use
	/// </summary>
	public string DemoEmail {
		// Reads through to user settings, so the demo address persists beyond this presenter's
		// lifetime.
		get => UserSettings.DemoEmail;
		set => UserSettings.DemoEmail = value;
	}

	public LicenseDisclaimerPresenter(ILicenseDisclaimerView view) : base(view) {
	}

	/// <summary>
	/// Opens the Gardavik Elements url in the the default browser
	/// </summary>
	public void GoToGardavikWebsiteProductElements() {
		// Passing a URL to Process.Start relies on the shell opening it in the default browser.
		Process.Start(ApplicationSettings.GardavikWebsiteProductElements);
	}

	/// <summary>
	/// Opens the webshop page for Gardavik Elements in the default browser
	/// </summary>
	public void GoToGardavikWebshopProductElements() {
		Process.Start(ApplicationSettings.GardavikWebShopProductElements);
	}

	/// <summary>
	/// Check if given email address is valid with return values
	/// </summary>
	/// <param name="email">The email address that needs to validated</param>
	/// <returns>True if the email is a valid email address</returns>
	public bool IsValidEmail(string email) {
		// MailAddress throws on null, empty or malformed input; any exception means invalid.
		try {
			_ = new MailAddress(email);
			return true;
		}
		catch {
			return false;
		}
	}

	/// <summary>
	/// Send a message to the LicenseServer that we are going to use the demo version
	/// </summary>
	public void SendMessageStartingDemoToGardavik() {
		// Without a stored demo address nothing is sent to the licence server.
		if (HasDemoEmail) {
			LicenseServerFactory.CreateLicenseServer().StartDemoLog(DemoEmail);
		}
	}
}
