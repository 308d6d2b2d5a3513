/*
 * Opens an IFC model through the BimImportDll functions, reads its metadata, structure and
 * diagnostics as XML, and turns its space shells into domain-model cells. OpenFile must run first.
 * It creates Model, whose ModelId every CreateXmlStream call passes to the retrieve functions, and
 * it fills StructureInfo, rewriting its ids as decimal strings that ModelToGeometry later parses.
 * ModelToGeometry then reads topology XML, or boolean-union topology for merged imports, and
 * builds ModelCell faces from hex-encoded coordinates scaled by the static UnitConversionFactor
 * before handing the project to a world builder. Failures raised during that hand-off are
 * collected and turned into BIMMessage entries, using the map from cell hash code to BIM id built
 * during conversion. Numbers and ids in the XML are hex text with the most significant byte first,
 * decoded by GetBytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
using DataExchangeClr;
using Gardavik.Elements.ExternalSystems.AutoCad.ImportModel;
using Gardavik.Elements.ExternalSystems.IFC.Import.Model;
using Gardavik.Elements.ExternalSystems.IFC.Import.Properties;
using Gardavik.Elements.ExternalSystems.WorldBuilder;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.ExternalSystems.IFC.Import
{
    /// <summary>
    /// Agent class for importing 3D models from BIM 
    /// </summary>
    public sealed class Agent : IDisposable
    {
        /// <summary>
        /// Unit conversion factor to SI (meter) units.
        /// Needs to be determined dynamically from BIM model
        /// </summary>
        public static double UnitConversionFactor = 1;

        /// <summary>
        /// Names of properties that can be changed
        /// </summary>
        public static class PropertyNames
        {
            /// <summary>
            /// Each name is computed once, when PropertyNames is first used, by passing
            /// PropertyNameRetriever a lambda that selects the matching Agent property.
            /// </summary>
            public static readonly string ImportType = PropertyNameRetriever<Agent>.GetPropertyName(i => i.ImportType);
            public static readonly string DoSubfaceImport = PropertyNameRetriever<Agent>.GetPropertyName(i => i.DoSubfaceImport);
            public static readonly string DoMergeColumns = PropertyNameRetriever<Agent>.GetPropertyName(i => i.DoMergeColumns);
            public static readonly string EnableStitching = PropertyNameRetriever<Agent>.GetPropertyName(i => i.EnableStitching);
            public static readonly string Epsilon = PropertyNameRetriever<Agent>.GetPropertyName(i => i.Epsilon);
        }
        
        /// <summary>
        /// These values go into the type attribute of each operation element built by
        /// GrouplistToXmlDoc; ModelToGeometry passes only Union.
        /// </summary>
        private static class BooleanOperationNames
        {
            public const string Union = "union";
            public const string Difference = "difference";
            public const string Intersection = "intersection";
        }

        /// <summary>
        /// Identity of one imported space: Id is the BIM object id decoded by XmlIdToInt64, Name
        /// comes from the shell's LongName element and Number from its Name element, and either
        /// stays null when that element is absent.
        /// </summary>
        public struct BimSpaceInfo
        {
            public long Id;
            public string Name;
            public string Number;
        }

        /// <summary>
        /// The ImportFailures handler adds to this list while ModelToGeometry runs;
        /// ProcessImportFailures turns the failures into messages afterwards, and each conversion
        /// starts by clearing the list.
        /// </summary>
        private readonly List<Failure> _failures = new List<Failure>();
        /// <summary>
        /// Backing list for Messages: OpenFile clears it, while RetrieveErrors and
        /// ProcessImportFailures append to it.
        /// </summary>
        private readonly List<BIMMessage> _messages = new List<BIMMessage>();
        /// <summary>
        /// Keys are ModelCell.GetHashCode() values and each value is the BIM space that produced
        /// that cell. This map is the only link from world-builder failures, which carry cell hash
        /// codes, back to BIM ids; ConvertToBuilding fills it and ModelToGeometry clears it first.
        /// </summary>
        private readonly Dictionary<int, BimSpaceInfo> _spaceIdDictionary = new Dictionary<int, BimSpaceInfo>();

        public void Dispose()
        {
            // Model stays null until OpenFile runs, so calling Dispose before any open does
            // nothing.
            Model?.Dispose();
        }

        /// <summary>
        /// Returns false and sets enumValue to default instead of throwing. Enum.Parse raises
        /// ArgumentException or ArgumentNullException, both SystemException, for unknown names and
        /// null. Matching is case-sensitive, and a numeric string such as "7" parses even when no
        /// member has that value.
        /// </summary>
        public static bool TryParse<TEnum>(string value, out TEnum enumValue)
        {
            var isParsed = false;
            try
            {
                enumValue = (TEnum)Enum.Parse(typeof(TEnum), value);
                isParsed = true;
            }
            catch (SystemException)
            {
                enumValue = default(TEnum);
            }
            return isParsed;
        }

        /// <summary>
        /// Throws ArgumentException when str names no member. RetrieveErrors relies on this, so an
        /// unknown warning or error code stops the read and is reported through the general catch
        /// in OpenFile.
        /// </summary>
        public static TEnum ToEnum<TEnum>(string str)
        {
            return (TEnum)Enum.Parse(typeof(TEnum), str);
        }

        /// <summary>
        /// Checks str case-sensitively against member names only, so unlike ToEnum a numeric string
        /// such as "1" gives false.
        /// </summary>
        public static bool IsEnumDefined<T>(string str)
        {
            return Enum.IsDefined(typeof(T), str);
        }

        /// <summary>
        /// Agent import type
        /// </summary>
        public AgentImportType ImportType { get; set; }

        /// <summary>
        /// Yes or no, for doing subface import
        /// </summary>
        public bool DoSubfaceImport { get; set; }

        /// <summary>
        /// Yes or no, for merging columns
        /// </summary>
        public bool DoMergeColumns { get; set; }

        /// <summary>
        /// Yes or no, for stitching
        /// </summary>
        public bool EnableStitching { get; set; }

        /// <summary>
        /// Epsilon value to be used during processing
        /// </summary>
        public double Epsilon { get; set; }
        
        /// <summary>
        /// Meta data of the BIM model
        /// </summary>
        public XElement HeaderInfo { get; private set; }

        /// <summary>
        /// Structure information (sites/buildings/storeys etc) of the BIM model
        /// </summary>
        public XElement StructureInfo { get; private set; }
        
        /// <summary>
        /// BIM Model instance stored within agent 
        /// </summary>
        public Model.Model Model { get; private set; }
        
        /// <summary>
        /// Processing messages, for example Import Errors, warnings etc.
        /// </summary>
        public List<BIMMessage> Messages => _messages;

        /// <summary>
        /// Number of curtainwall objects in the currently read BIM model
        /// </summary>
        public int CurtainwallCount { get; private set; }

        /// <summary>
        /// Number of window objects in the currently read BIM model
        /// </summary>
        public int WindowCount { get; private set; }

        /// <summary>
        /// Number of door objects in the currently read BIM model
        /// </summary>
        public int DoorCount { get; private set; }

        /// <summary>
        /// Number of space objects in the currently read BIM model
        /// </summary>
        public int SpaceCount { get; private set; }
        
        /// <summary>
        /// Number of buildings in the currently read BIM model
        /// </summary>
        public int BuildingCount { get; private set; }

        /// <summary>
        /// Number of zone objects in the currently read BIM model
        /// </summary>
        public int ZoneCount { get; private set; }

        /// <summary>
        /// Import function
        /// Open the IFC-file and try to build Domainmodel
        /// </summary>
        /// <param name="filename">The file name of the IFC file to import</param>
        /// <returns>Whether the import was succesful</returns>
        public bool OpenFile(string filename)
        {
            // Messages from a previous open or conversion are dropped, so after this call the list
            // describes only this file.
            Messages.Clear();
            // The previous Model is disposed before being replaced; the new Model's ModelId is the
            // one every later retrieve call uses.
            Model?.Dispose();
            Model = new Model.Model();
            var success = true;
            try
            {
                // The returned flag is kept, but metadata, structure and diagnostics are still
                // read when Open reports false, so Messages still receives the file's warnings and
                // errors.
                success = Model.Open(filename, 0.001, DoMergeColumns);

                // The order matters. RetrieveMetaInfo sets UnitConversionFactor and HeaderInfo,
                // RetrieveStructureInfo sets the counts and rewrites ids, and RetrieveErrors
                // appends diagnostics and then replaces the text of every message in the list.
                RetrieveMetaInfo();
                RetrieveStructureInfo();
                RetrieveErrors();
            }
            catch (BIMException bimException)
            {
                // A BIMException carries a ready-made message. An exception in any retrieve step
                // skips the later steps, and their properties keep the values from the previous
                // file.
                Messages.Add(bimException.BIMMessage);
                success = false;
            }
            catch (Exception e)
            {
                // Any other exception, including an unknown code rejected by ToEnum, becomes a
                // BIM000 message whose text includes the exception message.
                Messages.Add(new BIMMessage
                {
                    Id = BIMMessage.IdString.BIM000,
                    Message = String.Format(Resource.Agent_OpenFile_Onbekende_fout___0_, e.Message)
                });
                success = false;
            }

            // Any error-level message whose Id comes before BIM101 in the enum forces failure,
            // even when Model.Open returned true; error-level messages with later ids leave the
            // result unchanged.
            if (Messages.Where(message => message.Level == BIMMessage.LevelTypes.Error && message.Id < BIMMessage.IdString.BIM101).Count() != 0)
            {
                success = false;
            }

            return success;
        }

        private void RetrieveMetaInfo()
        {
            // The retrieved XML is expected to hold headerInfo and units children under its root;
            // HeaderInfo becomes null when headerInfo is missing.
            using (var streamReader = CreateXmlStream(BimImportDll.RetrieveMetaInfo))
            {
                var doc = XElement.Load(streamReader);
                // get units and store as meter UnitConversionFactor
                HeaderInfo = doc.Element("headerInfo");

                var unitsElement = doc.Element("units");
                if (unitsElement != null)
                {
                    // Finds every element named "type" whose text is ".LENGTHUNIT." and whose
                    // parent also has a "factor" child, then collects the distinct factor texts.
                    // The factor is read from the parent, which is why each item is paired with
                    // its parent first.
                    var unitTypes = unitsElement.Descendants()
                        .Select(item => new { item, parent = item.Parent })
                        .Where(e => e.parent != null)
                        .Select(e => new { item = e, helper = e.parent.Element("factor") })
                        .Where(e => e.helper != null)
                        .Where(e => e.item.item.Name == "type" && e.item.item.Value == ".LENGTHUNIT.")
                        .Select(e => new { value = e.helper.Value }).Distinct().ToList();

                    // Only the first distinct factor is used, decoded as a hex double, so a factor
                    // that decodes to 0.001 turns a coordinate of 2500 into 2.5. With no length
                    // unit the factor resets to 1. When the units element itself is absent, the
                    // value from the previous file stays, and since the field is static it applies
                    // to every Agent.
                    UnitConversionFactor = unitTypes.Count() != 0 ? HexStringToDouble(unitTypes.First().value) : 1;
                }
            }
        }

        private void RetrieveStructureInfo()
        {
            using (var streamReader = CreateXmlStream(BimImportDll.RetrieveStructure))
            {
                // The whole tree is kept in StructureInfo; ModelToGeometry later walks its
                // ifcBuildingStorey and ifcSpace elements.
                StructureInfo = XElement.Load(streamReader);

                // calculate statistics
                var buildings = from item in StructureInfo.Descendants("ifcBuilding")
                                select item;
                // Descendants matches at any depth, so each count covers the whole model and not
                // only direct children.
                BuildingCount = buildings.Count();

                // The zone count is always 1, whatever the XML contains.
                ZoneCount = 1;

                var spaces = from item in StructureInfo.Descendants("ifcSpace")
                             select item;
                SpaceCount = spaces.Count();

                var windows = from item in StructureInfo.Descendants("ifcWindow")
                              select item;
                WindowCount = windows.Count();

                var doors = from item in StructureInfo.Descendants("ifcDoor")
                            select item;
                DoorCount = doors.Count();

                var curtainWalls = from item in StructureInfo.Descendants("ifcCurtainWall")
                                   select item;
                CurtainwallCount = curtainWalls.Count();
                // convert all ids from xml hextring to xml int64string
                foreach (var el in StructureInfo.DescendantsAndSelf())
                {
                    var idAttribute = el.Attribute("id");
                    if (idAttribute != null)
                    {
                        // XmlIdToInt64 drops the first character and decodes the rest as hex. A
                        // value that cannot be decoded throws BIMFormatException and stops the
                        // read partway, leaving some ids already rewritten.
                        var value = XmlIdToInt64(idAttribute.Value);
                        // After this loop every id attribute holds decimal Int64 text, so an id
                        // that decodes to 42 becomes "42"; ModelToGeometry depends on this when it
                        // calls long.Parse. Invariant culture keeps the text independent of the
                        // current culture.
                        idAttribute.Value = value.ToString(CultureInfo.InvariantCulture);
                    }
                }

            }
        }

        private void RetrieveErrors()
        {
            using (var streamReader = CreateXmlStream(BimImportDll.RetrieveWarnings))
            {
                var warnings = XElement.Load(streamReader);
                // Warnings become Information-level messages, and entries lacking a code or
                // description child are skipped. Solid and space ids in each entry are decoded
                // with XmlIdToInt64 and de-duplicated, so a space listed twice in one warning
                // appears once in RelevantSpaceIds.
                var messageList = from item in warnings.Descendants("warning")
                                  let code = item.Element("code")
                                  where code != null
                                  let description = item.Element("description")
                                  where description != null
                                  select new BIMMessage
                                  {
                                      // The code text is prefixed with "BIM" to name an IdString
                                      // member, so code "102" maps to BIM102. The query is lazy,
                                      // so an undefined code throws only when AddRange enumerates
                                      // it below.
                                      Id = ToEnum<BIMMessage.IdString>("BIM" + code.Value),
                                      Level = BIMMessage.LevelTypes.Information,
                                      Message = description.Value,
                                      RelevantObjectIds = (from solid in item.Descendants("solid")
                                                           let attribute = solid.Attribute("id")
                                                           where attribute != null
                                                           select XmlIdToInt64(attribute.Value)).Distinct().ToList(),
                                      RelevantSpaceIds = (from space in item.Descendants("space")
                                                          let attribute = space.Attribute("id")
                                                          where attribute != null
                                                          select XmlIdToInt64(attribute.Value)).Distinct().ToList()
                                  };
                Messages.AddRange(messageList);
            }

            using (var streamReader = CreateXmlStream(BimImportDll.RetrieveFatalErrors))
            {
                var errors = XElement.Load(streamReader);
                // Errors have the same shape as warnings, but every entry becomes an Error-level
                // message, which OpenFile may count as a failure depending on its Id.
                var messageList = from item in errors.Descendants("error")
                                  let code = item.Element("code")
                                  where code != null
                                  let description = item.Element("description")
                                  where description != null
                                  select new BIMMessage
                                  {
                                      Id = ToEnum<BIMMessage.IdString>("BIM" + code.Value),
                                      Level = BIMMessage.LevelTypes.Error,
                                      Message = description.Value,
                                      RelevantObjectIds = (from solid in item.Descendants("solid")
                                                           let attribute = solid.Attribute("id")
                                                           where attribute != null
                                                           select XmlIdToInt64(attribute.Value)).Distinct().ToList(),
                                      RelevantSpaceIds = (from space in item.Descendants("space")
                                                          let attribute = space.Attribute("id")
                                                          where attribute != null
                                                          select XmlIdToInt64(attribute.Value)).Distinct().ToList()
                                  };
                Messages.AddRange(messageList);
            }
            // Runs after both lists are in and covers every message in Messages, so it must stay
            // after both AddRange calls.
            PostProcessBimImportMessages();
        }

        private void PostProcessBimImportMessages()
        {
            // The loop changes the message objects, not the list, so editing them while iterating
            // is allowed. Ids without a case keep the description sent by the import library.
            foreach (var messasge in Messages)
            {
                switch (messasge.Id)
                {
                    case BIMMessage.IdString.BIM001: messasge.Message = Resource.BIMImportMessages_BIM001; break;
                    case BIMMessage.IdString.BIM002: messasge.Message = Resource.BIMImportMessages_BIM002; break;
                    case BIMMessage.IdString.BIM003: messasge.Message = Resource.BIMImportMessages_BIM003; break;
                    case BIMMessage.IdString.BIM004: messasge.Message = Resource.BIMImportMessages_BIM004; break;
                    case BIMMessage.IdString.BIM101: messasge.Message = Resource.BIMImportMessages_BIM101; break;
                    case BIMMessage.IdString.BIM102: messasge.Message = Resource.BIMImportMessages_BIM102; break;
                    // BIM103 is set to Error whichever list it came from; OpenFile checks levels
                    // after this runs, so it sees the raised level.
                    case BIMMessage.IdString.BIM103: messasge.Level = BIMMessage.LevelTypes.Error; messasge.Message = Resource.BIMImportMessages_BIM103; break;
                    case BIMMessage.IdString.BIM107: messasge.Message = Resource.BIMImportMessages_BIM107; break;
                    case BIMMessage.IdString.BIM108: messasge.Message = Resource.BIMImportMessages_BIM108; break;
                }
            }
        }

        private StreamReader CreateXmlStream(RetrieveMethodDelegate retrieveMethod)
        {
            // Needs a model from OpenFile; before that Model is null and reading ModelId throws.
            var modelId = Model.ModelId;
            // Two-call protocol: the first call passes a one-byte buffer, and its return value is
            // taken as the full size needed.
            var buffer = new byte[1];
            var size = retrieveMethod(modelId, ref buffer[0], buffer.Length);
            // A size of 0 yields the empty root "<xml></xml>". The callers' Descendants queries
            // then find nothing, so counts become 0 and no messages or cells are produced.
            if (size != 0)
            {
                // The second call fills a buffer of exactly that size. Its final byte is then
                // overwritten with a space; whitespace after the root element is valid XML.
                buffer = new byte[size];
                retrieveMethod(modelId, ref buffer[0], buffer.Length);
                buffer[buffer.Length - 1] = Convert.ToByte(' ');
            }
            else
            {
                // empty xml stream
                buffer = Encoding.ASCII.GetBytes("<xml></xml>");
            }
            // The StreamReader owns the MemoryStream, so the callers' using blocks dispose both.
            return new StreamReader(new MemoryStream(buffer, 0, buffer.Length));
        }

        #region Section below actually converting stuff
        /// <summary>
        /// Convert geometry into domainmodel for the given variant
        /// </summary>
        /// <param name="geometry">Domainmodel geometry object to convert to</param>
        /// <param name="variant">Variant to convert this geometry to</param>
        /// <param name="idSelection">Specification for which objects need to be created</param>
        public void ModelToGeometry(Geometry geometry, Variant variant, List<long> idSelection)
        {
            // Both collections belong to one conversion, so failure lookups and TryGetBimSpaceInfo
            // cover only cells built by this call. Messages is not cleared, so conversion messages
            // are added after those from OpenFile.
            _spaceIdDictionary.Clear();
            _failures.Clear();

            // FirstOrCreate returns a world builder for this geometry. Failures is subscribed here
            // and removed after Importer runs, so only failures raised during this call reach
            // _failures.
            var worldBuilder = WorldBuilderManager.Instance.FirstOrCreate(geometry);
            worldBuilder.SetVariant(variant);
            worldBuilder.Failures += ImportFailures;

            var project = new ModelProject();
            var building = new ModelBuilding();

            // only do convert if import type is not Merged or, if it is merged, but selection is set (e.g. a levels conversion)
            if (ImportType != AgentImportType.Merged || (idSelection != null && idSelection.Count != 0))
            {
                // Non-merged imports convert every topology shell, filtered by idSelection when it
                // has entries. A merged import reaches this only with a selection, and then
                // converts just the selected spaces one by one.
                ConvertToBuilding(building, idSelection, BimImportDll.RetrieveTopology);
            }
            // optional boolean operations
            if (ImportType == AgentImportType.Merged)
            {
                // StructureInfo must come from OpenFile. Unselected spaces are grouped per storey:
                // with storey A holding spaces 1 and 2, storey B holding 3, and selection {2}, the
                // groups are [1] and [3]. A storey left with no spaces adds no group.
                var grouplist = new List<List<long>>();
                foreach (var level in StructureInfo.Descendants("ifcBuildingStorey"))
                {
                    var idList = new List<long>();
                    foreach (var space in level.Descendants("ifcSpace"))
                    {
                        var idAttribute = space.Attribute("id");
                        if (idAttribute != null)
                        {
                            // long.Parse works only because RetrieveStructureInfo already rewrote
                            // every id as decimal text.
                            var id = long.Parse(idAttribute.Value);
                            // With no selection every space joins its storey group. With a
                            // selection, selected spaces are left out because the block above
                            // already converted them on their own.
                            if (idSelection == null || idSelection.Count == 0 || !idSelection.Contains(id))
                            {
                                idList.Add(id);
                            }
                        }
                    }
                    if (idList.Count != 0)
                    {
                        grouplist.Add(idList);
                    }
                }
                // One union is requested per storey group, and the resulting shells are added to
                // the same building next to any spaces converted on their own.
                BooleanToDomainModel(building, grouplist, BooleanOperationNames.Union);
            }
            
            project.Buildings.Add(building);

            // The importer receives the whole project, and failures it reports arrive through the
            // Failures event while this call runs.
            var importer = new Importer();
            importer.setProject(project);
            worldBuilder.Importer(importer);
            worldBuilder.Failures -= ImportFailures;
            // Failures are turned into messages after the handler is removed, using the hash codes
            // ConvertToBuilding registered during this call.
            ProcessImportFailures();
        }

        private void ProcessImportFailures()
        {
            foreach (var failure in _failures)
            {
                BIMMessage message = null;
                // Each failure yields at most one message; failure types outside these four cases
                // add nothing.
                switch (failure.Type)
                {
                    case FailureType.OverlappingPolyhedron:
                        message = CreateBim201Message(failure);
                        break;
                    case FailureType.OpenPolyhedron:
                        message = CreateBim202Message(failure);
                        break;
                    case FailureType.NormalMismatch:
                        message = CreateBim203Message(failure);
                        break;
                    case FailureType.TopologyError:
                        message = CreateBim204Message(failure);
                        break;
                }

                if (message != null)
                {
                    Messages.Add(message);
                }
            }
        }

        private BIMMessage CreateBim201Message(Failure failure)
        {
                // Error-level message naming only the space of the first cell.
                var m = new BIMMessage
                {
                    Id = BIMMessage.IdString.BIM201,
                    Level = BIMMessage.LevelTypes.Error,
                    Message = String.Format(Resource.BIMImportMessages_BIM201),
                    RelevantSpaceIds = new List<long>()
                };
                AddRelevantSpaceId(failure.HashCodeCell1, m);
                return m;
        }

        private BIMMessage CreateBim202Message(Failure failure)
        {
            // Information-level message naming the first cell and every cell in OtherHashCodes.
            var m = new BIMMessage
            {
                Id = BIMMessage.IdString.BIM202,
                Level = BIMMessage.LevelTypes.Information,
                Message = String.Format(Resource.BIMImportMessages_BIM202),
                RelevantSpaceIds = new List<long>()
            };
            AddRelevantSpaceId(failure.HashCodeCell1, m);
            foreach (var hashCode in failure.OtherHashCodes)
            {
                AddRelevantSpaceId(hashCode, m);
            }
            return m;
        }

        private BIMMessage CreateBim203Message(Failure failure)
        {
            // Warning-level message naming the spaces of both HashCodeCell1 and HashCodeCell2.
            var m = new BIMMessage
            {
                Id = BIMMessage.IdString.BIM203,
                Level = BIMMessage.LevelTypes.Warning,
                Message = String.Format(Resource.BIMImportMessages_BIM203),
                RelevantSpaceIds = new List<long>()
            };
            AddRelevantSpaceId(failure.HashCodeCell1, m);
            AddRelevantSpaceId(failure.HashCodeCell2, m);
            return m;
        }
        private BIMMessage CreateBim204Message(Failure failure)
        {
            // Error-level message naming only the space of the first cell.
            var m = new BIMMessage
            {
                Id = BIMMessage.IdString.BIM204,
                Level = BIMMessage.LevelTypes.Error,
                Message = String.Format(Resource.BIMImportMessages_BIM204),
                RelevantSpaceIds = new List<long>()
            };
            AddRelevantSpaceId(failure.HashCodeCell1, m);
            return m;
        }

        private void AddRelevantSpaceId(int otherHashCode, BIMMessage bimMessage)
        {
            // A hash code with no entry in _spaceIdDictionary, such as a cell not built by
            // ConvertToBuilding in this call, adds nothing, so RelevantSpaceIds can stay empty.
            BimSpaceInfo bimInfo;
            if (TryGetBimSpaceInfo(otherHashCode, out bimInfo))
            {
                bimMessage.RelevantSpaceIds.Add(bimInfo.Id);
            }
        }

        private void ImportFailures(WorldBuilder.WorldBuilder sender, Failure e)
        {
            // Only stores the failure; ProcessImportFailures turns the stored failures into
            // messages after the importer finishes.
            _failures.Add(e);
        }

        private void BooleanToDomainModel(ModelBuilding building, List<List<long>> grouplist, string operationType)
        {
            // ProcessBooleanOperation applies the operations to the model with this ModelId.
            // RetrieveBooleanTopology then returns the result shells, which are converted with no
            // selection, so every result shell creates or updates a cell.
            var booleanxml = GrouplistToXmlDoc(grouplist, operationType);
            BimImportDll.ProcessBooleanOperation(Model.ModelId, booleanxml.ToString());
            ConvertToBuilding(building, null, BimImportDll.RetrieveBooleanTopology);
        }

        private static XDocument GrouplistToXmlDoc(List<List<long>> grouplist, string operationType)
        {
            // For grouplist [[10, 11]] and "union" this yields <xml><booleanoperations><operation
            // type="union"><id>0x000000000000000A</id><id>0x000000000000000B</id></operation></booleanoperations></xml>.
            // A null or empty list, or one holding only empty groups, yields just <xml />.
            var rootElement = new XElement("xml");
            if (grouplist != null && grouplist.Count != 0)
            {
                var booleanOperations = new XElement("booleanoperations");
                foreach (var booleanGroupList in grouplist)
                {
                    var operations = new XElement("operation");
                    operations.SetAttributeValue("type", operationType);
                    foreach (var id in booleanGroupList)
                    {
                        // Each id is written as "0x" plus 16 upper-case hex digits, most
                        // significant first, the same form GetBytes reads.
                        var element = new XElement("id")
                        {
                            Value = "0x" + id.ToString("X16", CultureInfo.InvariantCulture)
                        };
                        operations.Add(element);
                    }
                    // An empty group produces no operation element.
                    if (operations.HasElements)
                    {
                        booleanOperations.Add(operations);
                    }
                }
                if (booleanOperations.HasElements)
                {
                    rootElement.Add(booleanOperations);
                }
            }
            var doc = new XDocument();
            doc.Add(rootElement);
            return doc;
        }

        private void ConvertToBuilding(ModelBuilding building, ICollection<long> idSelection, RetrieveMethodDelegate retrieveMethod)
        {
            using (var streamReader = CreateXmlStream(retrieveMethod))
            {
                var doc = XDocument.Load(streamReader);
                // Each shell needs an id child element, not an attribute, holding a hex BIM id;
                // shells without one are skipped.
                var query = from item in doc.Descendants("shell")
                            select item;

                foreach (var xmlcell in query)
                {
                    var xAttribute = xmlcell.Element("id");
                    if (xAttribute != null)
                    {
                        var hexcellId = xAttribute.Value;
                        var cellId = XmlIdToInt64(hexcellId);
                        // A null or empty selection accepts every shell; otherwise only listed ids
                        // are converted.
                        if (idSelection == null || idSelection.Count == 0 || idSelection.Contains(cellId))
                        {
                            // Finds an existing cell by BIM id. FirstOrDefault yields a default
                            // pair when nothing matches, so a Key of 0 is read as "no cell built
                            // for this id yet in the current ModelToGeometry call".
                            var cellHashcode = _spaceIdDictionary.FirstOrDefault(x => x.Value.Id == cellId).Key;
                            if (cellHashcode == 0)
                            {
                                var newCell = new ModelCell();
                                var xElement = xmlcell.Element("LongName");
                                if (xElement != null)
                                {
                                    newCell.Name = xElement.Value;
                                }
                                var element = xmlcell.Element("Name");
                                if (element != null)
                                {
                                    newCell.Number = element.Value;
                                }

                                ConvertToCell(newCell, xmlcell);
                                // The cell is registered under its hash code after its faces are
                                // built, and failures later report that same hash code.
                                // building.Cells is cast to List<ModelCell> for the add, so it
                                // must hold a List at run time.
                                _spaceIdDictionary[newCell.GetHashCode()] = new BimSpaceInfo() { Id = cellId, Name = newCell.Name, Number = newCell.Number };
                                ((List<ModelCell>)building.Cells).Add(newCell);
                            }
                            else
                            {
                                // A shell whose id already has a cell rebuilds that cell's faces
                                // in place, because ConvertToCell clears the old faces first.
                                var DLcell = building.Cells.Where(gcell => gcell.GetHashCode() == cellHashcode).Distinct().First();
                                ConvertToCell(DLcell, xmlcell);
                            }
                        }
                    }
                }
            }
        }

        private void ConvertToCell(ModelCell cell, XElement shell)
        {
            // Clearing first makes converting the same cell again replace its geometry instead of
            // adding to it.
            cell.Faces.Clear();

            // A shell without a points element leaves the cell with no faces.
            var points = shell.Element("points");
            if (points != null)
            {
                // Maps the text of each point's id attribute to its scaled coordinate; face
                // polygons refer to points through this text.
                var vertexMap = new Dictionary<string, Vector3>();
                var query2 = from item in points.Descendants("point")
                             select item;
                foreach (var xmlVertex in query2)
                {
                    var xAttribute = xmlVertex.Attribute("id");
                    if (xAttribute != null)
                    {
                        var refString = xAttribute.Value;
                        var vertex = new Vector3(0, 0, 0);
                        var element = xmlVertex.Element("x");
                        if (element != null)
                        {
                            // Each coordinate is a hex-encoded double multiplied by the static
                            // UnitConversionFactor, so the factor from the last opened file
                            // applies.
                            vertex.x = HexStringToDouble(element.Value) * UnitConversionFactor;
                        }
                        var xElement = xmlVertex.Element("y");
                        if (xElement != null)
                        {
                            vertex.y = HexStringToDouble(xElement.Value) * UnitConversionFactor;
                        }
                        var valueElement = xmlVertex.Element("z");
                        if (valueElement != null)
                        {
                            vertex.z = HexStringToDouble(valueElement.Value) * UnitConversionFactor;
                        }
                        // A point missing any of x, y or z is not stored, and a face that refers
                        // to it later throws in BuildPolygon. A duplicate point id throws from
                        // Dictionary.Add.
                        if (element != null && xElement != null && valueElement != null)
                        {
                            vertexMap.Add(refString, vertex);
                        }
                    }
                }

                var query = from item in shell.Descendants("face")
                            select item;
                foreach (var xmlface in query)
                {
                    var face = new Polygon3d();
                    // Only the first outerPolygon under the face is used, and First throws when a
                    // face has none.
                    IEnumerable<XElement> outerPoints = xmlface.Descendants("outerPolygon")
                            .Select(polygon => polygon)
                            .Distinct();
                    face.Outer = BuildPolygon(outerPoints.First(), vertexMap);

                    // Each innerPolygons element becomes a hole marked Alpha.
                    foreach (var innerface in xmlface.Descendants("innerPolygons").Select(polygon => polygon))
                    {
                        var innerRing = BuildPolygon(innerface, vertexMap);
                        innerRing.Construction = Polygon3dRing.ConstructionType.Alpha;
                        face.Inners.Add(innerRing);
                    }
                    cell.Faces.Add(face);

                    // Subfaces are read only when DoSubfaceImport is set. Windows are added before
                    // doors, and each becomes a separate face placed after its host face.
                    if (DoSubfaceImport)
                    {
                        var subfaces = xmlface.Element("subfaces");
                        if (subfaces != null)
                        {
                            foreach (var window in subfaces.Descendants("window").Select(polygon => polygon))
                            {
                                AddSubface(window, Polygon3dRing.ConstructionType.Window, cell, face, vertexMap);
                            }

                            foreach (var door in subfaces.Descendants("door").Select(polygon => polygon))
                            {
                                AddSubface(door, Polygon3dRing.ConstructionType.Door, cell, face, vertexMap);
                            }
                        }
                    }
                }
            }
        }

        private static void AddSubface(XElement subface, Polygon3dRing.ConstructionType type, ModelCell cell, Polygon3d mainface, Dictionary<string, Vector3> vertexMap)
        {
            // The subface becomes its own face and also, with its point order reversed, a hole in
            // the host face, wound opposite to the subface. For points a, b, c the new face gets
            // a, b, c and the hole c, b, a.
            var doorpolygon = BuildPolygon(subface, vertexMap);
            doorpolygon.Construction = type;
            cell.Faces.Add(new Polygon3d { Outer = doorpolygon });
            mainface.Inners.Add(new Polygon3dRing { Points = doorpolygon.Points.AsEnumerable().Reverse().ToList(), Construction = doorpolygon.Construction });

        }

        private static Polygon3dRing BuildPolygon(XElement face, Dictionary<string, Vector3> vertexMap)
        {
            // Points are taken in reverse document order and the last listed point is skipped, so
            // p0, p1, p2, p3 gives the ring p2, p1, p0. The skip compares each element by
            // reference with xElements.Last().
            var xElements = face.Descendants("point").Select(item => item).ToList();
            var query = xElements.AsEnumerable().Reverse();
            var ring = new Polygon3dRing();
            foreach (var pointRef in query)
            {
                if (pointRef != xElements.Last())
                {
                    var xAttribute = pointRef.Attribute("ref");
                    if (xAttribute != null)
                    {
                        var reference = xAttribute.Value;
                        // A ref missing from vertexMap throws KeyNotFoundException; a point
                        // without a ref attribute is skipped.
                        ring.Points.Add(vertexMap[reference]);
                    }
                }
            }
            return ring;
        }

        /// <summary>
        /// Converts a hex xml id value to double, throws BIM Exception if conversion not possible
        /// </summary>
        /// <param name="hexstring">HEx string containing double value</param>
        /// <returns></returns>
        public static double HexStringToDouble(string hexstring)
        {
            double result;
            try
            {
                // Example: "0x3FF0000000000000" becomes bytes 00 00 00 00 00 00 F0 3F, which
                // BitConverter reads as 1.0 on a little-endian machine. Bad hex digits, or fewer
                // than 8 decoded bytes, throw here and are reported as BIMFormatException with the
                // input text.
                result = BitConverter.ToDouble(GetBytes(hexstring), 0);
            }
            catch (Exception)
            {
                throw new BIMFormatException(String.Format(Resource.Agent_HexStringToDouble_Error_formatting_hexvalue_to_double___0_, hexstring));
            }
            return result;
        }


        /// <summary>
        /// Converts a hex xml id value to int64, throws BIM Exception if conversion not possible
        /// </summary>
        /// <param name="hexstring">HEx string containing int64 (xml id) value</param>
        /// <returns>int64 </returns>
        public static long HexStringToInt64(string hexstring)
        {
            long result;
            try
            {
                // Decodes the same way as HexStringToDouble, so "0x000000000000002A" gives 42;
                // errors are reported as BIMFormatException in the same way.
                result = BitConverter.ToInt64(GetBytes(hexstring), 0);
            }
            catch (Exception)
            {
                throw new BIMFormatException(String.Format(Resource.Agent_HexStringToInt64_Error_formatting_hexvalue_to_Int64___0_, hexstring));
            }
            return result;
        }
        /// <summary>
        /// Converts a hex xml id value to int64, throws BIM Exception if conversion not possible
        /// </summary>
        /// <param name="xmlIdSting">HEX xmlid string</param>
        /// <returns>ID value</returns>
        private static long XmlIdToInt64(string xmlIdSting)
        {
            // The first character is always dropped, so id text must carry a one-character prefix
            // before its hex digits.
            return HexStringToInt64(xmlIdSting.Substring(1));
            
        }

        private static byte[] GetBytes(string hexstring)
        {
            // Lowering the case makes the "0x" check case-insensitive; byte.Parse with HexNumber
            // accepts either case anyway.
            var hexString = hexstring.ToLower();
            if (hexString.Length >= 2 && hexString.Substring(0, 2) == "0x")
            {
                hexString = hexString.Substring(2);
            }
            var numberChars = hexString.Length; // convert to byte array
            // Hex pairs are read from the end of the string backwards, so the last two digits
            // become bytes[0]: "0a0b" gives {0x0b, 0x0a}. With an odd length the first digit is
            // ignored, and an empty string yields an empty array.
            var bytes = new byte[numberChars / 2];
            var i = numberChars - 2;
            for (var byteCounter = 0;
             i >= 0;
             i -= 2)
            {
                bytes[byteCounter] = byte.Parse(hexString.Substring(i, 2), NumberStyles.HexNumber);
                byteCounter++;
            }
            return bytes;
        }

        public int ProcessModel()
        {
            return 0;
        }

        #endregion
        /// <summary>
        /// Delegate declaration for calling the right DLL function to retrieve xml string
        /// </summary>
        /// <param name="modelId">Model to retrieve metadata for</param>
        /// <param name="array">Pointer to response string</param>
        /// <param name="arraySize">Size of response string</param>
        /// <returns></returns>
        public delegate long RetrieveMethodDelegate(long modelId, ref byte array, long arraySize);

        /// <summary>
        /// Looks up a space by cell hash code, the key of _spaceIdDictionary, and returns false
        /// with default info for unknown codes. An int argument selects this overload, so a BIM
        /// object id held in an int would be treated as a hash code.
        /// </summary>
        public bool TryGetBimSpaceInfo(int hashCode, out BimSpaceInfo bimSpaceInfo)
        {
            if (_spaceIdDictionary.TryGetValue(hashCode, out bimSpaceInfo))
            {
                return true;
            }

            return false;
        }

        public bool TryGetBimSpaceInfo(long objectId, out BimSpaceInfo bimSpaceInfo)
        {
            // Searches all values one by one for a matching BIM id. If several cells share the id,
            // the first one in the dictionary's enumeration order is returned.
            var bimInfos = ( from bimInfo in _spaceIdDictionary
                                   where bimInfo.Value.Id == objectId
                                   select bimInfo.Value ).Distinct().ToList();
            bimSpaceInfo = bimInfos.Count == 0 ? default(BimSpaceInfo) : bimInfos.First();
            return bimInfos.Count != 0;
        }
    }
}
