/*
 * Photovoltaic-thermal data that belongs to a solar collector, holding the panel share as a
 * percentage. IsRelevant makes every property irrelevant unless the owning SolarCollectorData is a
 * PVT system.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	[Serializable]
	public class PhotoVoltaicThermalData : PhotoVoltaicData
	{
		private readonly DomainProperty<SolarCollectorData> _solarCollectorData;
		/// <summary>
		/// Leaves SolarCollectorData null; IsRelevant dereferences it, so it must be set before
		/// relevance is queried.
		/// </summary>
		public PhotoVoltaicThermalData() : this(null) { }
		/// <summary>
		/// The panel share defaults to 50 percent.
		/// </summary>
		private readonly DomainProperty<Percentage> _panelPercentage = new DomainProperty<Percentage>("PanelPercentage", false, (Percentage)50.0);
        public PhotoVoltaicThermalData(SolarCollectorData solarCollectorData)
		{
			_solarCollectorData = new DomainProperty<SolarCollectorData>("SolarCollectorData", false, solarCollectorData);
		}
		[Persistence(false)]
		public virtual SolarCollectorData SolarCollectorData
		{
			get { return _solarCollectorData.Value; }
			set { _solarCollectorData.Value = value; }
		}
        public virtual Percentage PanelPercentage
        {
            get { return _panelPercentage.Value; }
            set { _panelPercentage.Value = value; }
        }
        /// <summary>
        /// Because &amp;&amp; short-circuits, the base rules are consulted only after IsPvtSystem
        /// is true.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
		{
			return SolarCollectorData.IsPvtSystem &&
			       base.IsRelevant(propertyName);
		}
	}
}
