/*
 * Maps project objects to the numbers that the EPG calculation uses, and back: a room, building
 * part, construction or EPG space is numbered by its 1-based place in its project collection.
 * Asking for the number of an object that is not in its collection throws EpgCalculationException,
 * while asking for the object of an unknown number gives null. Frame numbers add the count of
 * building parts or constructions, counted once per instance and then kept.
 */
using System.Linq;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingPartModel;
using ProjectEpgSpace = Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel.EpgSpace;

namespace Gardavik.Elements.ExternalSystems.CalculationEngines.EpgCalculation
{
    /// <summary>
    /// The numbers by which the EPG input and output name the rooms, building parts, constructions and EPG spaces of a
    /// project version: 1-based positions in the project's collections, window frames numbered after all parts and
    /// constructions, as the shared engine numbering does for the plug-in host's objects.
    /// </summary>
    public class EpgUniqueNumbers
    {
        private readonly ProjectVersion _project;
        private int _maxBuildingPartIndex = -1;
        private int _maxConstructionIndex = -1;

        public EpgUniqueNumbers(ProjectVersion project)
        {
            _project = project;
        }

        public Room GetRoom(int roomNumber)
        {
            // Numbers start at 1, so number n is element n-1; a zero, negative or too high number
            // gives null instead of throwing.
            return roomNumber > 0 && roomNumber <= _project.Rooms.Count ? _project.Rooms[roomNumber - 1] : null;
        }

        public int GetUniqueBuildingPartNumber(BuildingPart buildingPart)
        {
            // IndexOf gives -1 for a part that is not in the list; the -1 becomes 0 here and fails
            // the check below.
            int index = _project.BuildingParts.IndexOf(buildingPart) + 1;
            if (index < 1)
                throw new EpgCalculationException(string.Format("Building part '{0}' is not part of the project", buildingPart), this);
            return index;
        }

        public string GetUniqueBuildingPartName(BuildingPart buildingPart)
        {
            return buildingPart.ToString();
        }

        public string GetUniqueGlazingBuildingPartName(BuildingPart buildingPart)
        {
            // string.Format gives empty text for a null part, where GetUniqueBuildingPartName
            // would throw on null.
            return string.Format("{0}", buildingPart);
        }

        public string GetUniqueFrameBuildingPartName(BuildingPart buildingPart)
        {
            return string.Format("{0}", buildingPart);
        }

        public int GetUniqueFrameNumber(BuildingPart buildingPart)
        {
            // With 5 building parts, part 2 gets frame number 2 + 5 = 7.
            return GetUniqueBuildingPartNumber(buildingPart) + MaxBuildingPartIndex;
        }

        /// <summary>Gives back the building part of a number, frame numbers included; null when there is none.</summary>
        public BuildingPart GetBuildingPart(int buildingPartNumber)
        {
            // With zero parts the modulo below would divide by zero, so that case gives null.
            if (buildingPartNumber < 1 || MaxBuildingPartIndex == 0)
                return null;
            // The modulo turns a frame number back into its part: with 5 parts, 7 gives (7 - 1) %
            // 5 = 1, which is the second part, the same as number 2.
            return _project.BuildingParts.ElementAtOrDefault((buildingPartNumber - 1) % MaxBuildingPartIndex);
        }

        public int GetUniqueConstructionNumber(LibraryItem<ConstructionData> construction)
        {
            // An item that is not a Construction becomes null through the cast before the search.
            int index = _project.Libraries.ConstructionLibrary.IndexOf(construction as Construction) + 1;
            if (index < 1)
                throw new EpgCalculationException(string.Format("Construction '{0}' is not part of the project", construction), this);
            return index;
        }

        public string GetUniqueConstructionName(LibraryItem<ConstructionData> construction)
        {
            return string.Format("{0}", construction);
        }

        public int GetUniqueFrameConstructionNumber(LibraryItem<ConstructionData> construction)
        {
            // Only windows have frame numbers; with 10 constructions, window 3 gets 13.
            if (construction.Data.Type != ConstructionType.Window)
                throw new EpgCalculationException(string.Format("Construction '{0}' is not a window", construction), this);
            return GetUniqueConstructionNumber(construction) + MaxConstructionIndex;
        }

        public int GetUniqueEpgSpaceNumber(ProjectEpgSpace space)
        {
            int index = _project.EpgSpaces.IndexOf(space) + 1;
            if (index < 1)
                throw new EpgCalculationException(string.Format("EPG space '{0}' is not part of the project", space), this);
            return index;
        }

        public ProjectEpgSpace GetEpgSpace(int spaceNumber)
        {
            return spaceNumber > 0 && spaceNumber <= _project.EpgSpaces.Count ? _project.EpgSpaces[spaceNumber - 1] : null;
        }

        private int MaxBuildingPartIndex
        {
            // Counted on first use and then kept, so parts added later do not change this
            // instance's frame offset.
            get { return _maxBuildingPartIndex == -1 ? (_maxBuildingPartIndex = _project.BuildingParts.Count) : _maxBuildingPartIndex; }
        }

        private int MaxConstructionIndex
        {
            get { return _maxConstructionIndex == -1 ? (_maxConstructionIndex = _project.Libraries.ConstructionLibrary.Count) : _maxConstructionIndex; }
        }
    }
}
