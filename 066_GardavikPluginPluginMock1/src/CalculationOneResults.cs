/*
 * Holds the report for one run of Calculate One: the project name, the window and building-part
 * totals, the total investment cost and the per-room rows. Every setter raises PropertyChanged
 * with the matching PropertyNames constant, so bound views refresh when a value is assigned.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Gardavik.Plugin.PluginMock1
{
    internal class CalculationOneResults : INotifyPropertyChanged
    {
        private string _projectName;
        private int _totalNumberOfWindows;
        private int _totalNumberOfBuildingParts;
        private double _totalInvestmentCost;
        private IList<CalculationOneRoomResults> _roomResultsList;

        public string ProjectName
        {
            get { return _projectName; }

            set
            {
                _projectName = value;
                OnPropertyChanged(PropertyNames.ProjectName);
            }
        }

        public int TotalNumberOfWindows
        {
            get { return _totalNumberOfWindows; }

            // The event fires on every assignment, even when the value is unchanged, so each += in
            // the room loop raises one notification.
            set
            {
                _totalNumberOfWindows = value;
                OnPropertyChanged(PropertyNames.TotalNumberOfWindows);
            }
        }

        public int TotalNumberOfBuildingParts
        {
            get { return _totalNumberOfBuildingParts; }

            set
            {
                _totalNumberOfBuildingParts = value;
                OnPropertyChanged(PropertyNames.TotalNumberOfBuildingParts);
            }
        }

        public double TotalInvestmentCost
        {
            get { return _totalInvestmentCost; }

            set
            {
                _totalInvestmentCost = value;
                OnPropertyChanged(PropertyNames.TotalInvestmentCost);
            }
        }

        /// <summary>
        /// A change is raised only when the list itself is replaced; rows added to it, as the
        /// calculation does, raise nothing from this class.
        /// </summary>
        public IList<CalculationOneRoomResults> RoomResultsList
        {
            get { return _roomResultsList; }

            set
            {
                _roomResultsList = value;
                OnPropertyChanged(PropertyNames.RoomResultsList);
            }
        }

        // INotifyPropertyChanged implementation

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the delegate to a local first means a handler removed between the null check and
        /// the call cannot cause a null reference.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// These strings must match the property names exactly, since listeners compare the event's
        /// name against them.
        /// </summary>
        internal class PropertyNames
        {
            public const string ProjectName = "ProjectName";
            public const string TotalNumberOfWindows = "TotalNumberOfWindows";
            public const string TotalNumberOfBuildingParts = "TotalNumberOfBuildingParts";
            public const string TotalInvestmentCost = "TotalInvestmentCost";
            public const string RoomResultsList = "RoomResultsList";
        }
    }
}
