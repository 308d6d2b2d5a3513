/*
 * Carries a variant, an optional set of changed objects and a synchronize flag that defaults to
 * true. A null changed-object set makes TryGetChangedObjects return false.
 */
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Operations
{
    public class GeometryRecalculationEventArgs
    {
        public GeometryRecalculationEventArgs(Variant variant, IEnumerable<object> changedObjects = null, bool synchronizeData = true)
        {
            Variant = variant;
            _changedObjects = changedObjects;
            SyncData = synchronizeData;
        }

        public bool SyncData { get; }
        public readonly Variant Variant;

        private IEnumerable<object> _changedObjects;
        public bool TryGetChangedObjects(out IEnumerable<object> changedObjects)
        {
            changedObjects = _changedObjects;
            return changedObjects != null;
        }
    }
}
