/*
 * Event data naming a variant, its geometry, the changed objects and whether data should be
 * synchronized; every value is set in the constructor and cannot be reassigned.
 */
using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Operations
{
    public class GeometryChangedObjectsArgs : EventArgs
    {
        public GeometryChangedObjectsArgs(Variant variant, Geometry geometry, IEnumerable<object> objects, bool syncData)
        {
            Variant = variant;
            Geometry = geometry;
            Objects = objects;
            SyncData = syncData;
        }

        public bool SyncData { get; }
        public Geometry Geometry { get; }
        public IEnumerable<object> Objects { get; }
        public readonly Variant Variant;
    }
}
