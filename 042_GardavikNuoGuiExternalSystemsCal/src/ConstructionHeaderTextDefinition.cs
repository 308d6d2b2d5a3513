/*
 * Supplies the HTML heading shown above a construction. The template comes from a resource, and
 * the data object exposes only the construction's name.
 */
using System;
using Gardavik.Plugin.Framework;
using LayoutAttribute = Gardavik.ComponentModel.DataAnnotations.LayoutAttribute;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    [LayoutAttribute(SuppressCaption = true, SuppressVisibilityChange = true, SuppressPositionChange = true)]
    public class ConstructionHeaderTextDefinition : FormattedTextDefinitionBase
    {
        public override string Caption => Properties.Resources.ConstructionHeaderCaption;

        public override byte[] GetText(DataContainerContext dataContainerContext)
        {
            return Properties.Resources.ConstructionHeaderText;
        }

        public override object GetData(DataContainerContext dataContainerContext)
        {
            // The heading binds to the ConstructionBase in the context, and its ToString result
            // becomes the Name the template displays.
            ConstructionBase constructionBase = dataContainerContext.GetLastDataContainer<ConstructionBase>();
            return new DataWrapper {Name = constructionBase.ToString()};
        }

        public override TextType TextType => TextType.Html;

        public override Guid TypeId { get; } = new Guid("73A6F4D4-8200-412C-AF25-63034EF32E84");

        /// <summary>
        /// Gives the template a single Name property to bind to.
        /// </summary>
        private class DataWrapper
        {
            public string Name { get; set; }
        }
    }
}
