using System;
using System.Collections.Generic;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Event that fires whenever a room details requested
    /// </summary>
    public class RoomListEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the room list passed in, as given, without copying it.
        /// </summary>
        public IList<Room> Rooms { get; private set; }

        public RoomListEventArgs(IList<Room> rooms)
        {
            Rooms = rooms;
        }
    }
    /// <summary>
    /// Contains all the info needed to make a selection in the tree
    /// </summary>
    public class KpiAggregationLevelEventArgs : EventArgs
    {
        /// <summary>
        /// Each of the three parts is stored as passed; null is not rejected.
        /// </summary>
        public KpiAggregationLevel KpiAggregationLevel { get; private set; }
        public KpiThemeResult KpiThemeResult { get; private set; }
        public KpiResult KpiResult { get; private set; }

        public KpiAggregationLevelEventArgs(KpiAggregationLevel level, KpiThemeResult theme, KpiResult kpi)
        {
            KpiAggregationLevel = level;
            this.KpiThemeResult = theme;
            this.KpiResult = kpi;
        }
    }
}
