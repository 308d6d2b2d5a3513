/*
 * Defines a hidden table that lists the habitable-space check results. Its constructor fetches or
 * builds the module's HabitableSpaceVentilationCheckResultDefinition and adds one column for each
 * of three result properties. It then uses that result definition's coupling specification as the
 * table's own.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// Definition for a table displaying ventilation checks on habitable space level.
    /// </summary>
    [Icon(IconType = IconType.Table)]
    [Visible(false)]
    public class HabitableSpaceVentilationCheckTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        /// <inheritdoc />
        public override Guid TypeId { get; } = new Guid("F2080BB9-2CAB-40C6-8E6A-90E49083C047");

        /// <summary>
        /// Create a new instance of <see cref="HabitableSpaceVentilationCheckTableDefinition"/>.
        /// </summary>
        /// <param name="module">The module the table will be added to.</param>
        public HabitableSpaceVentilationCheckTableDefinition(ModuleBase module)
        {
            // Assigned before the column setup runs, because that method reads _module to resolve
            // the result definition.
            _module = module;
            CouplingSpecification = AddHabitableSpaceVentilationCheckColumns();
        }

        /// <inheritdoc />
        public override string Caption => PublicResources.HabitableSpacesCheck;

        /// <inheritdoc />
        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddHabitableSpaceVentilationCheckColumns()
        {
            var definition = _module.GetOrCreateResultDefinition(() => new HabitableSpaceVentilationCheckResultDefinition(_module));

            Type dataType = definition.DataType;
            {
                // The columns are found by property name through reflection on the result's data
                // type. GetProperty returns null for a name that is not a public property, so
                // these strings must match the properties that HabitableSpaceVentilationCheck has.
                // The last argument orders the columns 0 to 2.
                Columns.Add(new TableColumn(definition, dataType.GetProperty("SupplyFlowRateRequirement"), 0));
                Columns.Add(new TableColumn(definition, dataType.GetProperty("SupplyFlowRate"), 1));
                Columns.Add(new TableColumn(definition, dataType.GetProperty("IsCompliant"), 2));
            }

            return definition.CouplingSpecification;
        }
    }
}
