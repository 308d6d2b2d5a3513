/*
 * Builds one XML element describing a single construction for export. It writes a fixed header
 * first: the index, the supplied GUID, the name, an auto-name flag that is always 0, and two
 * integer codes derived from the construction type. After the header it appends type-specific
 * values read from the construction's ConstructionData for the given calculation process. Wall,
 * flat roof, floor, sloping roof and panel add an Rc value, doors add a U value, and windows add
 * glazing and frame codes plus up to four numbers. Null optional values are left out, and any type
 * outside these seven throws ArgumentOutOfRangeException.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Xml.Linq;
    using NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Plugin.Framework;
    using ConstructionType = Gardavik.Plugin.Framework.ConstructionType;

    /// <summary>
    /// Creates the construction element based on the source proposal.
    /// </summary>
    internal class ConstructionElement
    {
        /// <summary>
        /// Used to build the Index attribute and to encode the auto-name flag as 0/1.
        /// </summary>
        private readonly DocumentHelper _documentHelper;
        private readonly ConstructionBase _construction;
        /// <summary>
        /// The GUID is taken as given and written unchanged; no GUID is generated here.
        /// </summary>
        private readonly Guid _constructionGuid;
        private readonly int _constructionIndex;
        /// <summary>
        /// Selects which ConstructionData is read in AddConstructionData.
        /// </summary>
        private readonly CalculationProcessBase _calculationProcess;

        public ConstructionElement(
            DocumentHelper documentHelper,
            ConstructionBase construction,
            Guid guid,
            int constructionIndex,
            CalculationProcessBase calculationProcess)
        {
            _documentHelper = documentHelper;
            _construction = construction;
            _constructionGuid = guid;
            _constructionIndex = constructionIndex;
            _calculationProcess = calculationProcess;
        }

        /// <summary>
        /// Each call builds a fresh element; nothing is cached between calls.
        /// </summary>
        public virtual XElement Create()
        {
            return CreateConstructionElement();
        }

        private XElement CreateConstructionElement()
        {
            // The type is read once and drives three separate switches, so all three must accept
            // the same set of types or export fails partway.
            var constructionType = _construction.ConstructionType;

            // Child order is fixed: Guid, Naam, AutoNaam, Invoer, ConstructieType, with
            // type-specific children appended afterwards. AutoNaam is always GetBoolAsInt(false),
            // i.e. 0.
            var constructionElement = new XElement(
                "Constructie",
                _documentHelper.CreateIndexAttribute(_constructionIndex),
                new XElement("Guid", _constructionGuid),
                new XElement("Naam", _construction.Name),
                new XElement("AutoNaam", _documentHelper.GetBoolAsInt(false)),
                new XElement("Invoer", GetInvoerAsInt(constructionType)),
                new XElement("ConstructieType", GetConstructieTypeAsInt(constructionType)));

            // Runs after the header is built, so the data children always follow ConstructieType.
            AddConstructionData(constructionElement, constructionType);

            return constructionElement;
        }

        /// <summary>
        /// The five opaque types share code 4, Window gets 6 and Door gets 3. For example,
        /// SlopingRoof → 4.
        /// </summary>
        private static int GetInvoerAsInt(ConstructionType constructionType)
        {
            switch (constructionType)
            {
                case ConstructionType.Wall:
                case ConstructionType.FlatRoof:
                case ConstructionType.Floor:
                case ConstructionType.SlopingRoof:
                case ConstructionType.Panel:
                    return 4;

                case ConstructionType.Window:
                    return 6;

                case ConstructionType.Door:
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException(nameof(constructionType), constructionType, null);
            }
        }

        /// <summary>
        /// FlatRoof and SlopingRoof both map to 1, so this code alone does not tell the two roof
        /// kinds apart. For example, Floor → 6 and Panel → 7.
        /// </summary>
        private static int GetConstructieTypeAsInt(ConstructionType constructionType)
        {
            switch (constructionType)
            {
                case ConstructionType.Panel:
                    return 7;

                case ConstructionType.Floor:
                    return 6;

                case ConstructionType.Wall:
                    return 0;

                case ConstructionType.FlatRoof:
                case ConstructionType.SlopingRoof:
                    return 1;

                case ConstructionType.Window:
                    return 2;

                case ConstructionType.Door:
                    return 3;

                default:
                    throw new ArgumentOutOfRangeException(nameof(constructionType), constructionType, null);
            }
        }

        /// <summary>
        /// The grouping of opaque types here matches GetInvoerAsInt, so each type reaching this
        /// method already has an Invoer code.
        /// </summary>
        private void AddConstructionData(XElement constructionElement, ConstructionType constructionType)
        {
            // The aspect data is fetched before the switch, so an unsupported type still triggers
            // this read before it throws.
            var constructionData = _construction.GetAspectData<ConstructionData>(_calculationProcess);
            switch (constructionType)
            {
                case ConstructionType.Wall:
                case ConstructionType.FlatRoof:
                case ConstructionType.Floor:
                case ConstructionType.SlopingRoof:
                case ConstructionType.Panel:
                    AddOpaqueConstructionData(constructionElement, constructionData);
                    break;

                case ConstructionType.Window:
                    AddWindowData(constructionElement, constructionData);
                    break;

                case ConstructionType.Door:
                    AddDoorData(constructionElement, constructionData);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(constructionType), constructionType, null);
            }
        }

        /// <summary>
        /// When no Rc value is set, the element gets no RcInvoer child at all, not an empty one.
        /// </summary>
        private static void AddOpaqueConstructionData(XElement constructionElement, ConstructionData constructionData)
        {
            if (constructionData.RcValue != null)
            {
                constructionElement.Add(new XElement("RcInvoer", constructionData.RcValue.Value.Value));
            }
        }

        /// <summary>
        /// Only the door-panel U value is exported for doors; when it is missing, no UInvoer child
        /// is written.
        /// </summary>
        private static void AddDoorData(XElement constructionElement, ConstructionData constructionData)
        {
            if (constructionData.UValueDoorPanel != null)
            {
                constructionElement.Add(new XElement("UInvoer", constructionData.UValueDoorPanel.Value.Value));
            }
        }

        /// <summary>
        /// Each of the six children is optional and checked on its own, in the order Glas, Kozijn,
        /// UGlas, UKozijn, PsiGlas, GInvoer. A user-defined glazing or frame type therefore drops
        /// only its code, while the matching U values are still written.
        /// </summary>
        private static void AddWindowData(XElement constructionElement, ConstructionData constructionData)
        {
            // User-defined glazing or frame types are skipped here, since the converters below throw
            // for UserDefined.
            if (constructionData.WindowTypeGlazingOutside != null && constructionData.WindowTypeGlazingOutside != WindowType.UserDefined)
            {
                // Only the outside glazing type is used for the Glas code.
                constructionElement.Add(new XElement("Glas", GetGlazingTypeAsInt(constructionData.WindowTypeGlazingOutside.Value)));
            }

            if (constructionData.FrameType != null && constructionData.FrameType != FrameType.UserDefined)
            {
                constructionElement.Add(new XElement("Kozijn", GetFrameTypeAsInt(constructionData.FrameType.Value)));
            }

            if (constructionData.UValueGlass != null)
            {
                constructionElement.Add(new XElement("UGlas", constructionData.UValueGlass.Value.Value));
            }

            if (constructionData.UValueFrame != null)
            {
                constructionElement.Add(new XElement("UKozijn", constructionData.UValueFrame.Value.Value));
            }

            if (constructionData.PsiGlass != null)
            {
                constructionElement.Add(new XElement("PsiGlas", constructionData.PsiGlass.Value.Value));
            }

            if (constructionData.GFraction != null)
            {
                constructionElement.Add(new XElement("GInvoer", constructionData.GFraction.Value.Value));
            }
        }

        /// <summary>
        /// Codes start at 1; UserDefined and any unlisted value throw.
        /// </summary>
        private static int GetFrameTypeAsInt(FrameType frameType)
        {
            // The four supported frame types map to 1–4, e.g. Plastic → 3. AddWindowData filters
            // out UserDefined beforehand, so only unlisted values can reach the throw from there.
            switch (frameType)
            {
                case FrameType.Wood:
                    return 1;

                case FrameType.Metal:
                    return 2;

                case FrameType.Plastic:
                    return 3;

                case FrameType.MetalWithThermalBarrier:
                    return 4;

                case FrameType.UserDefined:
                default:
                    throw new ArgumentOutOfRangeException(nameof(frameType), frameType, null);
            }
        }

        /// <summary>
        /// Codes start at 0; UserDefined and any unlisted value throw.
        /// </summary>
        private static int GetGlazingTypeAsInt(WindowType glazingType)
        {
            // The mapping loses information: pairs of glazing types share a code, and
            // TriplePanedGlazing jumps to 6, so codes 3–5 are never produced. For example,
            // HighEfficiencyGlazing → 1.
            switch (glazingType)
            {
                case WindowType.SinglePaneGlazing:
                case WindowType.SecondaryGlazing:
                    return 0;

                case WindowType.DoublePanedGlazing:
                case WindowType.HighEfficiencyGlazing:
                    return 1;

                case WindowType.HighEfficiencyPlusGlazing:
                case WindowType.HighEfficiencyPlusPlusGlazing:
                    return 2;

                case WindowType.TriplePanedGlazing:
                    return 6;

                case WindowType.UserDefined:
                default:
                    throw new ArgumentOutOfRangeException(nameof(glazingType), glazingType, null);
            }
        }
    }
}
