using System;

namespace Gardavik.Elements.ExternalSystems.WorldBuilder.Geometry
{
    /// <summary>
    /// Delegate for the <see cref="Core.OnInfo"/> event.
    /// </summary>
    public delegate void CoreInfoDelegate(Core sender, CoreEventInfo e);

    /// <summary>
    /// Delegate for the <see cref="Core.OnChanged"/> event. The <see cref="CoreChangedEventInfo"/>
    /// argument exposes details of the altered geometry.
    /// </summary>
    public delegate void CoreChangedDelegate(Core sender, CoreChangedEventInfo e);

    /// <summary>
    /// Delegate for the <see cref="Core.OnFailure"/> event.
    /// </summary>
    public delegate void CoreFailureDelegate(Core sender, Failure e);

    /// <summary>
    /// Delegate for the <see cref="Core.OnLogger"/> event.
    /// </summary>
    public delegate void CoreLoggerDelegate(Core sender, CoreLoggerInfo e);
    
    /// <summary>Describes synchronisation state of a <see cref="Core"/> object.</summary>
    public class CoreEventInfo
    {
        /// <summary>
        /// Synchronisation state change
        /// </summary>
        public enum InfoType
        {
            /// <summary>
            /// SyncStart marks the state as tainted until the matching SyncEnd marks it correct
            /// again.
            /// </summary>
            SyncStart, SyncEnd
        };

        /// <summary>The mutable synchronisation state. Synchronisation state is either
        /// correct (end) or tainted (start) during handling of a <see cref="Core"/> <see cref="Core.OnInfo"/>
        /// event.</summary>
        public InfoType _state;

        /// <summary>Create a new <see cref="CoreEventInfo"/> instance.</summary>
        public CoreEventInfo(InfoType state)
        { _state = state; }
    }

    //*************************** RECORDS ************************************
    // Modified event arguments type
    //***************************************************************************
    public class CoreChangedEventInfo
    {
        /// <summary>Describes the type of change in a geometry element of type <see cref="Geometry.Edge"/>,
        /// <see cref="Geometry.Cell"/>, <see cref="SubFace"/>, <see cref="Cell"/> or
        /// <see cref="Shading.Shading"/>.</summary>
        public enum ChangeType
        {
            /// <summary>
            /// Values are set explicitly and are not in declaration order, so reordering members
            /// keeps Modified = 2, Deleted = 1 and Appended = 0.
            /// </summary>
            Modified = 2,
            Deleted = 1,
            Appended = 0
        };

        /// <summary>Describes the type of the geometry element of type <see cref="Geometry.Edge"/>,
        /// <see cref="Geometry.Cell"/>, <see cref="SubFace"/>, <see cref="Cell"/> or
        /// <see cref="Shading.Shading"/> the modification involves.</summary>
        public enum MapType
        {
            /// <summary>
            /// Numbers are explicit; _EdgeMap (5) and _Geometry (6) are ordinary values despite the
            /// underscore prefix.
            /// </summary>
            CellMap = 0,
            FaceMap = 1,
            SubFaceMap = 2,
            VertexMap = 3,
            ShadingMap = 4,
            _EdgeMap = 5,
            _Geometry = 6
        };

        /// <summary>
        /// Notice for a whole map: the state is always Modified, with cid 0 and a null edge. Marked
        /// unsafe only because _edge is a pointer.
        /// </summary>
        public unsafe CoreChangedEventInfo(MapType maptype)
        {
            _state = ChangeType.Modified;
            _maptype = maptype;
            _cid = 0;
            _edge = null;
        }

        /// <summary>
        /// Notice about an edge: cid stays 0, so handlers read _edge. The pointer is stored as
        /// given, with no null check.
        /// </summary>
        public unsafe CoreChangedEventInfo(MapType maptype, QEDS.Edge* edge, ChangeType state)
        {
            _state = state;
            _maptype = maptype;
            _cid = 0;
            _edge = edge;
        }

        /// <summary>
        /// Notice about an id: _edge is null, so handlers read _cid. A cid of 0 cannot be told
        /// apart from the 0 used when there is no id.
        /// </summary>
        public unsafe CoreChangedEventInfo(MapType maptype, int cid, ChangeType state)
        {
            _state = state;
            _maptype = maptype;
            _cid = cid;
            _edge = null;
        }

        /// <summary>The mutable change state, one of Modified, Deleted or Appended.</summary>
       public ChangeType _state;

        /// <summary>The type of the geometry element of type <see cref="Geometry.Edge"/>,
        /// <see cref="Geometry.Cell"/>, <see cref="Geometry.SubFace"/>, <see cref="Geometry.Cell"/> or
        /// <see cref="Shading.Shading"/> the modification event involves.</summary>
        public MapType _maptype;

        /// <summary>Either 0 or a <see cref="Geometry.Cell"/> id (cid) according to the change type
        /// (valid for <see cref="Geometry.Cell"/>maptype and <see cref="Append"/>, 
        /// <see cref="Modify"/>, <see cref="Delete"/> change types).</summary>
        public int _cid;

        /// <summary>Either null or a <see cref="Geometry.Edge"/> id according to the change type
        /// (valid for <see cref="Geometry.Edge"/>maptype and <see cref="Append"/>, 
        /// <see cref="Modify"/>, <see cref="Delete"/> change types).</summary>
        public unsafe QEDS.Edge* _edge;
    };
}
