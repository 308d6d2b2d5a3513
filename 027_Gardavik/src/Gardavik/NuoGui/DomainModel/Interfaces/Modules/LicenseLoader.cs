/*
 * Keeps a per-user module license record as an XML tree in memory and persists it as a
 * password-protected zip (modules.lic) in the local application folder, extracting it to a
 * temporary modules.tmp file for each read and deleting that file after each load or save. Init
 * stores the installed modules and calls LoadLicenses, which loads or recreates the XML and then
 * takes one of two paths: fetch license data from an IDP license server, or check each active
 * module online through an ILicenseServer. Migration state and the license_through_idp flag are
 * stored inside the XML, so the chosen path is remembered across runs. Client number, user,
 * offline flag, license type and active modules all feed an MD5 key stored in the key element. On
 * load, a key or user mismatch drops the license to Demo with all modules off.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Ionic.Zip;
using log4net;
using Newtonsoft.Json;
using Gardavik.Elements.Config;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces.Properties;
using Gardavik.NuoGui.DomainModel.Library.Modules;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
	/// <summary>
	/// Most members dereference _currentXml, so Init must run before anything else is called on an
	/// instance.
	/// </summary>
	public class LicenseLoader
	{
		/// <summary>
		/// Receives debug traces of which license path ran and where the data came from.
		/// </summary>
		private static readonly ILog DiagnosticLogger = LogManager.GetLogger("LicenseLog");

		/// <summary>
		/// Passed through LicenseHelper.Decode to get the zip password, which both Unzip and Zip
		/// use; if the two disagree, saved files cannot be read back.
		/// </summary>
		private static readonly byte[] BZip = System.Text.Encoding.ASCII.GetBytes("ZIP_PASSWORD_PLACEHOLDER");

		/// <summary>
		/// Decoded and appended last to the hash input in CalculateHashKey; changing it invalidates
		/// the key stored in every existing license file.
		/// </summary>
		private static readonly byte[] BLicense = System.Text.Encoding.ASCII.GetBytes("LICENSE_SALT_PLACEHOLDER");

		/// <summary>
		/// Used only by CheckLicenseThroughIdpAvailability, to show migration messages or ask
		/// yes/no questions.
		/// </summary>
		private readonly ILicenseMigrationDialog _licenseMigrationDialog;

		public LicenseLoader(ILicenseMigrationDialog licenseMigrationDialog)
		{
			_licenseMigrationDialog = licenseMigrationDialog;
		}

		#region Fields and properties


		/// <summary>
		/// In-memory license document, replaced wholesale by LoadXmlFromFile and
		/// CreateEmptyLicenseXml; SaveXmlToFile does nothing while it is null.
		/// </summary>
		private XElement _currentXml;
		private string _emailAddress;
		/// <summary>
		/// Maps UI module code to display name; keys decide which license elements are added, kept
		/// or removed, and values become the name attribute.
		/// </summary>
		private Dictionary<string, string> _installedModules;

		/// <summary>
		/// Mirrored into the clientnumber element on every save, and read back on load, where an
		/// empty element gives 0.
		/// </summary>
		public virtual int ClientNr { get; private set; }

		public virtual string EmailAddress
		{
			// Coalescing means SetClientNr comparisons and XML writes never see null.
			get { return _emailAddress ?? string.Empty; }
			private set { _emailAddress = value; }
		}

		/// <summary>
		/// Resolved from the service locator on every access rather than cached.
		/// </summary>
		private static IIdpLicenseServer IdpLicenseServer => ServiceLocator.Container.Resolve<IIdpLicenseServer>();

		private static string ApplicationDataMap => ApplicationSettings.LocalApplicationFolder;

		private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();

		/// <summary>
		/// Plain XML written before zipping; its file name must stay "modules.tmp" because Zip
		/// stores the file under that name and Unzip rejects archives without that entry.
		/// </summary>
		private static string LicenseFileTemp => System.IO.Path.Combine(ApplicationDataMap, "modules.tmp");

		private static string LicenseFile => System.IO.Path.Combine(ApplicationDataMap, "modules.lic");

		#endregion

		#region Events (public)

		public virtual event EventHandler LicensesChanged;

		private void InvokeLicensesChanged()
		{
			LicensesChanged?.Invoke(this, EventArgs.Empty);
		}

		#endregion

		#region Methods (public)

		/// <summary>
		/// Builds an admin license server through the factory and runs the normal (not forced)
		/// load.
		/// </summary>
		public virtual void Init(Dictionary<string, string> installedModules)
		{
			_installedModules = installedModules;
			var licenseServer = LicenseServerFactory.CreateLicenseServer();
			LoadLicenses(licenseServer, LoginStartMode.Normal);
		}

		/// <summary>
		/// Switches back to the admin path and resets migration state, saving before activationFunc
		/// runs, so the reset persists even if activation throws; returns activationFunc's result.
		/// </summary>
		public bool ForceOldStyleLoginActivation(Func<bool> activationFunc)
		{
			LicenseThroughIdp = false;
			MigrationState = LicenseMigrationState.InitialState;
			SaveXmlToFile();
			return activationFunc.Invoke();
		}

		/// <summary>
		/// The flag is saved before loading because LoadLicenses rereads the XML from disk; once
		/// the flag reads back as 1, the IDP branch runs without consulting the null server. Forced
		/// also makes the online check run for a designated offline user.
		/// </summary>
		public void ForceIdpLogin()
		{
			LicenseThroughIdp = true;
			SaveXmlToFile();
			LoadLicenses(null, LoginStartMode.Forced);
		}

		private void LoadLicenses(ILicenseServer licenseServer, LoginStartMode loginStartMode)
		{
			// LoadXmlFromFile reports whether a file existed; without one there is no remembered
			// choice, so the admin path is the default unless migration data says otherwise.
			if (!LoadXmlFromFile())
			{
				LicenseThroughIdp = false;
			}

			// CreateEmptyLicenseXml writes 0 here, so a fresh document parses; int.Parse throws on
			// an empty or non-numeric value.
			var clientNumber = int.Parse(GetElement(_currentXml, XClientNumber));

			var licenseThroughIdp = LicenseThroughIdp;
			// Short-circuit: when the flag is already set, migration data is not fetched and the
			// admin server is not contacted.
			if (licenseThroughIdp || CheckMigrationState(licenseServer, clientNumber))
			{
				HandleLicensesThroughIdp(loginStartMode);
			}
			else
			{
				HandleLicensesThroughAdmin(licenseServer);
			}

			// Saves after either path so that migration state, flag and recomputed key reach the
			// file.
			SaveXmlToFile();
		}

		/// <summary>
		/// When the server has no data, builds LicenseMigrationData from the stored state, an empty
		/// message and true. The new state is written into the XML before the decision; a true
		/// result means the IDP path should be used.
		/// </summary>
		private bool CheckMigrationState(ILicenseServer licenseServer, int clientNumber)
		{
			var previousMigrationState = MigrationState;
			if (!licenseServer.TryGetMigrationData(clientNumber, out LicenseMigrationData migrationData))
			{
				migrationData = new LicenseMigrationData(previousMigrationState, string.Empty, true);
			}

			MigrationState = migrationData.MigrationState;
			return CheckLicenseThroughIdpAvailability(migrationData, previousMigrationState);
		}

		/// <summary>
		/// Mutates MigrationState and LicenseThroughIdp and may show dialogs, but does not save;
		/// the first tuple item is the flag after that update.
		/// </summary>
		public (bool forcedIdpLogin, bool oldStyleLoginIsDisabled) OldStyleLoginIsDisabled(ILicenseServer licenseServer, int clientNumber)
		{
			var oldStyleLoginIsDisabled = CheckMigrationState(licenseServer, clientNumber);
			return (LicenseThroughIdp, oldStyleLoginIsDisabled);
		}

		/// <summary>
		/// Decision table per migration state. Each case sets the stored flag and returns whether
		/// licenses now go through the IDP.
		/// </summary>
		private bool CheckLicenseThroughIdpAvailability(LicenseMigrationData migrationData, LicenseMigrationState previousMigrationState)
		{
			var migrationState = migrationData.MigrationState;
			var message = migrationData.GetMessage();
			switch (migrationState)
			{
				// Early states stay on the admin path silently.
				case LicenseMigrationState.InitialState:
				case LicenseMigrationState.PreInformWeb:
					LicenseThroughIdp = false;
					return false;
				// Only informs the user; the admin path stays in use whatever the dialog does.
				case LicenseMigrationState.PreInformHimt:
					if (!string.IsNullOrEmpty(message))
					{
						_licenseMigrationDialog.ShowMessage(message);
					}
					LicenseThroughIdp = false;
					return false;
				case LicenseMigrationState.OptInWeb:
					// Opts in only when the data came from the server (IsPreviousState false) and
					// either there is no message or the user says yes. For example, server state
					// OptInWeb with a message the user declines gives flag 0 and the admin path.
					var activateLicense = !migrationData.IsPreviousState && (string.IsNullOrEmpty(message) || _licenseMigrationDialog.ShowQuestion(message));
					LicenseThroughIdp = activateLicense;
					return activateLicense;
				// The flag is set before asking. A repeat of the stored state or an empty message
				// accepts silently. A refusal replaces the whole document with an empty Demo one,
				// which lacks both the flag and migration_state elements, so they read back as
				// false and InitialState.
				case LicenseMigrationState.OptInHimt:
					LicenseThroughIdp = true;
					if (migrationState == previousMigrationState || string.IsNullOrEmpty(message))
					{
						return true;
					}
					if (_licenseMigrationDialog.ShowQuestion(message))
					{
						return true;
					}
					CreateEmptyLicenseXml();
					return false;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Stored as text in migration_state; a missing element reads as InitialState. Text
		/// conversion is done by LicenseServerJsonBased in both directions.
		/// </summary>
		private LicenseMigrationState MigrationState
		{
			get
			{
				var migrationState = (string)_currentXml.Element(XMigrationState);
				return migrationState == null
					? LicenseMigrationState.InitialState
					: LicenseServerJsonBased.GetMigrationState(migrationState);
			}
			set
			{
				var migrationStateAsText = LicenseServerJsonBased.GetMigrationStateAsText(value);
				SetElement(_currentXml, XMigrationState, migrationStateAsText);
			}
		}

		public virtual bool LicenseThroughIdp
		{
			// Stored as "1"/"0"; a missing element reads as false.
			get { return GetElement(_currentXml, XLicenseThroughIdp) == "1"; }
			private set { SetElement(_currentXml, XLicenseThroughIdp, value ? "1" : "0"); }
		}

		private void HandleLicensesThroughIdp(LoginStartMode loginStartMode)
		{
			// A designated offline user skips the server unless the login is forced; the document
			// from the file is then kept as loaded.
			var checkOnline = !IsDesignatedOfflineUser || loginStartMode == LoginStartMode.Forced;
			DiagnosticLogger.Debug($"License check through IDP; online check: {checkOnline}");
			if (!checkOnline)
			{
				return;
			}

			var tryResult = IdpLicenseServer.TryGetLicenseData(loginStartMode, out var licenseData);
			switch (tryResult)
			{
				case TryResult.Connected:
					UpdateLicenseXml(licenseData);
					DiagnosticLogger.Debug("Update of license file from IDP");
					break;
				// Per the log text, licenseData here comes from a local backup rather than the
				// IDP, but it is applied the same way.
				case TryResult.Disconnected:
				case TryResult.MaxOfflineTimeExceeded:
					UpdateLicenseXml(licenseData);
					DiagnosticLogger.Debug("Update of license file from local backup");
					break;
				// No usable login state: licenses fall back to an empty Demo document.
				case TryResult.Uninitialized:
				case TryResult.LoggedOut:
					CreateEmptyLicenseXml();
					DiagnosticLogger.Debug("Create empty license file");
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void UpdateLicenseXml(LicenseData licenseData)
		{
			// The ModuleCodeMappings setting is JSON mapping an upper-case UI module code to
			// article codes; all article codes are flattened for the processor, e.g.
			// {"CALC":["A1","A2"]} gives ["A1","A2"].
			var moduleCodeMappings = GetModuleCodeMappings(ApplicationSettings.ModuleCodeMappings);
			var articleCodes = moduleCodeMappings?.Values.SelectMany(x => x).ToArray() ?? Array.Empty<string>();
			var licenseDataProcessor = new LicenseDataProcessor(ServiceLocator.Container, articleCodes, licenseData);

			// Client number and email change only when the processor yields a number; SetClientNr
			// saves if anything differs.
			if (licenseDataProcessor.TryGetClientNumber(out var clientNumberString))
			{
				SetClientNr(int.Parse(clientNumberString), licenseData.Email);
			}

			if (!licenseDataProcessor.TryGetLicenseType(out var licenseType))
			{
				licenseType = LicenseType.Demo;
			}

			// clientNumberString stays null when TryGetClientNumber failed, so no refinement
			// happens.
			licenseType = RefineLicenseType(licenseType, clientNumberString);
			LicenseType = licenseType;

			// This setter also saves the file.
			IsDesignatedOfflineUser = false;

			// Modules are set before SetLicenseKey so the key covers the new activation state; the
			// event fires last, once everything is consistent.
			var moduleLicenses = licenseDataProcessor.GetMainModules();
			SetModuleLicenses(moduleCodeMappings, moduleLicenses);
			SetLicenseKey();
			InvokeLicensesChanged();
		}

		/// <summary>
		/// Standard with client number "100000" becomes Gardavik; any other number, e.g. "100001",
		/// stays Standard.
		/// </summary>
		private static LicenseType RefineLicenseType(LicenseType licenseType, string clientNumber)
		{
			if (licenseType == LicenseType.Standard && clientNumber == ClientNumberGardavik)
			{
				licenseType = LicenseType.Gardavik;
			}
			return licenseType;
		}

		/// <summary>
		/// For each installed module, looks up its upper-cased code in the mapping. The first
		/// license whose article code is in that list activates the module; otherwise it is
		/// deactivated. Example: installed "calc" maps via "CALC" to ["A1","A2"]; a non-trial
		/// license for "A2" with no end date gives ActivateModule("calc", Full, DateTime.MaxValue).
		/// </summary>
		private void SetModuleLicenses(IDictionary<string, string[]> moduleCodeMappings, IEnumerable<ModuleLicense> moduleLicenses)
		{
			var moduleLicenseArray = moduleLicenses.ToArray();
			foreach (var moduleCodeKv in _installedModules)
			{
				var uiModuleCode = moduleCodeKv.Key;
				if (moduleCodeMappings == null || !moduleCodeMappings.TryGetValue(uiModuleCode.ToUpperInvariant(), out var articleCodes))
				{
					articleCodes = Array.Empty<string>();
				}
				var moduleLicense = moduleLicenseArray.FirstOrDefault(x => articleCodes.Contains(x.ArticleCode));
				if (moduleLicense != null)
				{
					// A null end date means no expiry; MaxValue always passes IsValidDate.
					var endDate = moduleLicense.EndDate ?? DateTime.MaxValue;
					var type = GetModuleLicenseType(moduleLicense.IsTrialLicense);
					ActivateModule(uiModuleCode, type, endDate);
				}
				else
				{
					DeactivateModule(uiModuleCode);
				}
			}
		}

		private static IDictionary<string, string[]> GetModuleCodeMappings(string mappings)
		{
			// A missing setting yields null, which SetModuleLicenses treats as no article codes,
			// deactivating every module; malformed JSON makes JsonConvert throw.
			return mappings == null ? null : JsonConvert.DeserializeObject<IDictionary<string, string[]>>(mappings);
		}

		private static ModuleLicenseType GetModuleLicenseType(bool isTrial)
		{
			return isTrial ? ModuleLicenseType.Trial : ModuleLicenseType.Full;
		}

		private void HandleLicensesThroughAdmin(ILicenseServer licenseServer)
		{
			// Demo and Student licenses never go online, so a null server only throws when a paid
			// type needs checking.
			var checkOnline = CheckOnlineIsRequired();
			DiagnosticLogger.Debug($"License check through admin; online check: {checkOnline}");
			if (checkOnline)
			{
				if (licenseServer == null)
				{
					throw new ArgumentNullException(nameof(licenseServer));
				}
				CheckOnline(licenseServer);
			}
		}

		public virtual LicenseType LicenseType { get; private set; }

		/// <summary>
		/// These numbers are stored in the licensetype element and, as two digits, in the hash
		/// input; renumbering invalidates existing files and keys.
		/// </summary>
		private static int GetLicenseTypeAsInt(LicenseType licenseType)
		{
			switch (licenseType)
			{
				case LicenseType.Gardavik:
					return 1;
				case LicenseType.Demo:
					return 2;
				case LicenseType.Standard:
					return 3;
				case LicenseType.Educational:
					return 4;
				case LicenseType.Student:
					return 5;
				case LicenseType.Check:
					return 6;
				default:
					throw new ArgumentOutOfRangeException(nameof(licenseType));
			}
		}

		/// <summary>
		/// Stored in each active element; ModuleIsActive compares the raw values 1 and 2, so the
		/// two must stay in step. A combined Full|Trial value has no number and throws.
		/// </summary>
		private static int GetModuleLicenseTypeAsInt(ModuleLicenseType moduleLicenseType)
		{
			switch (moduleLicenseType)
			{
				case ModuleLicenseType.No:
					return 0;
				case ModuleLicenseType.Full:
					return 1;
				case ModuleLicenseType.Trial:
					return 2;
				default:
					throw new ArgumentOutOfRangeException(nameof(moduleLicenseType));
			}
		}

		public virtual List<string> GetActiveCalculationModules(ModuleLicenseType moduleLicenseType)
		{
			// Keys come out sorted by module code, from GetActiveModules' ordering.
			return GetActiveModules(moduleLicenseType).Keys.ToList();
		}

		public void SetModuleLicense(string code, ModuleLicenseType moduleLicenseType, DateTime endDate)
		{
			// Rekeys, saves and notifies only when an element was created or a value actually
			// changed.
			if (ActivateModule(code, moduleLicenseType, endDate))
			{
				SetLicenseKey();
				SaveXmlToFile();
				InvokeLicensesChanged();
			}
		}

		/// <summary>
		/// Returns true when the license element is new or either its active value or its end date
		/// changed.
		/// </summary>
		private bool ActivateModule(string code, ModuleLicenseType moduleLicenseType, DateTime endDate)
		{
			var newModule = false;
			var element = _currentXml.Elements(XLicenses).Elements(XLicense).FirstOrDefault(p => (string)p.Attribute(XModule) == code);
			if (element == null)
			{
				element = new XElement(XLicense);
				element.Add(new XAttribute(XModule, code)); // new attribute
				newModule = true;
			}

			var intValue = GetModuleLicenseTypeAsInt(moduleLicenseType);
			newModule |= SetElement(element, XActive, intValue.ToString(CultureInfo.CurrentCulture));
			// End dates are always written as dd-MM-yyyy, the same format the hash and other
			// writers use.
			newModule |= SetElement(element, XEndDate, endDate.ToString("dd-MM-yyyy"));
			return newModule;
		}

		public void SetLicenseType(LicenseType licenseType)
		{
			// A no-op when unchanged, so no save or event.
			if (LicenseType != licenseType)
			{
				LicenseType = licenseType;
				SetLicenseKey();
				SaveXmlToFile();
				InvokeLicensesChanged();
			}
		}

		/// <summary>
		/// Compares each field separately but saves at most once, only if either changed.
		/// </summary>
		public void SetClientNr(int clientNr, string emailAddress)
		{
			var changed = false;
			if (ClientNr != clientNr)
			{
				ClientNr = clientNr;
				SetElement(_currentXml, XClientNumber, clientNr.ToString(CultureInfo.CurrentCulture));
				changed = true;
			}

			if (EmailAddress != emailAddress)
			{
				EmailAddress = emailAddress;
				SetElement(_currentXml, XEmail, emailAddress);
				changed = true;
			}

			if (changed)
			{
				SaveXmlToFile();
			}
		}

		/// <summary>
		/// The setter saves immediately; the offline value is part of the hash input, and
		/// SaveXmlToFile recomputes the key before writing.
		/// </summary>
		public bool IsDesignatedOfflineUser
		{
			get { return GetElement(_currentXml, XOffline) == "1"; }
			private set
			{
				SetElement(_currentXml, XOffline, value ? "1" : "0");
				SaveXmlToFile();
			}
		}

		public void ResetIsDesignatedOfflineUser()
		{
			IsDesignatedOfflineUser = false;
		}

		/// <summary>
		/// The return value says whether a license file existed, not whether it loaded: a corrupt
		/// file is deleted and replaced by an empty document, yet true is still returned.
		/// </summary>
		private bool LoadXmlFromFile()
		{
			CleanTempFiles();
			var loaded = false;
			var licenseFileExists = System.IO.File.Exists(LicenseFile);
			if (licenseFileExists)
			{
				// Unzip deletes the zip on any failure, so the temp file's existence is what shows
				// extraction worked.
				Unzip(LicenseFile, LicenseFileTemp);
				if (System.IO.File.Exists(LicenseFileTemp))
				{
					try
					{
						// Setting Normal clears attributes such as read-only, so the later delete
						// or overwrite of this file is not blocked.
						System.IO.File.SetAttributes(LicenseFile, System.IO.FileAttributes.Normal);
						var date = System.IO.File.GetLastAccessTime(LicenseFile);
						System.IO.File.SetLastAccessTime(LicenseFile, date);
						_currentXml = XElement.Load(LicenseFileTemp);

						// client nr
						var clientNumber = (string)_currentXml.Element(XClientNumber);
						// An empty value gives 0; non-numeric text throws and is handled by the
						// catch below, which deletes the file.
						ClientNr = string.IsNullOrEmpty(clientNumber) ? 0 : int.Parse(clientNumber);

						// email address
						var emailAddress = (string)_currentXml.Element(XEmail);
						EmailAddress = emailAddress ?? string.Empty;

						// license type
						var licenseType = (string)_currentXml.Element(XLicenseType);
						LicenseType = LicenseHelper.GetLicenseTypeFromString(licenseType);

						// Entries added here are inactive, so they do not enter the hash and
						// cannot make the key check fail; missing modules get today's date.
						AddMissingModulesToXml(DateTime.Now);
						if (FeatureSwitch.IsTweakUserIdEnabled)
						{
							SetGlobalUserId();
						}

						// The user must match case-insensitively and the stored key must equal the
						// recomputed one; otherwise the license drops to Demo with all modules
						// off.
						if (!CheckUser() || !CheckLicenseKey())
						{
							DeactivateLicense();
						}

						// Removal runs after the key check because removed modules may have been
						// active and part of the hash; removing first would break a valid key.
						RemoveNotInstalledModulesFromXml();

						loaded = true;
					}
					catch (Exception)
					{
						System.IO.File.Delete(LicenseFile);
					}

					CleanTempFiles();
				}
			}

			if (!loaded)
			{
				CreateEmptyLicenseXml();
			}

			return licenseFileExists;
		}

		/// <summary>
		/// Copies the stored user into LicenseHelper.UserId; with the switch on, the following
		/// CheckUser therefore compares the file's user with itself.
		/// </summary>
		private void SetGlobalUserId()
		{
			var userElement = _currentXml.Element(XUser);
			if (userElement != null)
			{
				LicenseHelper.UserId = userElement.Value;
			}
		}

		/// <summary>
		/// Module matching is exact and case-sensitive on the module attribute, unlike the
		/// upper-casing used for code mappings.
		/// </summary>
		private void RemoveNotInstalledModulesFromXml()
		{
			var licensesElement = _currentXml.Element(XLicenses);
			if (licensesElement != null)
			{
				var descendants = licensesElement.Descendants(XLicense).ToArray();
				for (var i = 0; i < descendants.Length; i++) // don't use foreach here because we want to remove elements
				{
					var element = descendants[i];
					if (_installedModules.All(x => !ElementCorrespondsToModule(element, x.Key)))
					{
						element.Remove();
					}
				}
			}
		}

		private static bool ElementCorrespondsToModule(XElement element, string moduleCode)
		{
			return element.Attributes().Any(a => a.Name == XModule && a.Value == moduleCode);
		}

		/// <summary>
		/// Creates the licenses element if absent. New modules get active 0 and the given end date;
		/// existing entries only have their name refreshed, with activation and date untouched.
		/// </summary>
		private void AddMissingModulesToXml(DateTime endDate)
		{
			var licensesElement = _currentXml.Element(XLicenses);
			if (licensesElement == null)
			{
				licensesElement = new XElement(XLicenses);
				_currentXml.Add(licensesElement);
			}

			foreach (var installedModule in _installedModules)
			{
				var moduleCode = installedModule.Key;
				var descendant = licensesElement.Descendants(XLicense).FirstOrDefault(e => ElementCorrespondsToModule(e, moduleCode));
				if (descendant == null)
				{
					// new element
					licensesElement.Add(new XElement(XLicense,
						new XAttribute(XModule, moduleCode),
						new XAttribute(XName, installedModule.Value),
						new XElement(XActive, GetModuleLicenseTypeAsInt(ModuleLicenseType.No)),
						new XElement(XEndDate, endDate.ToString("dd-MM-yyyy"))));
				}
				else
				{
					var nameAttribute = descendant.Attribute(XName);
					if (nameAttribute == null || nameAttribute.Value != installedModule.Value) // update of the name while xml entry exists
					{
						descendant.SetAttributeValue(XName, installedModule.Value);
					}
				}
			}
		}

		public string UserId
		{
			get
			{
				// Student licenses report an empty user, so their files store an empty user and
				// CheckUser compares against empty.
				return LicenseType == LicenseType.Student ? string.Empty : LicenseHelper.UserId;
			}
			// Allowed only when the feature switch is on; a real change marks the user as
			// designated offline, and that setter saves the file.
			set
			{
				if (!FeatureSwitch.IsTweakUserIdEnabled)
				{
					throw new InvalidOperationException("User ID cannot be tweaked");
				}

				if (LicenseHelper.UserId != value)
				{
					LicenseHelper.UserId = value;
					IsDesignatedOfflineUser = true;
				}
			}
		}

		/// <summary>
		/// Writes the properties into the XML, recomputes the key after them so it covers their
		/// values, writes plain XML to the temp file, zips it over modules.lic, and deletes the
		/// temp file.
		/// </summary>
		private void SaveXmlToFile()
		{
			if (_currentXml != null)
			{
				SetElement(_currentXml, XUser, UserId);
				SetElement(_currentXml, XClientNumber, ClientNr.ToString(CultureInfo.CurrentCulture));
				SetElement(_currentXml, XEmail, EmailAddress);
				// Must precede SetLicenseKey, because CalculateHashKey reads the license type from
				// this element rather than from the property.
				SetElement(_currentXml, XLicenseType, GetLicenseTypeAsInt(LicenseType).ToString(CultureInfo.CurrentCulture));
				SetLicenseKey();

				if (!System.IO.Directory.Exists(ApplicationDataMap))
				{
					System.IO.Directory.CreateDirectory(ApplicationDataMap);
				}

				_currentXml.Save(LicenseFileTemp);
				Zip(LicenseFileTemp, LicenseFile);
				// Stamps the zip's last access time with the save time.
				System.IO.File.SetLastAccessTime(LicenseFile, DateTime.Now);

				CleanTempFiles();
			}
		}

		/// <summary>
		/// Resets to Demo with client 0 and raises the event, but does not save; callers such as
		/// LoadLicenses save afterwards.
		/// </summary>
		private void CreateEmptyLicenseXml()
		{
			LicenseType = LicenseType.Demo;
			ClientNr = 0;
			EmailAddress = string.Empty;
			// The key element starts empty so SetLicenseKey, which only updates an existing key
			// element, can fill it.
			_currentXml = new XElement(XGardavikElements,
				new XElement(XClientNumber, ClientNr),
				new XElement(XUser, UserId),
				new XElement(XLicenseType, GetLicenseTypeAsInt(LicenseType)),
				new XElement(XKey, string.Empty));

			// Demo modules get an end date six months ahead, though ModuleHasValidDate ignores
			// dates for Demo anyway.
			AddMissingModulesToXml(DateTime.Now.AddMonths(6));
			SetLicenseKey();
			InvokeLicensesChanged();
		}

		private void DeactivateLicense()
		{
			// SetLicenseType saves only when the type differs; the module changes below are then
			// rekeyed but not saved.
			SetLicenseType(LicenseType.Demo);
			DeactivateAllModules();
		}

		private void DeactivateAllModules()
		{
			foreach (var element in _currentXml.Elements(XLicenses).Elements(XLicense))
			{
				SetElement(element, XActive, GetModuleLicenseTypeAsInt(ModuleLicenseType.No).ToString(CultureInfo.CurrentCulture));
			}

			SetLicenseKey();
			InvokeLicensesChanged();
		}

		/// <summary>
		/// Does not rekey; callers run SetLicenseKey afterwards.
		/// </summary>
		private void DeactivateModule(string code)
		{
			foreach (var element in _currentXml.Elements(XLicenses).Elements(XLicense))
			{
				// code element
				var codeValue = GetAttribute(element, XModule);
				if (codeValue == code)
				{
					// is active
					SetElement(element, XActive, GetModuleLicenseTypeAsInt(ModuleLicenseType.No).ToString(CultureInfo.CurrentCulture));
				}
			}
		}

		private void UpdateEndDate(string code, DateTime endDate)
		{
			foreach (var element in _currentXml.Elements(XLicenses).Elements(XLicense))
			{
				var codeValue = GetAttribute(element, XModule);
				// A null or empty code applies the date to every module.
				if (string.IsNullOrEmpty(code) || codeValue == code)
				{
					SetElement(element, XEndDate, endDate.ToString("dd-MM-yyyy"));
				}
			}
		}

		private bool CheckOnlineIsRequired()
		{
			return LicenseType != LicenseType.Demo && LicenseType != LicenseType.Student;
		}

		private void CheckOnline(ILicenseServer licenseServer)
		{
			// Only Full and Trial modules are checked; with none, nothing is contacted and no
			// event fires.
			var moduleLicenses = GetActiveModules(ModuleLicenseType.Full | ModuleLicenseType.Trial);
			if (moduleLicenses.Count > 0)
			{
				var clientNumber = int.Parse(GetElement(_currentXml, XClientNumber));
				var email = GetElement(_currentXml, XEmail);

				foreach (var moduleLicense in moduleLicenses)
				{
					var module = moduleLicense.Key;

					var endDate = DateTime.MinValue;
					// A false result deactivates the module, but any end date the server returned
					// is still applied below.
					if (!licenseServer.CheckModule(clientNumber, email, module, out endDate))
					{
						DeactivateModule(module);
					}

					if (endDate != DateTime.MinValue)
					{
						// Comparing short date strings ignores time of day, so only a different
						// calendar date triggers a write.
						if (endDate.ToShortDateString() != moduleLicense.Value.ToShortDateString())
						{
							UpdateEndDate(module, endDate);
						}
					}
				}

				// Rekeyed once after the loop so the key covers every deactivation and date
				// change.
				SetLicenseKey();
				InvokeLicensesChanged();
			}
		}

		/// <summary>
		/// Ordering by module code makes the hash input deterministic; ToDictionary throws if two
		/// elements share a module code.
		/// </summary>
		private Dictionary<string, DateTime> GetActiveModules(ModuleLicenseType moduleLicenseType)
		{
			var moduleDates = from p in _currentXml.Elements(XLicenses).Elements(XLicense)
							  where ModuleIsActiveAndHasValidDate(p, LicenseType, moduleLicenseType)
							  orderby (string)p.Attribute(XModule)
							  select new
							  {
								  module = (string)p.Attribute(XModule),
								  enddate = LicenseHelper.GetExpirationDate((string)p.Element(XEndDate))
							  };
			return moduleDates.ToDictionary(moduleDate => moduleDate.module, moduleDate => moduleDate.enddate);
		}

		private static bool ModuleIsActiveAndHasValidDate(XElement activeElement, LicenseType licenseType, ModuleLicenseType moduleLicenseType)
		{
			return ModuleIsActive(activeElement, licenseType, moduleLicenseType) && ModuleHasValidDate(activeElement, licenseType);
		}

		/// <summary>
		/// For Demo the active element is ignored: every module counts as Full, so Full or
		/// Full|Trial gives true and Trial gives false. Other types need a non-empty active value,
		/// where 1 means Full and 2 means Trial.
		/// </summary>
		private static bool ModuleIsActive(XElement activeElement, LicenseType licenseType, ModuleLicenseType moduleLicenseType)
		{
			bool result;
			switch (licenseType)
			{
				case LicenseType.Demo:
					// The demo license may only request the demo calculation modules
					switch (moduleLicenseType)
					{
						case ModuleLicenseType.No:
						case ModuleLicenseType.Trial:
							result = false;
							break;
						case ModuleLicenseType.Full:
						case ModuleLicenseType.Full | ModuleLicenseType.Trial:
							result = true;
							break;
						default:
							throw new ArgumentOutOfRangeException(nameof(moduleLicenseType));
					}
					break;
				case LicenseType.Gardavik:
				case LicenseType.Standard:
				case LicenseType.Educational:
				case LicenseType.Student:
				case LicenseType.Check:
					// The (int) casts below throw when the text is not an integer.
					result = !string.IsNullOrEmpty((string)activeElement.Element(XActive));
					if (result)
					{
						switch (moduleLicenseType)
						{
							case ModuleLicenseType.No:
								result = false;
								break;
							case ModuleLicenseType.Full:
								result = (int)activeElement.Element(XActive) == 1;
								break;
							case ModuleLicenseType.Trial:
								result = (int)activeElement.Element(XActive) == 2;
								break;
							case ModuleLicenseType.Full | ModuleLicenseType.Trial:
								result = (int)activeElement.Element(XActive) == 1 || (int)activeElement.Element(XActive) == 2;
								break;
							default:
								throw new ArgumentOutOfRangeException(nameof(moduleLicenseType));
						}
					}
					break;
				default:
					throw new ArgumentOutOfRangeException(nameof(licenseType));
			}

			return result;
		}

		/// <summary>
		/// Demo skips the date check; other types need an end date not before today.
		/// </summary>
		private static bool ModuleHasValidDate(XElement activeElement, LicenseType licenseType)
		{
			return licenseType == LicenseType.Demo || IsValidDate(LicenseHelper.GetExpirationDate((string)activeElement.Element(XEndDate)));
		}

		private static bool IsValidDate(DateTime endDate)
		{
			// Compares dates only, so a module is valid through the whole of its end day and
			// invalid from the next day.
			return DateTime.Now.Date <= endDate.Date;
		}

		#endregion

		#region Get module licenses


		/// <summary>
		/// Returns every license element, inactive ones included.
		/// </summary>
		public List<ModuleLicenseInfo> GetCurrentModules()
		{
			return _currentXml.Elements(XLicenses).Elements(XLicense).Select(GetModuleFromXmlElementFile).ToList();
		}

		private static ModuleLicenseInfo GetModuleFromXmlElementFile(XContainer element)
		{
			var name = (string)((XElement)element).Attribute(XModule);
			var description = (string)((XElement)element).Attribute(XName);
			var workplaceString = (string)element.Element(XWorkplaces);
			// Missing counts read as 0; non-numeric text throws.
			var workPlaces = !string.IsNullOrEmpty(workplaceString) ? int.Parse(workplaceString) : 0;
			var homeWorkplaceString = (string)element.Element(XWorkplacesHome);
			var homeWorkplaces = !string.IsNullOrEmpty(homeWorkplaceString) ? int.Parse(homeWorkplaceString) : 0;
			var usedString = (string)element.Element(XUsed);
			var used = string.IsNullOrEmpty(usedString) ? 0 : int.Parse(usedString);
			var end = LicenseHelper.GetExpirationDate((string)element.Element(XEndDate));
			var activeString = (string)element.Element(XActive);
			var active = string.IsNullOrEmpty(activeString) ? 0 : Convert.ToInt32(activeString);
			// Trial when active equals 2; Activated for any positive value.
			return new ModuleLicenseInfo(name, description, end, workPlaces, homeWorkplaces, used, active == GetModuleLicenseTypeAsInt(ModuleLicenseType.Trial))
			{
				Activated = active > 0
			};
		}

		#endregion

		#region Element helpers

		private bool CheckUser()
		{
			var licenseUserElement = _currentXml.Element(XUser);
			// Fails when the user element is missing; the comparison ignores case.
			return licenseUserElement != null && licenseUserElement.Value.ToLowerInvariant() == UserId.ToLowerInvariant();
		}

		/// <summary>
		/// Returns true when the element was added or its value changed; with add false a missing
		/// element is left missing and false is returned.
		/// </summary>
		private static bool SetElement(XContainer parent, string name, string value, bool add = true)
		{
			var created = false;
			var element = parent.Element(name);
			if (element == null)
			{
				if (add)
				{
					parent.Add(new XElement(name, value));
					created = true;
				}
			}
			else if (value != element.Value)
			{
				element.Value = value;
				created = true;
			}

			return created;
		}

		private static string GetElement(XContainer parent, string key)
		{
			// A missing element reads as an empty string rather than null.
			return parent.Element(key)?.Value ?? string.Empty;
		}

		private static string GetAttribute(XElement parent, string key)
		{
			return parent.Attribute(key)?.Value ?? string.Empty;
		}

		#endregion

		#region Zip helpers

		private static void CleanTempFiles()
		{
			if (System.IO.File.Exists(LicenseFileTemp))
			{
				System.IO.File.Delete(LicenseFileTemp);
			}
		}

		/// <summary>
		/// Any failure, including a wrong password or a missing "modules.tmp" entry, deletes the
		/// zip itself, and LoadXmlFromFile then builds an empty document. Entries are extracted
		/// next to xmlFile, overwriting what is there.
		/// </summary>
		private static void Unzip(string zipFile, string xmlFile)
		{
			CleanTempFiles();
			try
			{
				using (var myZip = ZipFile.Read(zipFile))
				{
					myZip.Password = LicenseHelper.Decode(BZip);
					myZip.ZipErrorAction = ZipErrorAction.Throw;
					if (!myZip.ContainsEntry("modules.tmp"))
					{
						throw new Exception(Properties.Resources.LicenseLoader_InvalidLicenseFile);
					}
					myZip.ExtractAll(System.IO.Path.GetDirectoryName(xmlFile), ExtractExistingFileAction.OverwriteSilently);
				}
			}
			catch (Exception)
			{
				System.IO.File.Delete(zipFile);
			}
		}

		private static void Zip(string xmlFile, string zipFile)
		{
			if (System.IO.File.Exists(zipFile))
			{
				System.IO.File.Delete(zipFile);
			}

			using (var myZip = new ZipFile())
			{
				// The password is set before the file is added so the entry is written encrypted.
				myZip.Password = LicenseHelper.Decode(BZip);
				// An empty directory path stores the file at the archive root under its own name,
				// which is what Unzip's entry check expects.
				myZip.AddFile(xmlFile, string.Empty);
				myZip.Save(zipFile);
			}
		}

		#endregion

		#region Key helpers

		private bool CheckLicenseKey()
		{
			var hashKey = CalculateHashKey();
			var hashKeyElement = (string)_currentXml.Element(XKey);
			// A missing key element always fails the check.
			return hashKeyElement != null && hashKeyElement == hashKey;
		}

		/// <summary>
		/// Documents without a key element are left keyless.
		/// </summary>
		private void SetLicenseKey()
		{
			var licenseKeyElement = _currentXml.Element(XKey);
			if (licenseKeyElement != null)
			{
				licenseKeyElement.Value = CalculateHashKey();
			}
		}

		private string CalculateHashKey()
		{
			// Concatenation order is part of the format. A missing clientnumber or user element
			// adds nothing. For example, client "42", user "u", offline "0", license type Standard
			// ("03") and a Full module "calc" give "42u003calc" followed by calc's end date and
			// "01", then the decoded salt.
			var input = (string)_currentXml.Element(XClientNumber) +
						(string)_currentXml.Element(XUser) +
						GetElement(_currentXml, XOffline) +
						GetLicenseTypeAsInt(LicenseHelper.GetLicenseTypeFromString((string)_currentXml.Element(XLicenseType))).ToString("00") +
						CalculateModuleHashKeyString(ModuleLicenseType.Full) +
						CalculateModuleHashKeyString(ModuleLicenseType.Trial) +
						LicenseHelper.Decode(BLicense);
			return LicenseHelper.Md5(input);
		}

		/// <summary>
		/// For Demo every module appears in the Full part and none in the Trial part, whatever its
		/// active value says.
		/// </summary>
		private string CalculateModuleHashKeyString(ModuleLicenseType moduleLicenseType)
		{
			var result = string.Empty;
			var mods = GetActiveModules(moduleLicenseType);
			return mods.Aggregate(result, (current, kvp) => current + kvp.Key + kvp.Value.ToString("dd-MM-yyyy") + GetModuleLicenseTypeAsInt(moduleLicenseType).ToString("00"));
		}

		#endregion

		#region Xml names

		/// <summary>
		/// These names define the file format; renaming one makes existing files fail to load or
		/// fail the key check.
		/// </summary>
		private const string XActive = "active";
		private const string XEndDate = "enddate";
		private const string XClientNumber = "clientnumber";
		private const string XEmail = "e-mail";
		private const string XUser = "user";
		private const string XLicenseType = "licensetype";
		private const string XKey = "key";

		private const string XLicenses = "licenses";
		private const string XLicense = "license";
		private const string XModule = "module";
		private const string XName = "name";
		private const string XWorkplaces = "workplaces";
		private const string XWorkplacesHome = "workplaces_home";

		private const string XGardavikElements = "gardavik_elements";
		private const string XUsed = "used";

		private const string XMigrationState = "migration_state";
		private const string XLicenseThroughIdp = "license_through_idp";
		private const string XOffline = "offline";

		/// <summary>
		/// RefineLicenseType compares this value as a string against the client number from the
		/// license data.
		/// </summary>
		private const string ClientNumberGardavik = "100000";

		#endregion
	}
}
