using System;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.GeneralModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.EmissionView
{
    /// <summary>
    /// Specifications of the EmissionView.
    /// </summary>
    public interface IEmissionView : IViewComponentBase
    {
        /// <summary>
        /// Gets the emission device.
        /// </summary>
        /// <value>The emission device.</value>
        EmissionDevice EmissionDevice { get; }

        /// <summary>
        /// Gets the type of the emission device.
        /// </summary>
        /// <value>
        /// the type of the emission device.
        /// </value>
        EmissionDeviceType EmissionDeviceType { get; }

        /// <summary>
        /// Gets the name of the emission type.
        /// </summary>
        /// <value>The name of the emission type.</value>
        string EmissionTypeName { get; }

        /// <summary>
        /// Gets the heating device       .
        /// </summary>
        /// <value>The heating device.</value>
        string HeatingDeviceName { get; }

        /// <summary>
        /// Gets the cooling device.
        /// </summary>
        /// <value>The cooling device.</value>
        string CoolingDeviceName { get; }

        /// <summary>
        /// Gets the heating cooling device.
        /// </summary>
        /// <value>The heating cooling device.</value>
        string HeatingCoolingDeviceName { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is low temperature heating device.
        /// </summary>
        bool IsLowTemperature { get; }

        /// <summary>
        /// Gets the time schedule view.
        /// </summary>
        /// <value>The time schedule view.</value>
        ITimeScheduleView TimeScheduleView { get; }

        /// <summary>
        /// Occurs when [view updated].
        /// </summary>
        event EventHandler ViewUpdated;

        /// <summary>
        /// Occurs when the device type or <see cref="IsLowTemperature"/> changed.
        /// </summary>
        event EventHandler DeviceTypeOrIsLowTemperatureChanged;

        /// <summary>
        /// Sets the average percentage.
        /// </summary>
        /// <param name="averagePercentage">The average percentage.</param>
        void SetAveragePercentage(string averagePercentage);

        /// <summary>
        /// Sets the operation mode schedule.
        /// </summary>
        /// <param name="operationModeScheduleLibraryItems">The operation mode schedule library items.</param>
        void SetOperationModeSchedule(IEnumerable<OperationModeSchedule> operationModeScheduleLibraryItems);
        
        /// <summary>
        /// Sets the AHU library items for the Ahu combo box.
        /// </summary>
        /// <param name="ahuLibraryItems">All Ahu Library items.</param>
        void SetAhu(IEnumerable<Ahu> ahuLibraryItems);

        /// <summary>
        /// Sets the distribution Heating library items for the distribution net combo box.
        /// </summary>
        /// <param name="distributionNetHeatingLibraryItems">All distribution net Library items.</param>
        void SetDistributionNetHeating(IEnumerable<DistributionNet> distributionNetHeatingLibraryItems);

        /// <summary>
        /// Sets the distribution Cooling library items for the distribution net combo box.
        /// </summary>
        /// <param name="distributionNetCoolingLibraryItems">All distribution net Library items.</param>
        void SetDistributionNetCooling(IEnumerable<DistributionNet> distributionNetCoolingLibraryItems);
    }
}
