namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.LoadCurve;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Defines the interface for the LoadCurve results view.
    /// </summary>
    public interface IResultsLoadCurveView : IView, IResultsUserControl
    {
        /// <summary>
        /// Gets or sets the room list.
        /// </summary>
        /// <value>
        /// The room list.
        /// </value>
        IEnumerable<Room> RoomList { get; set; }

        /// <summary>
        /// Gets or sets the AHU list.
        /// </summary>
        /// <value>
        /// The AHU list.
        /// </value>
        IEnumerable<Group> AhuList { get; set; }

        /// <summary>
        /// Gets the comparison variant.
        /// </summary>
        Variant ComparisonVariant { get; }

        /// <summary>
        /// Gets or sets the type of level.
        /// </summary>
        /// <value>
        /// The type of level.
        /// </value>
        ResultsLoadCurveLevelType Level { get; set; }

        /// <summary>
        /// Gets or sets the type of system.
        /// </summary>
        /// <value>
        /// The type of system.
        /// </value>
        ResultsLoadCurveSystemType SystemType { get; set; }

        /// <summary>
        /// Gets or sets the type of the installation.
        /// </summary>
        /// <value>
        /// The type of the installation.
        /// </value>
        ResultsLoadCurveInstallationType InstallationType { get; set; }

        /// <summary>
        /// Gets or sets the selected room.
        /// </summary>
        /// <value>
        /// The selected room.
        /// </value>
        Room Room { get; set; }

        /// <summary>
        /// Gets or sets the selected AHU.
        /// </summary>
        /// <value>
        /// The selected AHU.
        /// </value>
        Group Ahu { get; set; }

        /// <summary>
        /// Gets or sets the has minimum power limit.
        /// </summary>
        /// <value>
        /// The has minimum power limit.
        /// </value>
        bool HasMinimumPowerLimit { get; set; }

        /// <summary>
        /// Gets or sets the has maximum power limit.
        /// </summary>
        /// <value>
        /// The has maximum power limit.
        /// </value>
        bool HasMaximumPowerLimit { get; set; }

        /// <summary>
        /// Gets or sets the minimum power limit value.
        /// </summary>
        /// <value>
        /// The minimum power limit.
        /// </value>
        int MinimumPowerLimit { get; set; }

        /// <summary>
        /// Gets or sets the maximum power limit.
        /// </summary>
        /// <value>
        /// The maximum power limit.
        /// </value>
        int MaximumPowerLimit { get; set; }

        /// <summary>
        /// Gets the load curve view.
        /// </summary>
        /// <value>
        /// The load curve view.
        /// </value>
        ILoadCurveView LoadCurveView { get; }

        /// <summary>
        /// Occurs when the level type changes.
        /// </summary>
        event EventHandler LevelChanged;

        /// <summary>
        /// Occurs when the system type changes.
        /// </summary>
        event EventHandler SystemTypeChanged;

        /// <summary>
        /// Occurs when the type of the installation changes.
        /// </summary>
        event EventHandler InstallationTypeChanged;

        /// <summary>
        /// Occurs when the selected room changes.
        /// </summary>
        event EventHandler RoomChanged;

        /// <summary>
        /// Occurs when the selected ahu changes.
        /// </summary>
        event EventHandler AhuChanged;

        /// <summary>
        /// Occurs when the minimum power limit is checked changed.
        /// </summary>
        event EventHandler MinimumPowerLimitCheckedChanged;

        /// <summary>
        /// Occurs when the maximum power limit is checked changed.
        /// </summary>
        event EventHandler MaximumPowerLimitCheckedChanged;

        /// <summary>
        /// Occurs when the minimum power limit value changes.
        /// </summary>
        event EventHandler MinimumPowerLimitValueChanged;

        /// <summary>
        /// Occurs when the maximum power limit value changes.
        /// </summary>
        event EventHandler MaximumPowerLimitValueChanged;

        /// <summary>
        /// Occurs when the variant selection changes.
        /// </summary>
        event EventHandler ComparisonVariantChanged;

        /// <summary>
        /// Ends the view initialization process.
        /// </summary>
        void EndInitView();

        /// <summary>
        /// Sets the view appearance layout.
        /// </summary>
        /// <param name="hasValidData">True if there is valid data.</param>
        void SetViewAppearance(bool hasValidData);

        /// <summary>
        /// Sets the power limits extremes.
        /// </summary>
        /// <param name="maximumPowerLimitMinValue">The maximum power limit minimum value.</param>
        /// <param name="maximumPowerLimitMaxValue">The maximum power limit maximum value.</param>
        /// <param name="minimumPowerLimitMinValue">The minimum power limit minimum value.</param>
        /// <param name="minimumPowerLimitMaxValue">The minimum power limit maximum value.</param>
        void SetPowerLimitsExtremes(int maximumPowerLimitMinValue, int maximumPowerLimitMaxValue, int minimumPowerLimitMinValue, int minimumPowerLimitMaxValue);
    }
}
