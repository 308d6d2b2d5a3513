/*
 * Builds the editable building-part table. The constructor takes the plugin module, fills the
 * column list from properties of the building-part editable aspect's data type, and adopts that
 * aspect's coupling specification as the table's own. The aspect definition is fetched through the
 * module, so an existing definition is reused rather than duplicated. The layout allows editing
 * and suppresses container columns.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Linq.Expressions;
    using ComponentModel.DataAnnotations;
    using NuoGui.DomainModel.ProjectManagementModel;
    using NuoGui.DomainModel.ProjectModel;
    using Plugin.Framework;
    using Properties;
    using TypeId = System.Guid;

    [Icon(IconType = IconType.EditableTable)]
    [TableLayout(AllowEdit = true, SuppressContainerColumns = true)]
    public class BuildingPartEditableTableDefinition : TableDefinitionBase
    {
        private readonly ModuleBase _module;

        public BuildingPartEditableTableDefinition(ModuleBase module)
        {
            // The module must be stored before AddDataColumns runs, because that method reads it.
            this._module = module;
            this.CouplingSpecification = AddDataColumns();
        }

        public override TypeId TypeId { get; } = new TypeId("B99B80C0-F806-4AFB-9B19-023023B56D7A");

        public override string Caption => Resources.BuildingPartEditableTableCaption;

        public override CouplingSpecification CouplingSpecification { get; }

        private CouplingSpecification AddDataColumns()
        {
            var aspectDefinition = this._module.GetOrCreateAspectDefinition<BuildingPartEditableAspectDefinition>();

            // Columns are bound by reflection on the aspect's data type, and nameof keeps the
            // property names in step with BuildingPartEditableData. The trailing index sets the
            // column order 0 to 6, from name first to slope last.
            var dataType = aspectDefinition.DataType;

            this.Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartEditableData.ContainerName)), 0));
            this.Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartEditableData.RoomName)), 1));
            this.Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartEditableData.OtherSide)), 2));
            this.Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartEditableData.ConstructionName)), 3));
            this.Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartEditableData.Area)), 4));
            this.Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartEditableData.Orientation)), 5));
            this.Columns.Add(new TableColumn(aspectDefinition, dataType.GetProperty(nameof(BuildingPartEditableData.Slope)), 6));

            // The returned specification becomes the table's CouplingSpecification, so rows are
            // coupled the same way as the aspect, at building-part level.
            return aspectDefinition.CouplingSpecification;
        }
    }
}
