using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.DomainModel;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl.EnergyDemand
{
    /// <summary>
    /// Settings of the energy demand chart; the factory reads them together with a Variant.
    /// </summary>
    public class EnergyDemandDisplaySettings : DisplaySettingsBase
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
        /// Gets or sets a value indicating whether energy recovery is shown.
        /// </summary>
        /// <value>
        ///   <c>true</c> if energy recovery is shown; <c>false</c> otherwise.
        /// </value>
        public bool ShowEnergyRecovery { get; set; }

        /// <summary>
        /// Gets or sets the user interface selected building or site.
        /// </summary>
        /// <value>
        /// The user interface selected building or site.
        /// </value>
        public IBuildingOrSite UiBuildingOrSite { get; set; }

        #endregion
    }
}
