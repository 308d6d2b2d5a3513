/*
 * Builds one Object element of the document for a set of rooms, made of general data, notes and
 * results containers, and the calculation zones. Classification and address are derived by mapping
 * each room to its building group and taking each distinct building once. Each building's aspect
 * data for the calculation process is then read, and the values are merged through
 * AggregationTools. The object's name comes in through CreatorData when Create is called. The
 * calculation zones come from a CalculationZonesElement built in the public constructor or passed
 * to the internal one.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;
    using Gardavik.Plugin.Framework;

    internal class ObjectElement
    {
        private readonly Gardavik.Plugin.Framework.CalculationProcessBase _calculationProcess;
        private readonly ModuleBase _module;
        private readonly DocumentHelper _documentHelper;
        private readonly int _buildingIndex;
        private readonly IEnumerable<RoomBase> _rooms;

        /// <summary>
        /// Chains to the internal constructor, creating the zones element from the same rooms and
        /// construction dictionary, then stores the calculation process used for every aspect-data
        /// lookup below.
        /// </summary>
        public ObjectElement(
            DocumentHelper documentHelper,
            CalculationProcessBase calculationProcess,
            ModuleBase module,
            int buildingIndex,
            IEnumerable<RoomBase> rooms,
            IDictionary<ConstructionBase, System.Guid> constructionDictionary) :
            this(
                documentHelper,
                module,
                buildingIndex,
                rooms,
                new CalculationZonesElement(documentHelper, calculationProcess, module, rooms, constructionDictionary))
        {
            this._calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Takes a ready zones element, so a different CalculationZonesElement, such as a subclass,
        /// can be supplied instead of one built here.
        /// </summary>
        internal ObjectElement(
            DocumentHelper documentHelper,
            ModuleBase module,
            int buildingIndex,
            IEnumerable<RoomBase> rooms,
            CalculationZonesElement calculationZonesElement)
        {
            this._documentHelper = documentHelper;
            this._module = module;
            this._buildingIndex = buildingIndex;
            this._rooms = rooms;

            this.CalculationZonesElement = calculationZonesElement;
        }

        internal CalculationZonesElement CalculationZonesElement { get; }

        public virtual XElement Create(CreatorData data)
        {
            return this.CreateObjectElement(data);
        }

        /// <summary>
        /// Carries the per-call values; Name becomes the text of NaamObject.
        /// </summary>
        internal class CreatorData
        {
            public string Name;
        }

        private XElement CreateObjectElement(CreatorData data)
        {
            // The argument order fixes the child order in the output: general data, notes,
            // results, then the calculation zones.
            return new XElement(
                "Object",
                this._documentHelper.CreateIndexAttribute(this._buildingIndex),
                this._documentHelper.CreateGuidElement(),
                this.CreateObjectGeneralElement(data),
                this.CreateNotesElement(),
                this.CreateNta8800ResultsElement(),
                this.CalculationZonesElement.Create());
        }

        private XElement CreateObjectGeneralElement(CreatorData data)
        {
            // Bron is written with the helper's Unknown value and Opmerkingen as an empty element.
            return new XElement(
                "ObjectAlgemeen",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement(),
                this.CreateObjectObjectElement(data),
                this.CreateObjectClassificationElement(),
                this.CreateObjectAddressElement(),
                this.CreateObjectSignOutElement(),
                this.CreateObjectStrategicStockManagementElement(),
                new XElement("Bron", this._documentHelper.Unknown),
                new XElement("Opmerkingen", null));
        }

        private XElement CreateObjectObjectElement(CreatorData data)
        {
            // Each room maps to its building group, and Distinct keeps one entry per building, so
            // ten rooms spread over two buildings yield two requirement data sets to merge.
            var buildings = this._rooms
                .Select(r => AggregationTools.GetBuildingGroup(this._module, r))
                .Distinct()
                .ToList()
                .Select(building => building.GetAspectData<BuildingRequirementsData>(this._calculationProcess)).ToList();

            // Combines the project's general data with the per-building requirements; its
            // Bouwfase, Objecttype and Opname fill the children below.
            var commonClassification =
                AggregationTools.CreateCommonClassificatie(
                    this._module.Host.Project.GetAspectData<ProjectGeneralData>(this._calculationProcess),
                    buildings);

            return new XElement(
                "ObjectObject",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement(),
                new XElement("NaamObject", data.Name),
                new XElement("Bouwfase", commonClassification.Bouwfase),
                new XElement("Objecttype", commonClassification.Objecttype),
                new XElement("Opname", commonClassification.Opname),
                new XElement("WoningNomGebouwd", this._documentHelper.GetBoolAsInt(false)),
                new XElement("UitegebreideMethode", this._documentHelper.GetBoolAsInt(false)),
                new XElement("SubsidieAanwezigObv", this._documentHelper.GetBoolAsInt(false)),
                new XElement("SubsidieAanwezigObvText", null));
        }

        private XElement CreateObjectClassificationElement()
        {
            // These are the same distinct building groups as in ObjectObject, kept as a list
            // because they are reused for the complex lookup below.
            var buildingGroups = this._rooms
                .Select(r => AggregationTools.GetBuildingGroup(this._module, r))
                .Distinct()
                .ToList();

            var buildings = buildingGroups
                .Select(building => building.GetAspectData<BuildingRequirementsData>(this._calculationProcess)).ToList();

            var commonClassification =
                AggregationTools.CreateCommonClassificatie(
                    this._module.Host.Project.GetAspectData<ProjectGeneralData>(this._calculationProcess),
                    buildings);

            var buildingDataOfBuildingComplex = new List<BuildingData>();

            // Each building group maps to its complex group, and Distinct keeps each complex once,
            // so buildings sharing a complex are not read twice.
            var complexBuildingGroups = buildingGroups.Select(bg => AggregationTools.GetBuildingComplexGroup(this._module, bg)).Distinct();
            foreach (var complexBuildingGroup in complexBuildingGroups)
            {
                // All data containers of the complex are read, not only the buildings holding this
                // object's rooms, so the height reflects the whole complex.
                var buildingData = complexBuildingGroup.GetDataContainers().Select(building => building.GetAspectData<BuildingData>(this._calculationProcess))
                                                       .ToList();
                buildingDataOfBuildingComplex.AddRange(buildingData);
            }

            // Stays 0.0 when no building data was found, because Max on an empty list throws;
            // buildings of 9.5 and 12.0 give 12.0.
            var maximumBuildingHeight = 0.0;
            if (buildingDataOfBuildingComplex.Any())
            {
                maximumBuildingHeight = buildingDataOfBuildingComplex.Max(bd => bd.ActualBuildingHeight.Value);
            }

            return new XElement(
                "ObjectClassificatie",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement(),
                new XElement("TypeWoning", commonClassification.TypeWoning),
                new XElement("Subtype", commonClassification.Subtype),
                new XElement("Ligging", commonClassification.Ligging),
                new XElement("Daktype", commonClassification.Daktype),
                new XElement("AantalWoonfuncties", 0),
                new XElement("Gebouwhoogte", maximumBuildingHeight));
        }

        private XElement CreateObjectAddressElement()
        {
            // Address values come from the BuildingData of the distinct buildings and are merged
            // into one common set.
            var buildings = this._rooms
                .Select(r => AggregationTools.GetBuildingGroup(this._module, r))
                .Distinct()
                .ToList()
                .Select(building => building.GetAspectData<BuildingData>(this._calculationProcess))
                .ToList();

            var commonBuilding = AggregationTools.CreateCommonBuildingData(buildings);

            string volgnummer = string.Empty;

            // TryParse sets huisnummer to 0 on failure and the raw text moves to Volgnummer: "12a"
            // gives Huisnummer 0 and Volgnummer "12a", while "12" gives 12 and an empty
            // Volgnummer.
            int huisnummer;
            if (!int.TryParse(commonBuilding.Number, out huisnummer))
            {
                volgnummer = commonBuilding.Number;
            }

            return new XElement(
                "ObjectAdresgegevens",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement(),
                new XElement("Straat", commonBuilding.Street),
                new XElement("Huisnummer", huisnummer),
                new XElement("Toevoeging", commonBuilding.Postfix),
                new XElement("Volgnummer", volgnummer),
                new XElement("Postcode", commonBuilding.PostalCode),
                new XElement("Woonplaats", commonBuilding.City),
                new XElement("BagPandId", commonBuilding.BuildingId),               
                new XElement("BagObjectIdStrings", new XElement("BagObjectId", commonBuilding.ResidenceId)),                
                new XElement("VheStrings", null), // skip
                new XElement("Complex", null), // skip
                new XElement("Buurt", null), // skip
                new XElement("Wijk", null), // skip
                new XElement("Gemeente", null), // skip
                new XElement("Vestiging", null), // skip
                new XElement("TechnischComplex", null), // skip
                new XElement("FinancieelComplex", null), // skip
                new XElement("Foto", null)); // skip
        }

        /// <summary>
        /// The sign-out, strategic stock, notes and results elements carry only an index and a
        /// guid, with no data of their own.
        /// </summary>
        private XElement CreateObjectSignOutElement()
        {
            return new XElement(
                "ObjectAfmeldgegevens",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement(),
                this.CreateDataObjectSignOutElement());
        }

        private XElement CreateDataObjectSignOutElement()
        {
            return new XElement(
                "ObjectDataAfmeldgegevens",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement());
        }

        private XElement CreateObjectStrategicStockManagementElement()
        {
            return new XElement(
                "ObjectStrategischVoorraadbeleid",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement());
        }

        private XElement CreateNotesElement()
        {
            return new XElement(
                "Notities",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement());
        }

        private XElement CreateNta8800ResultsElement()
        {
            return new XElement(
                "Nta8800resultaten",
                this._documentHelper.CreateIndexAttribute(-1),
                this._documentHelper.CreateGuidElement());
        }
    }
}
