/*
 * Decides what the application may do under its current license. After Init, it mirrors the
 * loader's full and trial module license codes into lists of module ids resolved through the
 * module container. It then re-syncs and raises LicensedModulesChanged whenever the loader reports
 * a change. Activity and project-opening checks look up fixed boolean tables indexed by license
 * type, and opening a project also compares the project's trial modules with the application's
 * own. Init must run before any module query, because the container is set only there and the
 * lists stay empty until then.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Interfaces.Modules;
using Gardavik.NuoGui.DomainModel.Library.Modules;
using Gardavik.NuoGui.DomainModel.Interfaces.Properties;


namespace Gardavik.NuoGui.DomainModel.Interfaces
{
	public class LicenseProvider : IDisposable
	{
		private bool _disposed;
		private readonly LicenseLoader _licenseLoader; // Initialized in Ctor
		private IModuleInfoContainer _moduleInfoContainer; // Initialized in Init

		private readonly List<Guid> _fullyLicensedModules; // Initialized in Ctor
		private readonly List<Guid> _trialModules; // Initialized in Ctor

		public LicenseProvider(LicenseLoader licenseLoader)
		{
			_licenseLoader = licenseLoader;
			// Demo holds only until SetLicensedModules copies the loader's license type.
			LicenseType = LicenseType.Demo;

			_fullyLicensedModules = new List<Guid>();
			_trialModules = new List<Guid>();
		}

		#region Implementation of IDisposable

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Only detaches the handler; the loader is not disposed here, so whoever supplied
				// it keeps ownership.
				if (disposing && _licenseLoader != null)
				{
					_licenseLoader.LicensesChanged -= LicenseLoaderOnLicensesChanged;
				}

				_disposed = true;
			}
		}

		#endregion

		public LicenseLoader LicenseLoader { get { return _licenseLoader; } }
		/// <summary>
		/// A non-positive client number counts as absent: 0 gives null, and 1234 gives "1234"
		/// regardless of the current culture.
		/// </summary>
		public string ClientNumber { get { return _licenseLoader.ClientNr <= 0 ? null : _licenseLoader.ClientNr.ToString(CultureInfo.InvariantCulture); } }
		public string ClientEmail { get { return _licenseLoader.EmailAddress; } }

		public LicenseType LicenseType { get; private set; }

		public virtual IEnumerable<Guid> FullyLicensedModules { get { return _fullyLicensedModules; } }
		public virtual IEnumerable<Guid> TrialModules { get { return _trialModules; } }

		#region LicensedModulesChanged event
		public virtual event EventHandler LicensedModulesChanged;
		private void InvokeLicensedModulesChanged()
		{
			LicensedModulesChanged?.Invoke(this, EventArgs.Empty);
		}
		#endregion

		private void SetLicensedModules()
		{
			// Both lists are rebuilt from scratch on every call, so a module that has lost its
			// license drops out of them.
			LicenseType = _licenseLoader.LicenseType;

			var fullModules = _licenseLoader.GetActiveCalculationModules(ModuleLicenseType.Full);
			var trialModules = _licenseLoader.GetActiveCalculationModules(ModuleLicenseType.Trial);

			SynchronizeModuleLicenses(_fullyLicensedModules, fullModules);
			SynchronizeModuleLicenses(_trialModules, trialModules);
		}

		private void SynchronizeModuleLicenses(List<Guid> moduleIds, IEnumerable<string> moduleLicenseCodes)
		{
			moduleIds.Clear();

			foreach (var moduleLicenseCode in moduleLicenseCodes)
			{
				Guid moduleId;
				// Codes the container cannot map to a module id are dropped without error, and a
				// repeated code adds the same id twice.
				if (_moduleInfoContainer.TryGetModuleId(moduleLicenseCode, out moduleId))
				{
					moduleIds.Add(moduleId);
				}
			}
		}

		public void Init(IModuleInfoContainer moduleInfoContainer)
		{
			// The container is stored before the loader is initialised and the lists are
			// synchronised, because SynchronizeModuleLicenses resolves every code through it.
			_licenseLoader.LicensesChanged += LicenseLoaderOnLicensesChanged;
			_moduleInfoContainer = moduleInfoContainer;
			_licenseLoader.Init(_moduleInfoContainer.InstalledModulesForLicenseCheck);
			SetLicensedModules();
			// Raised here as well, so listeners receive the initial state and not just later
			// changes.
			InvokeLicensedModulesChanged();
		}

		private void LicenseLoaderOnLicensesChanged(object sender, EventArgs e)
		{
			SetLicensedModules();
			InvokeLicensedModulesChanged();
		}

		public virtual ModuleLicenseType GetModuleLicenseType(Guid moduleId)
		{
			var licenseType = ModuleLicenseType.No;

			// Full is checked first, so an id present in both lists reports Full, and an id in
			// neither reports No.
			if (FullyLicensedModules.Contains(moduleId))
			{
				licenseType = ModuleLicenseType.Full;
			}
			else if (TrialModules.Contains(moduleId))
			{
				licenseType = ModuleLicenseType.Trial;
			}

			return licenseType;
		}

		public virtual bool CheckActivityAllowance(ProjectActivity projectActivity)
		{
			return CheckActivityAllowance(projectActivity, LicenseType);
		}

		public virtual bool CheckExportAllowance(Guid moduleId)
		{
			// Export needs both an allowing license type and a full module license; for example, a
			// trial module under a Standard license yields false.
			return CheckActivityAllowance(ProjectActivity.Export, LicenseType) && FullyLicensedModules.Contains(moduleId);
		}

		private static bool CheckActivityAllowance(ProjectActivity projectActivity, LicenseType licenseType)
		{
			var projectActivityIndex = GetProjectActivityIndex(projectActivity);
			var licenseTypeIndex = GetLicenseTypeIndex(licenseType);

			// The row is the activity and the column is the license type; for example, SaveProject
			// under Demo reads [2,1], which is false.
			return ActivityAllowance[projectActivityIndex, licenseTypeIndex];
		}

		private static int GetLicenseTypeIndex(LicenseType licenseType)
		{
			switch (licenseType)
			{
				case LicenseType.Gardavik:
					return 0;
				case LicenseType.Demo:
					return 1;
				case LicenseType.Standard:
					return 2;
				case LicenseType.Educational:
					return 3;
				case LicenseType.Student:
					return 4;
				case LicenseType.Check:
					return 5;
				default:
					// A license type without a column here throws, both for activity checks and
					// for project opening.
					throw new ArgumentOutOfRangeException("licenseType");
			}
		}

		private static int GetProjectActivityIndex(ProjectActivity projectActivity)
		{
			switch (projectActivity)
			{
				case ProjectActivity.CreateNewProject:
					return 0;
				case ProjectActivity.OpenProject:
					return 1;
				case ProjectActivity.SaveProject:
					return 2;
				case ProjectActivity.Calculate:
					return 3;
				case ProjectActivity.Export:
					return 4;
				case ProjectActivity.SuppressLicenseWarning:
					return 5;
				case ProjectActivity.UseProjectLicense:
					return 6;
				case ProjectActivity.AllowAllPluginModules:
					return 7;
				default:
					throw new ArgumentOutOfRangeException("projectActivity", projectActivity, Properties.Resources.ArgumentOutOfRangeException_ValueNotHandled);
			}
		}

		/// <summary>
		/// Student projects are saved as Educational, while Demo and Check have no saving type and
		/// throw, so LicenseTypeForSaving throws under those licenses.
		/// </summary>
		private static LicenseType LicenseTypeForProjectSaving(LicenseType licenseType)
		{
			switch (licenseType)
			{
				case LicenseType.Gardavik:
				case LicenseType.Standard:
				case LicenseType.Educational:
					return licenseType;
				case LicenseType.Student:
					return LicenseType.Educational;
				default:
					throw new ArgumentOutOfRangeException("licenseType");
			}
		}

		public virtual LicenseType LicenseTypeForSaving { get { return LicenseTypeForProjectSaving(LicenseType); } }

		#region CheckProjectLicensesForOpening
		public void CheckProjectLicensesForOpening(LicenseType projectLicenseType, IEnumerable<Guid> trialProjectModules)
		{
			var overallLicensesAreOk = CheckProjectOverallLicenseForOpening(projectLicenseType);
			var moduleLicensesAreOk = CheckProjectModuleLicensesForOpening(trialProjectModules);

			if (!overallLicensesAreOk || !moduleLicensesAreOk)
			{
				// CausedByOverallLicense is true whenever the overall check failed, even if the
				// modules failed too; false means only the trial modules were rejected.
				throw new LicenseTypeException(LicenseType, projectLicenseType, !overallLicensesAreOk);
			}
		}

		private bool CheckProjectOverallLicenseForOpening(LicenseType projectLicenseType)
		{
			var applicationLicenseIndex = GetLicenseTypeIndex(LicenseType);
			var projectLicenseIndex = GetLicenseTypeIndex(projectLicenseType);

			// The row is the application license and the column is the project's; for example, a
			// Standard application opening an Educational project reads [2,3], which is false.
			return OpenProjectAllowance[applicationLicenseIndex, projectLicenseIndex];
		}

		private bool CheckProjectModuleLicensesForOpening(IEnumerable<Guid> trialProjectModules)
		{
			bool result;

			switch (LicenseType)
			{
				// These licenses accept a project whatever trial modules it uses.
				case LicenseType.Demo:
				case LicenseType.Gardavik:
					result = true;
					break;
				case LicenseType.Standard:
					// Every trial module in the project must also be a trial module here; for
					// example, project trials {A,B} against local trials {A} leave B, so the
					// result is false.
					result = !trialProjectModules.Except(TrialModules).Any();
					break;
				case LicenseType.Student:
				case LicenseType.Educational:
				case LicenseType.Check:
					// These licenses reject any project that uses a trial module at all.
					result = !trialProjectModules.Any();
					break;
				default:
					throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, Properties.Resources.Exception_ValueNotHandledFormat, LicenseType));
			}

			return result;
		}
		#endregion


		#region ProjectActivity Allowance Tables

		/// <summary>
		/// Rows follow the GetProjectActivityIndex order and columns follow the GetLicenseTypeIndex
		/// order, so changing either mapping without reordering the table changes permissions
		/// without any error.
		/// </summary>
		private static readonly bool[,] ActivityAllowance = new[,] {
            // Gardavik  Demo  Std.  Edu.  Stud  Chck
	        {  true, true, true, true, true, false}, // CreateNewProject
	        {  true, true, true, true, true, true }, // OpenProject
	        {  true, false, true, true, true, false}, // SaveProject
	        {  true, false, true, true, true, true }, // Calculate
	        {  true, false, true, true, true, false}, // Export
	        {  true, false, true, false, false, false}, // SuppressLicenseWarning
	        {  true, false, false, false, false, false}, // UseProjectLicense
			{  true, false, false, false, false, false} // AllowAllPluginModules
		};

		/// <summary>
		/// Both dimensions use the GetLicenseTypeIndex order, and the table is not symmetric: a
		/// Check application may open a Standard project ([5,2]), but a Standard application may
		/// not open a Check project ([2,5]).
		/// </summary>
		private static readonly bool[,] OpenProjectAllowance = new[,] {
		    // Gardavik  Demo  Std.  Edu.  Stud  Chck
	        {  true, true, true, true, true, true }, // Gardavik
	        {  true, true, true, true, true, false}, // Demo
	        {  true, false, true, false, false, false}, // Standard
	        {  true, false, false, true, true, false}, // Educational
	        {  true, false, false, true, true, false}, // Student
	        {  true, false, true, false, false, true }, // Check
	    };

		#endregion
	}
}
