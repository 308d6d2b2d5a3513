/*
 * Models a thermal bridge attached to a room: its length, PsiE, what it connects to, its
 * orientation and, for crawl spaces, a specific ventilation area. Room is the stored link.
 * EpgSpace is derived from Room on each read and is turned back into a Room on write, by searching
 * the rooms of the project version currently resolved through the service locator. IsRelevant
 * hides the ventilation area unless the connection type is CrawlSpace.
 */
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library;
using System.Linq;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
    [CalculationModuleUsage(CalculationModuleType.CombinedDocument | CalculationModuleType.EnergyPerformanceHeatDemand)]
    [System.Serializable]
    public class ThermalBridge : NamedDomainObject
    {
        /// <summary>
        /// Not a composite relation, so the bridge points to a room it does not own.
        /// </summary>
        private readonly DomainProperty<Room> _room = new DomainProperty<Room>("Room", isCompositeRelation: false);
        /// <summary>
        /// Defaults: length, PsiE and ventilation area start at 0.0, ConnectionType starts at
        /// OutsideAir and Orientation starts at North.
        /// </summary>
        private readonly DomainProperty<LengthInMeter> _length = new DomainProperty<LengthInMeter>("Length", false, (LengthInMeter)0.0);
        private readonly DomainProperty<ConnectionType> _connectionType = new DomainProperty<ConnectionType>("ConnectionType", isCompositeRelation: false, defaultvalue: ConnectionType.OutsideAir);
        private readonly DomainProperty<HeatConductivity> _psiE = new DomainProperty<HeatConductivity>("PsiE", false, (HeatConductivity)0.0);
        private readonly DomainProperty<SpecificArea> _specificVentilationArea = new DomainProperty<SpecificArea>("SpecificVentilationArea", false, (SpecificArea)0.0);
        private readonly DomainProperty<Orientation> _orientation = new DomainProperty<Orientation>("Orientation", false, Orientation.North);

        [CalculationModuleUsage(CalculationModuleType.CombinedDocument)]
        public virtual Room Room
        {
            get => _room.Value;
            set => _room.Value = value;
        }

        public virtual LengthInMeter Length
        {
            get => _length.Value;
            set => _length.Value = value;
        }

        public virtual ConnectionType ConnectionType
        {
            get => _connectionType.Value;
            set => _connectionType.Value = value;
        }

        public virtual HeatConductivity PsiE
        {
            get => _psiE.Value;
            set => _psiE.Value = value;
        }

        public virtual SpecificArea SpecificVentilationArea
        {
            get => _specificVentilationArea.Value;
            set => _specificVentilationArea.Value = value;
        }

        public virtual Orientation Orientation
        {
            get => _orientation.Value;
            set => _orientation.Value = value;
        }

        /// <summary>
        /// Gets or sets the <see cref="EpgSpace"/> 
        /// </summary>
        [CalculationModuleUsage(CalculationModuleType.EnergyPerformanceHeatDemand)]
        [Persistence(false)]
        public virtual EpgSpace EpgSpace
        {
            // Derived on every read and marked Persistence(false), so only Room is saved; a null
            // Room gives a null EpgSpace.
            get => Room?.GetEpgSpace();
            set
            {
                // Skips the room lookup when the assigned space compares equal to the current one.
                if (value != EpgSpace)
                {
                    // Picks the first room in the current project version that the space reports
                    // as associated with it. If none matches, FirstOrDefault leaves Room null, so
                    // assigning an unrelated space clears the link. A current project version is
                    // required whenever the value is not null.
                    Room = value != null ? ProjectVersion.Rooms.FirstOrDefault(r => value.IsAssociatedToRoom(r)) : null;
                }
            }
        }

        /// <summary>
        /// SpecificVentilationArea counts as relevant only for ConnectionType.CrawlSpace. Its
        /// stored value is not touched here when the connection type changes.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            switch (propertyName)
            {
                case "SpecificVentilationArea":
                    return ConnectionType == ConnectionType.CrawlSpace;
            }

            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Resolved anew on each access, so it reflects whichever project version is current when
        /// EpgSpace is assigned.
        /// </summary>
        private static Gardavik.NuoGui.DomainModel.ProjectManagementModel.ProjectVersion ProjectVersion =>
            Gardavik.Elements.Common.ServiceLocator.Container.Resolve<Interfaces.IProjectManager>().CurrentProjectVersion;
    }
}
