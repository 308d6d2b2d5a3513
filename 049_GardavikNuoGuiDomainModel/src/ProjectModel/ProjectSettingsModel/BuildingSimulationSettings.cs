using System;

using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
	/// <summary>
	/// Settings related to the user-friendly Building Simulation Module (NLD9).
	/// </summary>
	[Serializable]
	public class BuildingSimulationSettings : CalculationModuleSettings
	{
		/// <summary>
		/// The first argument is the stored property name, so renaming this string changes how
		/// existing projects load. The third argument is the default, so this is true until it is
		/// set.
		/// </summary>
		private readonly DomainProperty<Boolean> _infiltrationVentilationIsOnRoomLevel = new DomainProperty<Boolean>("InfiltrationVentilationIsOnRoomLevel", false, true);

		/// <summary>
		/// If true, the settings for air infiltration and air ventilation (per m3) are displayed in the Climate tab.
		/// </summary>
		public virtual Boolean InfiltrationVentilationIsOnRoomLevel
		{
			get { return _infiltrationVentilationIsOnRoomLevel.Value; }
			set { _infiltrationVentilationIsOnRoomLevel.Value = value; }
		}

		/// <summary>
		/// The default is true, so new settings use openable windows unless this is switched off.
		/// </summary>
		private readonly DomainProperty<Boolean> _useOpenableWindows = new DomainProperty<Boolean>("UseOpenableWindows", false, true);

		/// <summary>
		/// If or not the idealized Building Simulation Model should use openable windows to achieve the required minimum ventilation rate.
		/// </summary>
		public virtual Boolean UseOpenableWindows
		{
			get { return _useOpenableWindows.Value; }
			set { _useOpenableWindows.Value = value; }
		}

		/// <summary>
		/// This one defaults to false, unlike the two flags above; keep that difference in mind
		/// when copying the pattern.
		/// </summary>
		private readonly DomainProperty<Boolean> _calculationChecksGiwRequirements = new DomainProperty<Boolean>("CalculationChecksGiwRequirements", false, false);

		/// <summary>
		/// If or not the idealized Building Simulation Model checks if installments meets the GIW minimum requirements.
		/// </summary>
		public virtual Boolean CalculationChecksGiwRequirements
		{
			get { return _calculationChecksGiwRequirements.Value; }
			set { _calculationChecksGiwRequirements.Value = value; }
		}

		/// <summary>
		/// The name comes from nameof, so renaming the property also renames the stored key.
		/// </summary>
		private readonly DomainProperty<Boolean> _hasFlushVentilation = new DomainProperty<Boolean>(nameof(HasFlushVentilation), false, false);

		/// <summary>
		/// Returns a value indicating whether there is a flush ventilation and filter.
		/// </summary>
		public virtual Boolean HasFlushVentilation
		{
			get { return _hasFlushVentilation.Value; }
			set { _hasFlushVentilation.Value = value; }
		}
	}
}
