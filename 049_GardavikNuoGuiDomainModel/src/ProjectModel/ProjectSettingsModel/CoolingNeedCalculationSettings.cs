/*
 * Holds one persisted switch for the cooling need calculation module: whether sun passes through
 * internal windows. The value lives in a domain property that starts from a public default of
 * false.
 */
using System;

using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

using PublicResources = Gardavik.NuoGui.DomainModel.Properties.PublicResources;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel
{
	/// <summary>
	/// Settings related to the Cooling Need Calculation Module.
	/// </summary>
	[Serializable]
	public class CoolingNeedCalculationSettings : CalculationModuleSettings
	{
		#region Persistent state

		public static readonly bool DefaultUseSunThroughInternalWindows = false;

		/// <summary>
		/// Registered under the public property's own name through nameof, so the two stay in step
		/// on a rename. It is not a composite relation and starts from the default above.
		/// </summary>
		private readonly DomainProperty<bool> _useSunThroughInternalWindows = new DomainProperty<bool>(
			nameof(UseSunThroughInternalWindows),
			isCompositeRelation: false,
			defaultvalue: DefaultUseSunThroughInternalWindows);

		#endregion
		#region Persistent properties

		/// <summary>
		/// Uses sun through internal windows.
		/// </summary>
		public virtual bool UseSunThroughInternalWindows
		{
			get { return _useSunThroughInternalWindows.Value; }
			set { _useSunThroughInternalWindows.Value = value; }
		}

		#endregion
	}
}
