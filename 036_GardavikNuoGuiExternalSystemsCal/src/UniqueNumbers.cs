using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using HostPluginModule = Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ShadingModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
using JetBrains.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
    /// <summary>Offers an optimized approach to access unique a unique number for objects which require a unique number.</summary>
    public class UniqueNumbers : IUniqueNumbers
    {
        private readonly ReadOnlyObservableCollection<GroupBase> _groups;
        private readonly ReadOnlyObservableCollection<RoomBase> _rooms;
        private readonly ReadOnlyObservableCollection<BuildingPartBase> _buildingParts;
        private readonly ReadOnlyObservableCollection<ConstructionBase> _constructions;
        private readonly HostPluginModule.NativeProjectData _projectData;
        private readonly CalculationProcessBase _calculationProcess;

        /// <summary>
        /// Built on first use from the group definition of the first building group asked for, and
        /// never rebuilt. Only groups of that definition are numbered.
        /// </summary>
        private List<GroupBase> _buildingGroups;
        /// <summary>
        /// The -1 fields mean "not yet counted". Each one is fixed on first read, so numbers stay
        /// consistent for the life of this instance even if the project collections change later.
        /// </summary>
        private int _maxBuildingPartIndex = -1;
        private int _maxConstructionIndex = -1;
        private int _maxConstructionIndexEx = -1;
        private int _maxVertexIndex = -1;
        private int _maxUniqueVertexIndex = -1;
        /// <summary>
        /// Created only on the first glazing-vertex request. Until then it is null.
        /// </summary>
        private Dictionary<GlazingVertexKey, int> _glazingVertexNumbers;
        /// <summary>
        /// Each distinct schedule gets the next number from 1 upward, and the same key always gets
        /// the same number, so it is sent to the engine only once. Equal keys depend on how
        /// ScheduleData compares itself.
        /// </summary>
        private readonly Dictionary<ScheduleData<Fraction>, int> _scheduleList = new Dictionary<ScheduleData<Fraction>, int>();
        /// <summary>
        /// Starts at zero, so the first schedule number handed out is 1.
        /// </summary>
        private int _maxScheduleNumber;
        private int _maxCentralGeneratorIndex = -1;

        /// <summary>Initializes a new instance of the UniqueNumbers class.</summary>
        /// <param name="host">The host from which to retrieve information.</param>
        /// <param name="calculationProcess">The calculation process.</param>
        public UniqueNumbers([NotNull] HostBase host, CalculationProcessBase calculationProcess)
        {
            if (host == null)
            {
                throw new ArgumentNullException(nameof(host));
            }

            _groups = host.Groups;
            _rooms = host.Rooms;
            _buildingParts = host.BuildingParts;
            _constructions = host.Constructions;
            // Vertices, shading parts, PV panels, units, nets and generation systems are all read
            // from this project data for the given calculation process.
            _projectData = host.Project.GetAspectData<HostPluginModule.NativeProjectData>(calculationProcess);
            _calculationProcess = calculationProcess;
        }

        /// <summary>Gets the unique room number.</summary>
        /// <param name="room">The room.</param>
        /// <returns>Number.</returns>
        public int GetUniqueRoomNumber(RoomBase room)
        {
            // Numbers are 1-based positions in the host collection. IndexOf gives -1 when the item
            // is missing, so the result is 0 and fails the check below.
            int roomIndex = _rooms.IndexOf(room) + 1;
            if (roomIndex < 1)
            {
                throw new ElementsException("Cannot determine unique room number, since the room is not part of the project.");
            }

            return roomIndex;
        }

        /// <summary>Provides back the room of a given room number.</summary>    /// <param name="roomNumber">The number of the room.</param>
        /// <returns>Model, possibly null.</returns>
        public RoomBase GetRoom(int roomNumber)
        {
            RoomBase room = null;

            // Numbers outside 1..Count, including 0 and negative values, give null rather than
            // throwing.
            if (roomNumber > 0 && roomNumber <= _rooms.Count)
            {
                room = _rooms[roomNumber - 1];
            }

            return room;
        }

        /// <summary>Gets the unique group number.</summary>
        /// <param name="group">The group.</param>
        /// <returns>Number.</returns>
        public int GetUniqueGroupNumber(GroupBase group)
        {
            int groupIndex = _groups.IndexOf(group) + 1;
            if (groupIndex < 1)
            {
                throw new ElementsException("Cannot determine unique group number, since the group is not part of the project.");
            }

            return groupIndex;
        }

        /// <summary>Gets the group from the give unique number.</summary>
        /// <param name="uniqueNumber">Number of the unique.</param>
        /// <returns>The group.</returns>
        public GroupBase GetGroup(int uniqueNumber)
        {
            GroupBase group = null;

            if (uniqueNumber > 0 && uniqueNumber <= _groups.Count)
            {
                group = _groups[uniqueNumber - 1];
            }

            return group;
        }

        /// <summary>Gets the unique building group number.</summary>
        /// <param name="buildingGroup">Group.</param>
        /// <returns>Number.</returns>
        internal int GetUniqueBuildingGroupNumber(GroupBase buildingGroup)
        {
            // The first call decides which group definition counts as the building group. Later
            // calls with a group of another definition cannot be found in the list and throw.
            if (_buildingGroups == null)
            {
                Guid buildingGroupDefinitionId = buildingGroup.GroupDefinitionId;
                // Ordering by ObjectId keeps building-group numbers stable whatever order the host
                // list is in.
                _buildingGroups = _groups.Where(x => x.GroupDefinitionId == buildingGroupDefinitionId).OrderBy(x => x.ObjectId).ToList();
            }

            int groupIndex = _buildingGroups.IndexOf(buildingGroup) + 1;
            if (groupIndex < 1)
            {
                throw new ElementsException("Cannot determine unique group number, since the group is not part of the project.");
            }

            return groupIndex;
        }

        private GroupBase GetBuildingGroup(int uniqueNumber)
        {
            // Reverse lookup works only after at least one building-group number has been handed
            // out.
            if (_buildingGroups == null)
            {
                throw new ElementsException("Cannot determine building group, since the building groups are not defined yet.");
            }

            GroupBase group = null;

            if (uniqueNumber > 0 && uniqueNumber <= _buildingGroups.Count)
            {
                group = _buildingGroups[uniqueNumber - 1];
            }

            return group;
        }

        /// <summary>Gets the unique building-part number.</summary>
        /// <param name="buildingPart">Construction.</param>
        /// <returns>Number.</returns>
        public int GetUniqueBuildingPartNumber(BuildingPartBase buildingPart)
        {
            int buildingPartIndex = _buildingParts.IndexOf(buildingPart) + 1;
            if (buildingPartIndex < 1)
            {
                throw new ElementsException("Cannot determine unique building-part number, since the building part is not part of the project.");
            }

            return buildingPartIndex;
        }

        /// <summary>Gets the unique building part name.</summary>
        /// <param name="buildingPart">The building part.</param>
        /// <returns>Number.</returns>
        public string GetUniqueBuildingPartName(BuildingPartBase buildingPart)
        {
            return buildingPart.ToString();
        }

        /// <summary>Gets the unique building part number of the window frame.</summary>
        /// <param name="buildingPart">The building part.</param>
        /// <returns>Number.</returns>
        /// <exception cref="ElementsException">The parameter does not reference a window.</exception>
        public int GetUniqueFrameNumber(BuildingPartBase buildingPart)
        {
            ConstructionBase construction = buildingPart.GetConstruction(_calculationProcess);

            if (construction == null)
            {
                throw new ElementsException(string.Format("Building part '{0}' does not have a construction", buildingPart));
            }
            if (construction.ConstructionType != ConstructionType.Window)
            {
                throw new ElementsException(string.Format("Cannot determine the frame part, since building part '{0}' is not a window.", buildingPart));
            }

            // Frame numbers follow all regular part numbers. With 10 building parts, part 3 has
            // number 3 and its frame has number 13.
            return GetUniqueBuildingPartNumber(buildingPart) + MaxUniqueBuildingPartIndex;
        }

        /// <summary>Gets the unique building part name of the glazing part for a window.</summary>
        /// <param name="buildingPart">The building part.</param>
        /// <returns>Name.</returns>
        public string GetUniqueGlazingBuildingPartName(BuildingPartBase buildingPart)
        {
            return string.Format("{0}", buildingPart);
        }

        /// <summary>Provides back the building part of a given number.</summary>
        /// <param name="buildingPartNumber">The number of the building part.</param>
        /// <param name="isFrame">Piece explicit information: if building part, isFrame = false, if building part frame, isFrame = true.</param>
        /// <returns>Model, possibly null.</returns>
        public BuildingPartBase GetBuildingPart(int buildingPartNumber, out bool isFrame)
        {
            // The odd indexes (starting at one) form the frames of the windows, taking all windows together ordered by index.
            isFrame = (((buildingPartNumber - 1) / MaxUniqueBuildingPartIndex) % 2) == 1;
            // This reverses the frame offset. With 10 parts, number 13 gives index 2 and isFrame
            // true. A number of 0 or less gives a negative index, so null is returned. If there
            // are no building parts, the division fails.
            int regularPartNumber = (buildingPartNumber - 1) % MaxUniqueBuildingPartIndex;

            BuildingPartBase buildingPart = null;

            // Only indexes that fall inside the list are used. Any number above twice the part
            // count wraps back onto a part.
            if (regularPartNumber >= 0 && regularPartNumber < MaxUniqueBuildingPartIndex)
            {
                buildingPart = _buildingParts[regularPartNumber];
            }

            return buildingPart;
        }

        /// <summary>Gets the unique building part name of the frame part for a window.</summary>
        /// <param name="buildingPart">The building part.</param>
        /// <returns>Name.</returns>
        public string GetUniqueFrameBuildingPartName(BuildingPartBase buildingPart)
        {
            return string.Format("{0}", buildingPart);
        }

        private int MaxUniqueBuildingPartIndex
        {
            get
            {
                if (_maxBuildingPartIndex == -1)
                {
                    _maxBuildingPartIndex = _buildingParts.Count;
                }

                return _maxBuildingPartIndex;
            }
        }

        /// <summary>Gets the unique construction number.</summary>
        /// <param name="construction">Construction.</param>
        /// <returns>Number.</returns>
        public int GetUniqueConstructionNumber(ConstructionBase construction)
        {
            int constructionIndex = _constructions.IndexOf(construction) + 1;
            if (constructionIndex < 1)
            {
                throw new ElementsException("Cannot determine unique construction number, since the construction '" + construction.Name + "' is not part of the project.");
            }

            return constructionIndex;
        }

        /// <summary>Provides back the construction of a given construction number.</summary>
        /// <param name="constructionNumber">The number of the construction item.</param>
        /// <param name="isFrame">Whether for a window construction the item represents the frame component.</param>
        /// <returns>Model, possibly null.</returns>
        public ConstructionBase GetConstruction(int constructionNumber, out bool isFrame)
        {
            isFrame = false;
            ConstructionBase construction = null;

            if (constructionNumber > 0)
            {
                // The odd indexes (starting at one) form the frames of the windows, taking all windows together ordered by index.
                isFrame = (((constructionNumber - 1) / MaxUniqueConstructionIndex) % 2) == 1;
                // With 10 constructions, number 14 gives index 3 and isFrame true.
                // ElementAtOrDefault returns null when the index is past the end.
                int regularConstructionNumber = (constructionNumber - 1) % MaxUniqueConstructionIndex;

                construction = _constructions.ElementAtOrDefault(regularConstructionNumber);
            }

            // A missing construction throws only in diagnostic mode. Otherwise the caller gets
            // null.
            if (construction == null && FeatureSwitch.IsDiagnosticModeEnabled)
            {
                throw new ElementsException(string.Format(CultureInfo.InvariantCulture, "No construction item found that corresponds with number {0}.", constructionNumber));
            }

            return construction;
        }

        /// <summary>Gets the unique construction name.</summary>
        /// <param name="construction">The construction.</param>
        /// <returns>Name.</returns>
        public string GetUniqueConstructionName(ConstructionBase construction)
        {
            return string.Format("{0}", construction);
        }

        /// <summary>Gets the unique construction number for the frame of a given window.</summary>
        /// <param name="construction">The construction.</param>
        /// <returns>Number.</returns>
        /// <exception cref="ElementsException">The window was not transparent.</exception>
        public int GetUniqueFrameConstructionNumber(ConstructionBase construction)
        {
            if (construction.ConstructionType != ConstructionType.Window)
            {
                throw new ElementsException("Cannot determine the frame part, since the construction '" + construction.Name + "' is not transparent.");
            }

            // This is the same offset scheme as for frames of building parts. With 10
            // constructions, construction 2 has frame number 12.
            return GetUniqueConstructionNumber(construction) + MaxUniqueConstructionIndex;
        }

        /// <summary>Gets the unique construction name of the frame of a window.</summary>
        /// <param name="construction">The construction.</param>
        /// <returns>Name.</returns>
        public string GetUniqueFrameConstructionName(ConstructionBase construction)
        {
            return $"{construction}";
        }

        /// <summary>Gets the unique construction name of the glazing part of a window.</summary>
        /// <param name="construction">The construction.</param>
        /// <returns>Name.</returns>
        public string GetUniqueGlazingConstructionName(ConstructionBase construction)
        {
            return $"{construction}";
        }

        private int MaxUniqueConstructionIndex
        {
            get
            {
                if (_maxConstructionIndex == -1)
                {
                    _maxConstructionIndex = _constructions.Count;
                }

                return _maxConstructionIndex;
            }
        }

        /// <summary>Gets the unique construction number (extended to include adjacency to outside or not).</summary>
        /// <param name="construction">Construction.</param>
        /// <param name="buildingGroup">Building group.</param>
        /// <param name="isAdjacentToOutside">Whether adjacent to outside.</param>
        /// <param name="isReversed">Whether reversed.</param>
        /// <returns>Number.</returns>
        public int GetUniqueConstructionNumberEx(ConstructionBase construction, GroupBase buildingGroup, bool isAdjacentToOutside, bool isReversed)
        {
            int constructionIndex = _constructions.IndexOf(construction) + 1;
            if (constructionIndex < 1)
            {
                throw new ElementsException("Cannot determine unique construction number, since the construction '" + construction.Name + "' is not part of the project.");
            }

            // Block layout for N constructions, starting at 1: outside, then inside, then reversed
            // outside, then reversed inside. Each block is N wide. With N = 10, construction 3
            // that is inside and reversed gets 3 + 10 + 20 = 33.
            int part1 = constructionIndex + (isAdjacentToOutside ? 0 : MaxUniqueConstructionIndex) + (isReversed ? 2 * MaxUniqueConstructionIndex : 0);

            // Without a building group, the number falls in the first group's range and does not
            // set up the building-group list.
            int buildingGroupNumber = (buildingGroup != null) ? GetUniqueBuildingGroupNumber(buildingGroup) : 1;
            // Each building group takes a band of 8N numbers: 4N for regular constructions and 4N
            // for frames.
            int part2 = (buildingGroupNumber - 1) * MaxUniqueConstructionIndexEx;

            return part1 + part2;
        }

        /// <summary>Gets the unique construction number for the frame (extended to include adjacency to outside or not)</summary>
        /// <param name="construction">Construction.</param>
        /// <param name="buildingGroup">Building group.</param>
        /// <param name="isAdjacentToOutside">Adjacency to outside.</param>
        /// <param name="isReversed">Whether reversed.</param>
        /// <returns>Number.</returns>
        /// <exception cref="ElementsException">The window was not transparent.</exception>
        public int GetUniqueFrameConstructionNumberEx(ConstructionBase construction, GroupBase buildingGroup, bool isAdjacentToOutside, bool isReversed)
        {
            if (construction.ConstructionType != ConstructionType.Window)
            {
                throw new ElementsException("Cannot determine the frame part, since the construction '" + construction.Name + "' is not transparent.");
            }

            // Frames use the upper 4N of each group's band. With N = 10, the frame of construction
            // 3, outside and not reversed, in group 1 gets 43.
            return GetUniqueConstructionNumberEx(construction, buildingGroup, isAdjacentToOutside, isReversed) + (4 * MaxUniqueConstructionIndex);
        }

        /// <summary>Provides back the construction (extended) of a given construction number (extended).</summary>
        /// <param name="constructionNumber">The number of the construction item (extended).</param>
        /// <param name="isAdjacentToOutside">Whether adjacent to outside.</param>
        /// <param name="isReversed">Whether reversed.</param>
        /// <param name="isFrame">Whether for a window construction the item represents the frame component.</param>
        /// <param name="buildingGroup">Building group.</param>
        /// <returns>Model, possibly null.</returns>
        public ConstructionBase GetConstructionEx(int constructionNumber, out bool isAdjacentToOutside, out bool isReversed, out bool isFrame, out GroupBase buildingGroup)
        {
            ConstructionBase construction = null;

            isAdjacentToOutside = false;
            isReversed = false;
            isFrame = false;
            buildingGroup = null;

            if (constructionNumber > 0)
            {
                // The odd indexes (starting at one) form the frames of the windows, taking all windows together ordered by index.
                isAdjacentToOutside = (((constructionNumber - 1) / MaxUniqueConstructionIndex) % 2) == 0;
                // Bit 1 of (number - 1) / N selects reversed.
                isReversed = (((constructionNumber - 1) / (MaxUniqueConstructionIndex * 2)) % 2) == 1;
                // Bit 2 of (number - 1) / N selects frame, because 8N / 2 is 4N. Example with N =
                // 10: number 43 gives 42 / 40 = 1, which is odd, so it is a frame.
                isFrame = (((constructionNumber - 1) / (MaxUniqueConstructionIndexEx / 2)) % 2) == 1;

                // The band index gives the building group. If no building-group number has been
                // handed out yet, no building group is returned.
                int buildingGroupNumber = ((constructionNumber - 1) / MaxUniqueConstructionIndexEx) + 1;
                buildingGroup = (_buildingGroups != null) ? GetBuildingGroup(buildingGroupNumber) : null;

                int regularConstructionNumber = (constructionNumber - 1) % MaxUniqueConstructionIndex;
                // Indexing throws for an index past the end. Unlike GetConstruction, this does not
                // return null.
                construction = _constructions[regularConstructionNumber];
            }

            return construction;
        }

        private int MaxUniqueConstructionIndexEx
        {
            get
            {
                if (_maxConstructionIndexEx == -1)
                {
                    // Eight blocks per building group: the outside/inside choice times the
                    // reversed choice times the frame choice.
                    _maxConstructionIndexEx = 8 * MaxUniqueConstructionIndex;
                }

                return _maxConstructionIndexEx;
            }
        }

        /// <summary>Gets the unique vertex number.</summary>
        /// <param name="vertex">Vertex.</param>
        /// <returns>Number.</returns>
        public int GetUniqueVertexNumber(Vertex vertex)
        {
            (int index, Vertex foundVertex) = _projectData.Vertices.Select((x, i) => (i, x)).FirstOrDefault(x => ReferenceEquals(x.Item2, vertex));

            if (foundVertex == null)
            {
                throw new ElementsException("Cannot determine unique vertex number, since the vertex is not part of the project.");
            }

            // Convert the zero-based index to a 1-based number.
            return index + 1;
        }

        /// <summary>Gets the unique vertex number.</summary>
        /// <returns>Number.</returns>
        private int MaxUniqueRegularVertexIndex
        {
            get
            {
                if (_maxVertexIndex == -1)
                {
                    _maxVertexIndex = _projectData.Vertices.Count;
                }

                return _maxVertexIndex;
            }
        }

        /// <summary>Gets the maximum unique number for a colllection of vertices.</summary>
        public int MaxUniqueVertexIndex
        {
            get
            {
                if (_maxUniqueVertexIndex == -1)
                {
                    // Glazing vertices are numbered after all regular vertices. Reading this
                    // property first fixes the base.
                    _maxUniqueVertexIndex = MaxUniqueRegularVertexIndex;
                }

                return _maxUniqueVertexIndex;
            }
        }

        /// <summary>Gets a unique vertex number for a vertex associated with the glazing part of a window.</summary>
        /// <param name="buildingPartNumber">The number of the building part.</param>
        /// <param name="frameVertex">The vertex on the vertex frame.</param>
        /// <returns>Number.</returns>
        public int GetUniqueGlazingVertexNumber(int buildingPartNumber, Vertex frameVertex)
        {
            // The dictionary is created only here, on the first request. The base is kept if
            // MaxUniqueVertexIndex was read earlier.
            if (_glazingVertexNumbers == null)
            {
                _maxUniqueVertexIndex = MaxUniqueVertexIndex;
                _glazingVertexNumbers = new Dictionary<GlazingVertexKey, int>();
            }

            // The key is the pair (building part, frame vertex). The same frame vertex used for
            // another part gets its own glazing vertex.
            GlazingVertexKey key = new GlazingVertexKey
            {
                BuildingPartNumber = buildingPartNumber,
                FrameVertexNumber = GetUniqueVertexNumber(frameVertex)
            };

            int glazingVertexNumber;
            if (_glazingVertexNumbers.TryGetValue(key, out int glazingVertexNumberLocal))
            {
                glazingVertexNumber = glazingVertexNumberLocal;
            }
            else
            {
                // New glazing vertices count up from the regular vertex count. With 50 vertices,
                // the first one gets 51.
                glazingVertexNumber = ++_maxUniqueVertexIndex;
                _glazingVertexNumbers.Add(key, glazingVertexNumber);
            }
            return glazingVertexNumber;
        }

        /// <summary>Gets the unique shading part number.</summary>
        /// <param name="shadingPart">The shading part.</param>
        /// <returns>Number.</returns>
        public int GetUniqueShadingPartNumber(ShadingPart shadingPart)
        {
            // Shading parts follow building parts and their window frames.
            int roomIndex = _projectData.ShadingParts.IndexOf(shadingPart) + 1;
            if (roomIndex < 1)
            {
                throw new ElementsException("Cannot determine unique shading-part number, since the shading part is not part of the project.");
            }

            // Shading numbers follow building-part and frame numbers. With 10 parts, shading part 1 is 21.
            return roomIndex + 2 * MaxUniqueBuildingPartIndex;
        }

        /// <summary>Gets the unique schedule number.</summary>
        /// <param name="scheduleData">The schedule data.</param>
        /// <param name="isExisting">If the schedule exists already; otherwise, it will be added to the collection of schedules an existing one will be returned.</param>
        /// <returns>Number.</returns>
        public int GetUniqueScheduleNumber(ScheduleData<Fraction> scheduleData, out bool isExisting)
        {
            int scheduleNumber;
            // A new schedule is added and numbered on first sight. isExisting tells the caller
            // whether it has already been exported.
            isExisting = _scheduleList.TryGetValue(scheduleData, out scheduleNumber);
            if (!isExisting)
            {
                scheduleNumber = ++_maxScheduleNumber;
                _scheduleList.Add(scheduleData, scheduleNumber);
            }

            return scheduleNumber;
        }

        /// <summary>Gets the unique AHU number.</summary>
        /// <param name="ahu">The AHU.</param>
        /// <returns>Number.</returns>
        public int GetUniqueAhuNumber(Ahu ahu)
        {
            int ahuIndex = _projectData.AirHandlingUnits.IndexOf(ahu) + 1;
            if (ahuIndex < 1)
            {
                throw new ElementsException("Cannot determine unique AHU number, since the AHU is not part of the project.");
            }

            return ahuIndex;
        }

        /// <summary>Provides back the AHU of a given AHU number.</summary>    /// <param name="ahuNumber">The number of the AHU.</param>
        /// <returns>Model, possibly null.</returns>
        public virtual Ahu GetAhu(int ahuNumber)
        {
            Ahu ahu = null;

            IList<Ahu> ahus = _projectData.AirHandlingUnits;
            if (ahuNumber > 0 && ahuNumber <= ahus.Count)
            {
                ahu = ahus[ahuNumber - 1];
            }

            return ahu;
        }

        /// <summary>Gets the unique distribution-net number.</summary>
        /// <param name="net">The distribution-net.</param>
        /// <returns>Number.</returns>
        public int GetUniqueDistributionNetNumber(DistributionNet net)
        {
            int netIndex = _projectData.DistributionNets.IndexOf(net) + 1;
            if (netIndex < 1)
            {
                throw new ElementsException("Cannot determine unique distribution-net number, since the distribution-net is not part of the project.");
            }

            return netIndex;
        }

        /// <summary>Provides back the distribution net of a given net number.</summary>    /// <param name="netNumber">The number of the net.</param>
        /// <returns>Model, possibly null.</returns>
        public virtual DistributionNet GetDistributionNet(int netNumber)
        {
            DistributionNet net = null;

            IList<DistributionNet> nets = _projectData.DistributionNets;
            if (netNumber > 0 && netNumber <= nets.Count)
            {
                net = nets[netNumber - 1];
            }

            return net;
        }

        /// <summary>Gets the generation number.</summary>
        /// <param name="generation">The generation.</param>
        /// <returns>Number.</returns>
        public int GetUniqueGenerationNumber(Generation generation)
        {
            int generationSystemIndex = _projectData.GenerationSystems.IndexOf(generation) + 1;
            if (generationSystemIndex < 1)
            {
                throw new ElementsException("Cannot determine unique generation number, since the generation configuration is not part of the project.");
            }

            return generationSystemIndex;
        }

        /// <summary>Provides back the generation of a given generation number.</summary>
        /// <param name="generationNumber">The number of the generation.</param>
        /// <returns>Model, possibly null.</returns>
        public Generation GetGeneration(int generationNumber)
        {
            Generation generation = null;

            IList<Generation> generations = _projectData.GenerationSystems;
            if (generationNumber > 0 && generationNumber <= generations.Count)
            {
                generation = generations[generationNumber - 1];
            }

            return generation;
        }

        /// <summary>Gets the unique generator number.</summary>
        /// <param name="generator">The generator.</param>
        /// <returns>Number.</returns>
        public int GetUniqueGeneratorNumber(Generator generator)
        {
            IList<Generation> generations = _projectData.GenerationSystems;
            int generatorCount = 0;
            foreach (Generation o in generations)
            {
                var allGenerators = o.Data.Generators;
                int generatorIndex = allGenerators.IndexOf(generator);
                if (generatorIndex > -1)
                {
                    // Generators are numbered across all generation systems in list order. With
                    // systems holding 2 and 3 generators, the second generator of system 2 is 4.
                    generatorCount += generatorIndex;
                    return generatorCount + 1;
                }

                generatorCount += allGenerators.Count;
            }

            throw new ElementsException("Cannot determine unique generator number, since the generator is not part of the project.");
        }

        /// <summary>Provides back the generator of a given generator number.</summary>
        /// <param name="generatorNumber">The number of the generator.</param>
        /// <returns>Model, possibly null.</returns>
        public Generator GetGenerator(int generatorNumber)
        {
            IList<Generation> generations = _projectData.GenerationSystems;
            int generatorCount = 0;
            foreach (Generation o in generations)
            {
                var allGenerators = o.Data.Generators;
                int generatorCount2 = allGenerators.Count;
                // Numbers of 0 or less match the first system and give a negative index, which
                // throws. Numbers past the total give null.
                if (generatorNumber <= generatorCount + generatorCount2)
                {
                    return allGenerators[generatorNumber - generatorCount - 1];
                }

                generatorCount += generatorCount2;
            }

            return null;
        }

        /// <summary>Gets the number of generators in the central generation systems.</summary>
        private int MaxUniqueCentralGeneratorIndex
        {
            get
            {
                if (_maxCentralGeneratorIndex == -1)
                {
                    IList<Generation> generations = _projectData.GenerationSystems;
                    _maxCentralGeneratorIndex = generations.SelectMany(x => x.Data.Generators).Count();
                }

                return _maxCentralGeneratorIndex;
            }
        }

        /// <summary>
        /// Emission devices are numbered across rooms in room order, starting at 1.
        /// </summary>
        private int GetUniqueEmissionDeviceNumber(EmissionDevice emissionDevice)
        {
            int emissionDeviceCount = 0;
            foreach (RoomBase o in _rooms)
            {
                IList<EmissionDevice> allEmissionDevices = o.GetAspectData<HostPluginModule.NativeRoomData>(_calculationProcess).Emission.EmissionDevices;
                int emissionDeviceIndex = allEmissionDevices.IndexOf(emissionDevice);
                if (emissionDeviceIndex > -1)
                {
                    emissionDeviceCount += emissionDeviceIndex + 1;
                    break;
                }
                else
                {
                    emissionDeviceCount += allEmissionDevices.Count;
                }
            }

            // If the device is not found, the count is the total number of devices. The check
            // catches only the case with no devices at all. Otherwise the total is returned.
            if (emissionDeviceCount < 1)
            {
                throw new ElementsException("Cannot determine unique emission-device number, since the emission device is not part of the project.");
            }

            return emissionDeviceCount;
        }

        /// <summary>Gets the unique generator number for local generator systems.</summary>
        /// <param name="emissionDevice">The emission device.</param>
        /// <returns>Number.</returns>
        public int GetUniqueLocalGeneratorNumber(EmissionDevice emissionDevice)
        {
            if (!emissionDevice.HasLocalGeneration)
            {
                throw new ElementsException("Cannot determine unique generator number, since emission device is not a local generator.");
            }

            // Local generators are numbered after all central generators.
            return MaxUniqueCentralGeneratorIndex + GetUniqueEmissionDeviceNumber(emissionDevice);
        }

        /// <summary>Gets the unique thermal-bridge number.</summary>
        /// <param name="thermalBridge">The thermal bridge.</param>
        /// <returns>Number.</returns>
        public int GetUniqueThermalBridgeNumber(ThermalBridge thermalBridge)
        {
            int thermalBridgeIndex = _projectData.ThermalBridges.IndexOf(thermalBridge) + 1;
            if (thermalBridgeIndex < 1)
            {
                throw new ElementsException("Cannot determine unique thermal bridge number, since the thermal bridge is not part of the project.");
            }

            return thermalBridgeIndex;
        }

        /// <summary>Gets the unique PV panel number.</summary>
        /// <param name="pvPanel">The translated PV panel.</param>
        /// <returns>Number.</returns>
        public int GetUniquePvPanelNumber(PhotoVoltaicOnly pvPanel)
        {
            // No check is made here: an unknown panel gives 0.
            return _projectData.PvPanelTypes.IndexOf(pvPanel) + 1;
        }

        /// <summary>Gets the unique PV panel number.</summary>
        /// <param name="panel">The translated PV panel.</param>
        /// <returns>Number.</returns>
        public int GetUniquePvPanelVlkNumber(PvPanel panel)
        {
            int pvPanelIndex = _projectData.PvPanels.IndexOf(panel) + 1;

            // pv systems follow building parts and shadings
            int shadingPartCount = _projectData.ShadingParts.Count;
            // PV numbers follow building parts, their frames and then shading parts. With 10 parts
            // and 4 shadings, panel 1 is 25. An unknown panel gives 24, which collides with the
            // last shading.
            return pvPanelIndex + 2 * MaxUniqueBuildingPartIndex + shadingPartCount;
        }

        /// <summary>Gets specific PV panel.</summary>
        /// <param name="pvPanelNumber">The PV panel number.</param>
        /// <returns>PV panel.</returns>
        public PvPanel GetPvPanel(int pvPanelNumber)
        {
            // pv systems follow building parts and shadings
            int shadingPartCount = _projectData.ShadingParts.Count;
            pvPanelNumber -= (2 * MaxUniqueBuildingPartIndex + shadingPartCount);
            // Reverses the offset above. An out-of-range number throws.
            return _projectData.PvPanels[pvPanelNumber - 1];
        }

        /// <summary>Gets the unique number for a dummy room associated with PV-systems.</summary>
        /// <returns>Number.</returns>
        public int GetUniqueDummyRoomForPvNumber()
        {
            // The dummy room takes the first number after all real rooms.
            return _rooms.Count + 1;
        }

        /// <summary>
        /// This is a value type, so default equality compares both fields and equal pairs share one
        /// dictionary entry.
        /// </summary>
        private struct GlazingVertexKey
        {
            public int BuildingPartNumber { get; set; }

            public int FrameVertexNumber { get; set; }
        }
    }
}
