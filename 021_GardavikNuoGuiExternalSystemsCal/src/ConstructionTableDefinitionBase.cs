/*
 * Base for the construction tables. It passes the constructions function to the table base with
 * that function's own sorting switched off and keeps an optional caption. It also copies the
 * coupling specification from the given construction result definition, so derived tables couple
 * at the same level as the results they show.
 */
namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    using System;
    using System.Collections.Generic;

    using ComponentModel.DataAnnotations;

    using Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation.Properties;
    using Gardavik.Plugin.Framework;

    [Icon(IconType = IconType.None)]
    [Visible(false)]
    [TableLayout(
        UseShortColumnHeaders = true, 
        ContainerNameColumnWidth = 4.5,
        ContainerNameColumnWidthUnit = TypographyWidthUnit.Centimeter)]
    public abstract class ConstructionTableDefinitionBase : TableDefinitionBase
    {
        private readonly string _caption;

        /// <summary>
        /// constructionResultsDefinition must not be null because its coupling specification is
        /// read here. Caption may be null.
        /// </summary>
        protected ConstructionTableDefinitionBase(
            string caption,
            Func<DataContainerContext, IEnumerable<ConstructionBase>> constructionsFunc,
            ConstructionResultsDefinition constructionResultsDefinition)
            : base(constructionsFunc, useContainersFuncSorting: false)
        {
            _caption = caption;
            CouplingSpecification = constructionResultsDefinition.CouplingSpecification;
        }

        /// <summary>
        /// A null caption falls back to the generic construction results resource text.
        /// </summary>
        public override string Caption => _caption
                                          ?? Resources
                                              .HeatLossCalculation_ConstructionResults;

        /// <inheritdoc />
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
