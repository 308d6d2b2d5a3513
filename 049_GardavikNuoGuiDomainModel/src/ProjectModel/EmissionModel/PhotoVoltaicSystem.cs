/*
 * A named photovoltaic system that refers to one shared PV panel definition and says how many of
 * those panels it contains. IsUsed lets callers find out whether a given panel definition is
 * referenced by this system.
 */
using System;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	[Serializable]
	[TypeName(Name = "PhotoVoltaicSystem",
		ResourceType = typeof (PublicResources))]
	public class PhotoVoltaicSystem : NamedDomainObject
	{
		public static readonly PhotoVoltaicOnly DefaultPvPanel = null;
		/// <summary>
		/// A new system starts with no panel selected and a count of one.
		/// </summary>
		public static readonly int DefaultNumPvPanels = 1;

		private readonly DomainProperty<PhotoVoltaicOnly> _pvPanel = new DomainProperty<PhotoVoltaicOnly>("PvPanel", false, DefaultPvPanel);
		private readonly DomainProperty<int> _numPvPanels = new DomainProperty<int>("NumPvPanels", false, DefaultNumPvPanels);

		/// <summary>
		/// Passes a fixed bracketed default name to NamedDomainObject.
		/// </summary>
		public PhotoVoltaicSystem() : base("[PV-paneel]") { }

		[ExposedDataUsage(ExposedDataType.Electricity)]
		public virtual PhotoVoltaicOnly PvPanel
		{
			get { return _pvPanel.Value; }
			set { _pvPanel.Value = value; }
		}
		[ExposedDataUsage(ExposedDataType.Electricity)]
		public virtual int NumPvPanels
		{
			get { return _numPvPanels.Value; }
			set { _numPvPanels.Value = value; }
		}

		/// <summary>
		/// Compares the selected panel to the argument with ==. A null argument throws
		/// ArgumentNullException instead of matching a system that has no panel.
		/// </summary>
		public virtual bool IsUsed(PhotoVoltaicOnly pv)
		{
			if (pv == null)
				throw new ArgumentNullException("pv");
			return PvPanel == pv;
		}
	}
}
