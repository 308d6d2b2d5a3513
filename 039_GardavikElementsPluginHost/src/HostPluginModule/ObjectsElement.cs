/*
 * Builds the Objecten container for a building complex. Each building becomes an Object over its
 * own rooms. When there is more than one building, the whole complex is written first as an extra
 * Object over all rooms. Rooms are sorted before they are handed to ObjectElement, and every
 * Object receives the same construction dictionary.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Gardavik.Elements.Common;
    using Gardavik.Plugin.Framework;

    internal class ObjectsElement
    {
        private readonly ModuleBase _module;
        private readonly GroupBase _complex;
        private readonly IEnumerable<GroupBase> _buildings;
        private readonly CalculationProcessBase _calculationProcess;
        private readonly DocumentHelper _documentHelper;
        private readonly IDictionary<ConstructionBase, System.Guid> _constructionDictionary;

        public ObjectsElement(DocumentHelper documentHelper, CalculationProcessBase calculationProcess, ModuleBase module, GroupBase complex, IEnumerable<GroupBase> buildings, IDictionary<ConstructionBase, System.Guid> constructionDictionary)
        {
            this._documentHelper = documentHelper;
            this._calculationProcess = calculationProcess;
            this._module = module;
            this._complex = complex;
            this._buildings = buildings;
            this._constructionDictionary = constructionDictionary;
        }

        public virtual XElement Create()
        {
            return this.CreateObjectsElement();
        }

        /// <summary>
        /// Orders by tag number, then by name, both with the alphanumeric comparer; ToArray fixes
        /// the order once, so later enumerations do not sort again.
        /// </summary>
        private static IEnumerable<RoomBase> SortedRooms(IEnumerable<RoomBase> rooms)
        {
            return rooms.
                OrderBy(p => p.TagNumber, new AlphanumericStringComparer()).
                ThenBy(p => p.Name, new AlphanumericStringComparer()).
                ToArray();
        }

        private static IEnumerable<RoomBase> RoomsOfComplex(IEnumerable<GroupBase> complexGroup)
        {
            // The rooms of all buildings are sorted again as one set, so the complex lists rooms
            // by tag across buildings rather than building by building.
            return SortedRooms(complexGroup.SelectMany(RoomsOfBuilding));
        }

        private static IEnumerable<RoomBase> RoomsOfBuilding(GroupBase building)
        {
            return SortedRooms(building.GetDataContainers().Cast<RoomBase>());
        }

        private XElement CreateObjectsElement()
        {
            var objectsXElement = new XElement(
                "Objecten",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement());

            var index = 0;
            // With three buildings the complex gets index 0 under the complex name and the
            // buildings get 1 to 3; with a single building no complex object is written and that
            // building gets 0.
            if (this._buildings.Count() > 1)
            {
                this.GenerateObjectElement(RoomsOfComplex(this._buildings), index++, this._complex.Name, objectsXElement);
            }

            foreach (var building in this._buildings)
            {
                this.GenerateObjectElement(RoomsOfBuilding(building), index++, building.Name, objectsXElement);
            }

            return objectsXElement;
        }

        private void GenerateObjectElement(IEnumerable<RoomBase> rooms, int buildingIndex, string groupName, XContainer objectsElement)
        {
            var objectElement = this.CreateObjectElement(rooms, buildingIndex);
            // The group name reaches the Object only through CreatorData, since ObjectElement does
            // not receive it at construction.
            objectsElement.Add(objectElement.Create(new ObjectElement.CreatorData { Name = groupName }));
        }

        /// <summary>
        /// Overridable factory, so another ObjectElement can be supplied for each group of rooms.
        /// </summary>
        internal virtual ObjectElement CreateObjectElement(IEnumerable<RoomBase> rooms, int buildingIndex)
        {
            return new ObjectElement(
                this._documentHelper,
                this._calculationProcess,
                this._module,
                buildingIndex,
                rooms,
                this._constructionDictionary);
        }
    }
}
