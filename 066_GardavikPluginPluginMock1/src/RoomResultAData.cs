/*
 * A room-level result record holding the two counts that RoomResultADefinition adds together to
 * form its value.
 */
using System;

namespace Gardavik.Plugin.PluginMock1
{
    [Serializable]
    public class RoomResultAData
    {
        public int NumberOfWindows { get; set; }

        public int NumberOfOutlets { get; set; }
    }
}
