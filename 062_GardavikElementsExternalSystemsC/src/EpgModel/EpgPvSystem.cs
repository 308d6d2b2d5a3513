/*
 * Wraps a photovoltaic system for the calculation. CheckSystem rejects a missing PV system, and
 * Area gives the total panel area.
 */
using log4net;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation.EpgModel {
	public class EpgPvSystem {
		private static readonly ILog logger = LogManager.GetLogger(typeof (EpgPvSystem));

		public EpgPvSystem(EpgCalculationSupport calculationSupport, PhotoVoltaicSystem pvSystem) {
			CalculationSupport = calculationSupport;
			PvSystem = pvSystem;
		}

		public EpgCalculationSupport CalculationSupport { get; private set; }
		public PhotoVoltaicSystem PvSystem { get; private set; }

		public void CheckSystem() {
			bool hasPvSystem = PvSystem != null;
			if (!hasPvSystem) {
				throw new EpgCalculationException(string.Format("{0} has a missing PV system", this), this);
			}
		}

		/// <summary>
		/// Gets the area of the PvSystem.
		/// </summary>
		public double Area {
			get {
				// Area is panel area times panel count, for example 1.6 × 10 = 16. This needs a
				// PvSystem, which CheckSystem verifies.
				return (double) PvSystem.PvPanel.Data.Geometry.Area*PvSystem.NumPvPanels;
			}
		}

		public override string ToString() {
			// Falls back to an empty panel text, so it still works in CheckSystem's error message
			// when the PV system is missing.
			string pvPanelString = PvSystem != null && PvSystem.PvPanel != null ? @PvSystem.PvPanel.ToString() : string.Empty;
			return string.Format("PV-systeem, gekoppeld aan {0}", pvPanelString);
		}
	}
}
