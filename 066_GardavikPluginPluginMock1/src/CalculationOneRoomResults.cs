/*
 * Holds one room's row in the Calculate One report: its name, window and outlet counts, volume,
 * floor area and usage area. Each setter stores the value and raises PropertyChanged with its
 * PropertyNames constant, even when the value is unchanged, so a view bound to the row updates on
 * every assignment.
 */
using System.ComponentModel;

namespace Gardavik.Plugin.PluginMock1
{
    /// <summary>
    /// Rows are filled through an object initializer, so the events raised there fire before any
    /// handler can be attached.
    /// </summary>
    internal class CalculationOneRoomResults : INotifyPropertyChanged
    {
        private string _roomName;
        private int _numberOfWindows;
        private int _numberOfOutlets;
        private double _volume;
        private double _floorArea;
        private double _usageArea;

        public string RoomName
        {
            get { return _roomName; }

            set
            {
                _roomName = value;
                OnPropertyChanged(PropertyNames.RoomName);
            }
        }

        public int NumberOfWindows
        {
            get { return _numberOfWindows; }

            set
            {
                _numberOfWindows = value;
                OnPropertyChanged(PropertyNames.NumberOfWindows);
            }
        }

        public int NumberOfOutlets
        {
            get { return _numberOfOutlets; }

            set
            {
                _numberOfOutlets = value;
                OnPropertyChanged(PropertyNames.NumberOfOutlets);
            }
        }

        public double Volume
        {
            get { return _volume; }

            set
            {
                _volume = value;
                OnPropertyChanged(PropertyNames.Volume);
            }
        }

        public double FloorArea
        {
            get { return _floorArea; }

            set
            {
                _floorArea = value;
                OnPropertyChanged(PropertyNames.FloorArea);
            }
        }

        public double UsageArea
        {
            get { return _usageArea; }

            set
            {
                _usageArea = value;
                OnPropertyChanged(PropertyNames.UsageArea);
            }
        }

        // INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reading the event into a local avoids a null reference if the last handler unsubscribes
        /// between the check and the call.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each name must equal its property's name, because listeners match
        /// PropertyChangedEventArgs.PropertyName against the real property.
        /// </summary>
        internal class PropertyNames
        {
            public const string RoomName = "RoomName";
            public const string NumberOfWindows = "NumberOfWindows";
            public const string NumberOfOutlets = "NumberOfOutlets";
            public const string Volume = "Volume";
            public const string FloorArea = "FloorArea";
            public const string UsageArea = "UsageArea";
        }
    }
}
