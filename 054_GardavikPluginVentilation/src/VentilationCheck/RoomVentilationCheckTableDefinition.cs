/*
 * Defines a hidden results table that shows one row per room's ventilation check. Its columns are
 * the seven properties of RoomVentilationCheck, in order: usage function, room type, supply
 * requirement and actual supply, exhaust requirement and actual exhaust, and compliance. The
 * columns are bound to the module's RoomVentilationCheckResultDefinition, which also supplies the
 * table's coupling specification.
 */
using System;
using System.Reflection;

using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    [Icon(IconType = default(IconType))]
    [Visible(false)]
    public class RoomVentilationCheckTableDefinition : TableDefinitionBase
    {
        #region Private fields

        private readonly ModuleBase _module;

        #endregion Private fields

        public override Guid TypeId { get; } = Guid.Parse("6F3862AC-F72D-4A2A-9512-FA7C8B718DED");

        /// <summary>
        /// The module must be stored before the columns are built, because
        /// AddRoomVentilationCheckColumns fetches the result definition through it.
        /// </summary>
        public RoomVentilationCheckTableDefinition(ModuleBase module)
        {
            _module = module;

            CouplingSpecification = AddRoomVentilationCheckColumns();
        }
        public override string Caption => PublicResources.RoomsCheck;

        public override CouplingSpecification CouplingSpecification { get; }

        #region Private methods

        /// <summary>
        /// The result definition is obtained or created on the module, so the table binds to the
        /// same definition as other users of that result type. Each column's property is looked up
        /// by name on the definition's data type, and the trailing integer gives its position.
        /// </summary>
        private CouplingSpecification AddRoomVentilationCheckColumns()
        {
            var resultDefinition = _module.GetOrCreateResultDefinition<RoomVentilationCheckResultDefinition>();

            var type = resultDefinition.DataType;

            Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(RoomVentilationCheck.UsageFunction)), 0));

            Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(RoomVentilationCheck.RoomType)), 1));

            Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(RoomVentilationCheck.SupplyFlowRateRequirement)), 2));

            Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(RoomVentilationCheck.SupplyFlowRate)), 3));

            Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(RoomVentilationCheck.ExhaustFlowRateRequirement)), 4));

            Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(RoomVentilationCheck.ExhaustFlowRate)), 5));

            Columns.Add(new TableColumn(resultDefinition, type.GetProperty(nameof(RoomVentilationCheck.IsCompliant)), 6));

            return resultDefinition.CouplingSpecification;
        }

        #endregion Private methods
    }
}
