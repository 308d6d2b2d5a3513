/*
 * Answers queries about the HVAC equipment used by the rooms of one project version. Each query
 * starts from the project's rooms, optionally keeps only those for which IsCalculated passes, and
 * takes each room's ActualEmission. It then maps these to air handling units or emission devices,
 * or to distribution nets and through them to generation systems. A project must be set, through
 * the constructor or the Project property, or the queries throw a DomainModelException. Results
 * are LINQ queries, so filtering and mapping run when the caller enumerates them.
 */
using System.Collections.Generic;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Exceptions;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using DomainObject = Gardavik.NuoGui.DomainModel.Components.NamedDomainObject;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    public class HvacSystem : DomainObject
    {
        protected readonly DomainProperty<ProjectVersion> _Project;

        public virtual ProjectVersion Project
        {
            get { return _Project.Value; }
            set { _Project.Value = value; }
        }
        
        /// <summary>
        /// Chains with no project; the queries throw until Project is assigned.
        /// </summary>
        public HvacSystem() : this(null)
        {
        }

        public HvacSystem(ProjectVersion project) : base("[systeem]")
        {
            _Project = new DomainProperty<ProjectVersion>("Project", false, project);
        }

        public override string ToString()
        {
            return string.Format("[Id={0}]", ID);
        }

        public virtual IEnumerable<LibraryItem<AhuData>> GetAhus(bool useOnlyBuildingIsCalculated, bool onlyForCalculatedRooms)
        {
            var emissionDataThatMayHaveANull = GetEmissionList(useOnlyBuildingIsCalculated, onlyForCalculatedRooms, true);

            // Rooms whose emission has no air handling unit are dropped, and the rest are
            // deduplicated by the element type's equality.
            var ahus = emissionDataThatMayHaveANull
                            .Select(em => em.AirHandlingUnit)
                            .Where(ahu => ahu != null)
                            .Distinct();

            return ahus;
        }

        public virtual IEnumerable<EmissionDevice> GetEmissionDevices(bool useOnlyBuildingIsCalculated, bool onlyForCalculatedRooms, bool isDistinct)
        {
            // isDistinct decides whether emission data shared by several rooms counts once: if
            // rooms A and B share one emission holding device d, the result lists d once when true
            // and twice when false.
            var emissionDataThatMayHaveANull = GetEmissionList(useOnlyBuildingIsCalculated, onlyForCalculatedRooms, isDistinct);
            
            return emissionDataThatMayHaveANull.SelectMany(em => em.EmissionDevices);
        }

        /// <summary>
        /// systemType is passed straight to GetAllNets, which leaves out nets that fail their check; the result holds each net once.
        /// </summary>
        public virtual IEnumerable<LibraryItem<DistributionNetData>> GetDistributionNets(bool useOnlyBuildingIsCalculated, bool onlyForCalculatedRooms, bool strict, SystemType systemType)
        {
            var rooms = GetRoomList(useOnlyBuildingIsCalculated, onlyForCalculatedRooms);

            return rooms.SelectMany(room => room.ActualEmission.GetAllNets(systemType)).Distinct();
        }

        public virtual IEnumerable<LibraryItem<GenerationData>> GetGenerationSystems(bool useOnlyBuildingIsCalculated, bool onlyForCalculatedRooms, bool strict, SystemType systemType)
        {
            var distributionNets = GetDistributionNets(useOnlyBuildingIsCalculated, onlyForCalculatedRooms, strict, systemType);

            // Two nets feeding the same generation system yield it once; unlike GetAhus, null
            // entries are not filtered out.
            return distributionNets.Select(net => net.Data.Generation).Distinct();
        }

        private IEnumerable<EmissionData> GetEmissionList(bool useOnlyBuildingIsCalculated, bool onlyForCalculatedRooms, bool isDistinct)
        {
            if (Project == null)
            {
                throw new DomainModelException(string.Format("HVAC system '{0}' is not associated to a project.", Name), this);
            }

            // Project.Rooms is read now, but the Where filter runs only when the result is
            // enumerated.
            IEnumerable<Room> rooms = onlyForCalculatedRooms ? Project.Rooms.Where(room => room.IsCalculated(useOnlyBuildingIsCalculated)) : Project.Rooms;

            var emissionList = rooms.Select(room => room.ActualEmission);

            return isDistinct ? emissionList.Distinct() : emissionList;
        }

        private IEnumerable<Room> GetRoomList(bool useOnlyBuildingIsCalculated, bool onlyForCalculatedRooms)
        {
            if (Project == null)
            {
                throw new DomainModelException(string.Format("HVAC system '{0}' is not associated to a project.", Name), this);
            }

            return onlyForCalculatedRooms ? Project.Rooms.Where(room => room.IsCalculated(useOnlyBuildingIsCalculated)) : Project.Rooms;
        }

        /// <summary>
        /// DomainObject is an alias for NamedDomainObject here, so this list extends that class's
        /// names and new hides the inherited nested class.
        /// </summary>
        public new class PropertyNames : DomainObject.PropertyNames
        {
            public const string Project = "Project";
        }
    }
}
