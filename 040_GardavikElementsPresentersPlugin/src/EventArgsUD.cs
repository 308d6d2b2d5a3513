/*
 * Event argument classes and one composite event for the plugin presenters. Each class stores the
 * values it was constructed with, and ModuleChildViewEventArgs derives extra values from its
 * payload. IsEditSwitch is the only property with a public setter, so it is the one way a handler
 * can send an answer back to the raiser.
 */
namespace Gardavik.Elements.Presenters.Plugin {
    using System;
    using System.Collections.Generic;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.GeometryModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    #region DefinitionActivatedEvent

    public class DefinitionActivatedEvent : CompositeEvent<IActivationPayload> {
    }

    #endregion

    #region GridRowFormatRequestEventArgs

    public class GridRowFormatRequestEventArgs : EventArgs {
        public GridRowFormatRequestEventArgs(string bandKey, int rowId, object rowData) {
            BandKey = bandKey;
            RowId = rowId;
            RowData = rowData;
        }

        public string BandKey { get; }

        public int RowId { get; }

        public object RowData { get; }
    }

    #endregion

    #region GridColumnIsEditSwitchEventArgs

    public class GridColumnIsEditSwitchEventArgs : GridColumnFormatEventArgs {
        public GridColumnIsEditSwitchEventArgs(string bandKey, string columnKey, System.ComponentModel.PropertyDescriptor propertyDescriptor) : base(bandKey, columnKey, propertyDescriptor) {
        }

        /// <summary>
        /// False until a handler sets it. The raiser reads it after the event to learn whether the
        /// column acts as an edit switch.
        /// </summary>
        public bool IsEditSwitch { get; set; }
    }

    #endregion

    #region ModuleChildViewEventArgs

    public class ModuleChildViewEventArgs : EventArgs {
        public ModuleChildViewEventArgs(IActivationPayload payload) {
            // A null payload is rejected because DefinitionId and ChildViewType dereference it.
            // Payload.Item itself is not checked.
            Payload = payload ?? throw new ArgumentNullException(nameof(payload));
        }

        public IActivationPayload Payload { get; }

        public Guid DefinitionId => Payload.Item.TypeId;

        /// <summary>
        /// ControlReport and FormattedReport both map to Report. AppliedAspect and AspectTemplates
        /// map to the child views of the same name. Any other activation type, such as
        /// Column3DVisualization, gives null.
        /// </summary>
        public Plugin.ChildViewType? ChildViewType {
            get {
                switch (Payload.Item.ActivationType) {
                    case ActivationType.AppliedAspect: return Plugin.ChildViewType.AppliedAspect;
                    case ActivationType.AspectTemplates: return Plugin.ChildViewType.AspectTemplates;
                    case ActivationType.ControlReport:
                    case ActivationType.FormattedReport: return Plugin.ChildViewType.Report;
                    default: return null;
                }
            }
        }
    }

    #endregion

    #region ContainerListEventArgs

    public class ContainerListEventArgs : EventArgs {
        public IList<IDataContainer> Containers { get; }

        public ContainerListEventArgs(IList<IDataContainer> containers) {
            // A null list is rejected. The reference is stored as given, so later changes to the
            // list by the raiser are visible to handlers.
            Containers = containers ?? throw new ArgumentNullException(nameof(containers));
        }
    }

    #endregion

    #region GridColumnFormatEventArgs

    public class GridColumnFormatEventArgs : EventArgs {
        /// <summary>
        /// This form sets ColumnKey to null, so handlers of the column events must accept a null
        /// column key.
        /// </summary>
        public GridColumnFormatEventArgs(string bandKey, System.ComponentModel.PropertyDescriptor propertyDescriptor)
            : this(bandKey, null, propertyDescriptor) {
        }

        public GridColumnFormatEventArgs(string bandKey, string columnKey, System.ComponentModel.PropertyDescriptor propertyDescriptor) {
            BandKey = bandKey;
            ColumnKey = columnKey;
            PropertyDescriptor = propertyDescriptor;
        }

        public string BandKey { get; }
        public string ColumnKey { get; }
        public System.ComponentModel.PropertyDescriptor PropertyDescriptor { get; }
    }

    #endregion

    #region CellListEventArgs

    public class CellListEventArgs : EventArgs {
        public IList<Cell> Cells { get; private set; }

        public CellListEventArgs(IList<Cell> cells) {
            // Not checked, so Cells may be null.
            Cells = cells;
        }
    }

    #endregion

    #region BoolEventArgs

    public class BoolEventArgs : EventArgs {

        public BoolEventArgs(bool value) {
            Value = value;
        }

        public bool Value { get; private set; }
    }

    #endregion

    #region ColorSchemeEventArgs

    public class ColorSchemeEventArgs : EventArgs {
        public ColorScheme ColorScheme { get; }

        public ColorSchemeEventArgs(ColorScheme colorScheme) {
            ColorScheme = colorScheme;
        }
    }

    #endregion
}
