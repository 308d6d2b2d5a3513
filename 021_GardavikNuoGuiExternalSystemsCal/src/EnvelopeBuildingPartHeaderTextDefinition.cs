/*
 * Supplies the heading for one envelope building part: fixed text from resources, plus data naming
 * the ISSO publication that the part stands for. GetData takes the last GroupBase in the context
 * and parses its name as an integer key. It maps that key to a ResultsIssoPublication and places
 * the publication's display name in a DataWrapper.
 */
using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.Plugin.Framework;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    [ComponentModel.DataAnnotations.Layout(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class EnvelopeBuildingPartHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override string Caption
        {
            get { return Resources.EnvelopeBuildingPartsCaption; }
        }

        public override Guid TypeId { get; } = new Guid("B75BD72A-0736-4654-82C9-A0DD4CAC8FE2");

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Resources.EnvelopeBuildingPartHeaderText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            var envelopeBuildingPart = dataContainerContext.GetLastDataContainer<GroupBase>();

            return new DataWrapper
            {
                IssoPublication = GetIssoPublication(envelopeBuildingPart)
            };
        }

        /// <summary>
        /// Both failure paths throw InvalidOperationException. A name that is null, empty or not an
        /// integer, such as "abc", fails TryParse here, while a whole number outside 1 to 4 fails
        /// in the key mapping.
        /// </summary>
        private static string GetIssoPublication(GroupBase envelopeBuildingPart)
        {
            var name = envelopeBuildingPart.Name;

            int key;

            if (!int.TryParse(name, out key))
            {
                throw new InvalidOperationException("The envelope building part name '" + name + "' does not represent an ISSO publication.");
            }

            return GetIssoPublication(key).GetDisplayName();
        }

        /// <summary>
        /// Maps keys 1 to 4 in order: a part named "3" yields Isso57 and one named "4" yields
        /// Isso57Industry. Any other key, such as 0 or 5, throws with the key formatted into the
        /// resource message.
        /// </summary>
        private static ResultsIssoPublication GetIssoPublication(int key)
        {
            switch (key)
            {
                case 1:
                    return ResultsIssoPublication.Isso51;
                case 2:
                    return ResultsIssoPublication.Isso53;
                case 3:
                    return ResultsIssoPublication.Isso57;
                case 4:
                    return ResultsIssoPublication.Isso57Industry;
                default:
                    throw new InvalidOperationException(string.Format(Resources.Exception_UnhandledValueFormat, key));
            }
        }

        public override TextType TextType
        {
            get { return TextType.Txt; }
        }

        /// <summary>
        /// Carries the single value that GetData returns; being private, it is reachable only as
        /// that object result.
        /// </summary>
        private class DataWrapper
        {
            public string IssoPublication
            {
                get;
                set;
            }
        }
    }
}
