using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve
{
    /// <summary>
    /// Settings of the load duration curve; PeriodType and Period together select the shown
    /// interval.
    /// </summary>
    public class LoadCurveDisplaySettings : DisplaySettingsBase
    {
        #region Properties
        /// <summary>
        /// Gets or sets the period through which the energy demands are calculated.
        /// </summary>
        /// <value>
        /// The period of time taken into account for the calculated heat demand.
        /// </value>
        public DateRange Period { get; set; }

        /// <summary>
        /// Gets or sets the type of the period.
        /// </summary>
        /// <value>
        /// The type of the period.
        /// </value>
        public ResultsPeriodType PeriodType { get; set; }

        /// <summary>
        /// Gets or sets the type of the level.
        /// </summary>
        /// <value>
        /// The type of the level.
        /// </value>
        public ResultsLoadCurveLevelType LevelType { get; set; }

        /// <summary>
        /// Gets or sets the type of the system.
        /// </summary>
        /// <value>
        /// The type of the system.
        /// </value>
        public ResultsLoadCurveSystemType SystemType { get; set; }

        /// <summary>
        /// Gets or sets the type of the demand.
        /// </summary>
        /// <value>
        /// The type of the demand.
        /// </value>
        public ResultsLoadCurveInstallationType InstallationType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the minimum and maximum are shown.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is show minimum maximum; otherwise, <c>false</c>.
        /// </value>
        public bool ShowMinMax { get; set; }

        /// <summary>
        /// Gets or sets the user interface selected room.
        /// </summary>
        /// <value>
        /// The user interface selected room.
        /// </value>
        public object UiRoom { get; set; }

        /// <summary>
        /// Gets or sets the user interface selected building.
        /// </summary>
        /// <value>
        /// The user interface selected building.
        /// </value>
        public Building UiBuilding { get; set; }

        #endregion
    }
}
