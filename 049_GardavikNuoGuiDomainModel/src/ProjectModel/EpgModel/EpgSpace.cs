/*
 * EpgSpace is a domain object whose name, description and number are not stored on itself but on a
 * Group that is looked up through the project consistency guard and then cached. Changes to that
 * group's properties are raised again under the space's own property names. Rooms are linked
 * through the same group, and each linked room keeps a cached back-reference to the space. Space
 * type, basement status, emission data and special emission devices are all derived, per Variant,
 * from the rooms whose building is used in calculations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel
{
    [Serializable]
    [TypeName(Name = "EpgSpace", ResourceType = typeof(PublicResources))]
    public class EpgSpace : DomainObject, INamedObject, IObjectWithContainers<Room>
    {
        private readonly DomainProperty<Guid> _objectId;
        private readonly DomainProperty<EpgZoneData> _zoneData;
        /// <summary>
        /// Cached group. Set only by TryGetEpgSpaceGroup, which also subscribes to the group's
        /// PropertyChanged event.
        /// </summary>
        private Group _epgSpaceGroup;

        public EpgSpace()
        {
            // Each new instance gets a fresh identity. A copy or a loaded object can overwrite it
            // through the ObjectId setter.
            _objectId = new DomainProperty<Guid>("ObjectId", false, Guid.NewGuid());
            // The initial zone data is created with a back-reference to this space.
            _zoneData = new DomainProperty<EpgZoneData>("ZoneData", true, new EpgZoneData(this));
        }

        #region Properties

        /// <summary>
        /// Name of EPG Space 
        /// </summary>
        [Persistence(false)]
        public virtual string Name
        {
            // Returns null when no group can be obtained. Persistence is off because the value
            // lives on the group.
            get
            {
                Group group;
                if (!TryGetEpgSpaceGroup(out group))
                    return null;

                return group.Name;
            }
            set
            {
                Group group;
                if (!TryGetEpgSpaceGroup(out group))
                    return;

                group.Name = value;
            }
        }

        /// <summary>
        /// The space itself is left out of the list, so its own current name does not count as
        /// taken when the next number is chosen.
        /// </summary>
        public virtual void SetNumberedName(IEnumerable<EpgSpace> list)
        {
            Name = NamedDomainObject.GetNumberedName(list.Where(x => x != this));
        }

        /// <summary>
        /// Getting DataContainer for ore remodeling
        /// </summary>
        public virtual IEnumerable<Room> GetDataContainers()
        {
            return GetRooms();
        }

        /// <summary>
        /// Associate DataObject to EpgSpace - after loading plugin-file
        /// </summary>
        public virtual void Associate(Room dataContainer)
        {
            AssociateRoom(dataContainer);
        }

        /// <summary>
        /// User Comment of EPG Space 
        /// </summary>
        [Persistence(false)]
        public virtual string Description
        {
            get
            {
                Group group;
                if (!TryGetEpgSpaceGroup(out group))
                    return null;

                return group.Description;
            }
            set
            {
                Group group;
                if (!TryGetEpgSpaceGroup(out group))
                    return;

                group.Description = value;
            }
        }

        /// <summary>
        /// The suffix is applied through the copy's own Name setter, so it lands on whatever group
        /// the copy resolves.
        /// </summary>
        public virtual INamedObject CloneWithNameSuffix()
        {
            var ret = (INamedObject) DomainCopy();
            ret.Name = GetCloneName(Name);
            return ret;
        }

        private static string GetCloneName(string name)
        {
            // If the Copy resource reads "Copy", the name "Hall" becomes "Hall (Copy)".
            return name + " (" + Properties.Resources.Copy + ")";
        }

        public virtual Guid ObjectId
        {
            get { return _objectId.Value; }
            set { _objectId.Value = value; }
        }

        [Persistence(false)]
        public virtual string SpaceNumber
        {
            get
            {
                Group group;
                if (!TryGetEpgSpaceGroup(out group))
                    return null;

                return group.TagNumber;
            }
            set
            {
                Group group;
                if (!TryGetEpgSpaceGroup(out group))
                    return;

                group.TagNumber = value;
            }
        }

        public virtual EpgZoneData ZoneData
        {
            get { return _zoneData.Value; }
            // Keeps the two-way link between space and zone data consistent. The old data's Zone
            // is cleared before the new data is stored and pointed back at this space, or at its
            // proxy when there is one. Assigning the value that is already stored does nothing.
            set
            {
                EpgZoneData internalZoneData = _zoneData.Value;
                if (internalZoneData != value)
                {
                    if (internalZoneData != null)
                    {
                        internalZoneData.Zone = null;
                    }

                    _zoneData.Value = value;

                    // The Zone assignment is skipped when the new data already points here.
                    if (value != null && value.Zone != this)
                    {
                        value.Zone = (EpgSpace) ThisOrProxy;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// With Name "Office" and SpaceNumber "1.2" this gives "1.2 - Office". With only the number
        /// it gives "1.2", with only the name "Office", and with neither an empty string.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(Name))
            {
                return string.IsNullOrEmpty(SpaceNumber) ? string.Empty : SpaceNumber;
            }

            return string.IsNullOrEmpty(SpaceNumber) ? Name : SpaceNumber + " - " + Name;
        }

        /// <summary>
        /// The group is resolved before the room is touched, so a failure throws without changing
        /// the room's cached space.
        /// </summary>
        public virtual void AssociateRoom(Room room)
        {
            Group group;
            if (!TryGetEpgSpaceGroup(out group))
                throw new InvalidOperationException("EPG space not associated to an EPG space group");

            group.Associate(room);
            room.CachedEpgSpace = this;
        }

        /// <summary>
        /// The cache is cleared first, so the room loses its cached space even when the group
        /// lookup then throws.
        /// </summary>
        public virtual void DeassociateRoom(Room room)
        {
            room.CachedEpgSpace = null;
            Group group;
            if (!TryGetEpgSpaceGroup(out group))
                throw new InvalidOperationException("EPG space not associated to an EPG space group");

            group.Deassociate(room);
        }

        /// <summary>
        /// Fast path: a room with a cached space answers from the cache alone. A room cached to
        /// another space returns false without asking the group.
        /// </summary>
        public virtual bool IsAssociatedToRoom(Room room)
        {
            if (room.CachedEpgSpace != null)
                return room.CachedEpgSpace == this;

            Group group;
            if (!TryGetEpgSpaceGroup(out group))
                throw new InvalidOperationException("EPG space not associated to a EPG space group");

            return group.IsAssociated(room);
        }

        /// <summary>
        /// Returns the cached group if there is one. Otherwise it resolves the guard from the
        /// service locator, asks it for group access, and gets or creates the group for this space,
        /// or for its proxy. On failure the group is null, the method returns false, and the cache
        /// stays empty, so the next call tries again.
        /// </summary>
        public virtual bool TryGetEpgSpaceGroup(out Group group)
        {
            if (_epgSpaceGroup != null)
            {
                group = _epgSpaceGroup;
                return true;
            }

            IEpgSpaceGroupAccess groupAccess = null;
            bool success = ServiceLocator.Container.TryResolve<IProjectConsistencyGuard>(out var guard) && guard.TryGetEpgSpaceGroupAccess(out groupAccess);
            group = success ? groupAccess.GetOrCreateEpgSpaceGroup((EpgSpace) ThisOrProxy) : null;

            if (_epgSpaceGroup != null)
            {
                _epgSpaceGroup.PropertyChanged -= EpgSpaceGroupOnPropertyChanged;
            }

            if (group != null)
            {
                group.PropertyChanged += EpgSpaceGroupOnPropertyChanged;
            }

            _epgSpaceGroup = group;
            return success;
        }

        /// <summary>
        /// Maps group property names onto the matching EpgSpace names, so anything bound to the
        /// space refreshes. Other group properties are ignored.
        /// </summary>
        private void EpgSpaceGroupOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Group.Name):
                    OnPropertyChanged(nameof(Name));
                    break;
                case nameof(Group.Description):
                    OnPropertyChanged(nameof(Description));
                    break;
                case nameof(Group.TagNumber):
                    OnPropertyChanged(nameof(SpaceNumber));
                    break;
            }
        }

        /// <summary>
        /// Throws when no group is available. The group's data containers are cast to Room.
        /// </summary>
        public virtual IEnumerable<Room> GetRooms()
        {
            Group group;
            if (!TryGetEpgSpaceGroup(out group))
                throw new InvalidOperationException("EPG space not associated to an EPG space group");

            return group.GetDataContainers().Cast<Room>();
        }

        /// <summary>
        /// Checks run in priority order: strongly ventilated, then sunspace, then unheated, then
        /// zone, otherwise undefined. Rooms where one is a sunspace and another is strongly
        /// ventilated give StronglyVentilatedSpace. UnheatedSpace needs every calculated room to be
        /// unheated, and the Any check keeps an empty set from passing All.
        /// </summary>
        public virtual EpgSpaceType SpaceType(Variant variant)
        {
            EpgSpaceType spaceType;
            var calculatedRooms = GetCalculatedRooms().ToArray();
            if (calculatedRooms.Any(room => room.IsStronglyVentilatedSpace(variant)))
            {
                spaceType = EpgSpaceType.StronglyVentilatedSpace;
            }
            else if (calculatedRooms.Any(room => room.IsSunspace(variant)))
            {
                spaceType = EpgSpaceType.Sunspace;
            }
            else if (calculatedRooms.Any() && calculatedRooms.All(room => room.IsUnheatedSpaceForEpg(variant)))
            {
                spaceType = EpgSpaceType.UnheatedSpace;
            }
            else if (HasAtLeastOneRoom)
            {
                spaceType = EpgSpaceType.Zone;
            }
            else
            {
                spaceType = EpgSpaceType.Undefined;
            }
            return spaceType;
        }

        /// <summary>
        /// A lazy query: each enumeration reads the group's rooms again and keeps those whose
        /// building is used in calculations.
        /// </summary>
        public virtual IEnumerable<Room> GetCalculatedRooms()
        {
            return GetRooms().Where(x=>x.GetBuilding().UseInCalculations);
        }

        /// <summary>
        /// The rooms of a space are valid when none of them also belongs to another EPG space.
        /// </summary>
        public virtual bool HasValidRoomCollection
        {
            // Counts, for each room, the spaces of the current project version that claim it, and
            // requires exactly one. A space with no rooms counts as valid.
            get { return GetRooms().All(room => ProjectVersion.EpgSpaces.Count(space => space.IsAssociatedToRoom(room)) == 1); }
        }

        public virtual bool HasAtLeastOneRoom
        {
            get { return GetCalculatedRooms().FirstOrDefault() != null; }
        }

        public virtual bool IsBasement(Variant variant)
        {
            return GetCalculatedRooms().Any(room => room.IsBasement(variant));
        }

        /// <summary>
        /// Prefers the emission of the first heated calculated room. If every room is unheated, it
        /// uses the first room's emission. With no calculated rooms it returns the default value.
        /// </summary>
        public virtual EmissionData ActualEmission(Variant variant)
        {
            var calculatedRooms = GetCalculatedRooms().ToArray();
            if (calculatedRooms.Any(room => !room.IsUnheatedSpaceForEpg(variant)))
            {
                return calculatedRooms
                    .Where(room => !room.IsUnheatedSpaceForEpg(variant))
                    .Select(room => room.GetActualEmission(variant)).First();
            }

            return calculatedRooms.Select(room => room.GetActualEmission(variant)).FirstOrDefault();
        }

        /// <summary>
        /// Each device of every calculated room is added once for every device of the
        /// representative emission that it matches, then Distinct removes the repeats. A device
        /// with local generation matches every device of the representative emission. With no
        /// calculated rooms the loop never runs and the list is empty.
        /// </summary>
        public virtual IEnumerable<EmissionDevice> GetSpecialEmissionDevices(Variant variant)
        {
            var result = new List<EmissionDevice>();
            var actualEmission = ActualEmission(variant);
            foreach (var emissionDevice in GetCalculatedRooms().SelectMany(calculatedRoom => calculatedRoom.GetActualEmission(variant).EmissionDevices))
            {
                result.AddRange(actualEmission.EmissionDevices.Where(actualEmissionDevice => emissionDevice.HasLocalGeneration
                                                         || AreHeatingDevicesWithSameGeneration(emissionDevice, actualEmissionDevice)
                                                         || AreCoolingDevicesWithSameGeneration(emissionDevice, actualEmissionDevice)).Select(actualEmissionDevice => emissionDevice));
            }

            return result.Distinct().ToList();
        }

        /// <summary>
        /// True only when both devices have a heating net and both nets point to the same
        /// generation, compared as DomainObject.
        /// </summary>
        private bool AreHeatingDevicesWithSameGeneration(EmissionDevice left, EmissionDevice right)
        {
            DistributionNet leftHeatingNet, rightHeatingNet;

            return left.TryGetHeatingNet(out leftHeatingNet)
                   && right.TryGetHeatingNet(out rightHeatingNet)
                   && (DomainObject) leftHeatingNet.Data.Generation == (DomainObject) rightHeatingNet.Data.Generation;
        }

        /// <summary>
        /// The same check as for heating, applied to the cooling nets.
        /// </summary>
        private bool AreCoolingDevicesWithSameGeneration(EmissionDevice left, EmissionDevice right)
        {
            DistributionNet leftCoolingNet, rightCoolingNet;

            return left.TryGetCoolingNet(out leftCoolingNet)
                   && right.TryGetCoolingNet(out rightCoolingNet)
                   && (DomainObject) leftCoolingNet.Data.Generation == (DomainObject) rightCoolingNet.Data.Generation;
        }

        /// <summary>
        /// ZoneData is relevant only when the current variant makes this space a Zone or an
        /// UnheatedSpace. SpaceType may be evaluated twice here.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            Variant currentVariant = ProjectVersion.CurrentVariant;
            if (propertyName == nameof(ZoneData))
            {
                return SpaceType(currentVariant) == EpgSpaceType.Zone || SpaceType(currentVariant) == EpgSpaceType.UnheatedSpace;
            }

            return base.IsRelevant(propertyName);
        }

        /// <summary>
        /// Resolved again through the service locator on every access, so it always follows the
        /// project manager's current version.
        /// </summary>
        private static ProjectVersion ProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;
    }
}
