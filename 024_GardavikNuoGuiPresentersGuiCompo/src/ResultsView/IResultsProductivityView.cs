namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;

    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.Presenters.Library.CheckBoxTreeView;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.DailyGraph;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.Productivity;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Defines the interface for a ResultsProductivity view.
    /// </summary>
    public interface IResultsProductivityView : IView, IResultsUserControl
    {
        /// <summary>
        /// Gets the check box tree view.
        /// </summary>
        /// <value>
        /// The check box tree view.
        /// </value>
        ICheckBoxTreeView CheckBoxTreeView { get; }

        /// <summary>
        /// Gets or sets the room list.
        /// </summary>
        /// <value>
        /// The room list.
        /// </value>
        IEnumerable<Room> RoomList { get; set; }

        /// <summary>
        /// Sets the room result list.
        /// </summary>
        /// <value>
        /// The room result list.
        /// </value>
        IEnumerable<ResultsProductivityDataType> RoomResultList { set; }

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
        ResultsProductivityLevelType Level { get; set; }

        /// <summary>
        /// Gets or sets the selected room.
        /// </summary>
        /// <value>
        /// The selected room.
        /// </value>
        Room Room { get; set; }

        /// <summary>
        /// Gets or sets the value of the calendar date.
        /// </summary>
        /// <value>
        /// The value of the calendar date.
        /// </value>
        DateTime? CalendarDate { get; set; }

        /// <summary>
        /// Gets or sets the period.
        /// </summary>
        /// <value>
        /// The period.
        /// </value>
        ResultsPeriodType Period { get; set; }

        /// <summary>
        /// Gets or sets the graphics setting.
        /// </summary>
        /// <value>
        /// The graphics setting.
        /// </value>
        GraphicsSettingType GraphicsSetting { get; set; }

        /// <summary>
        /// Gets or sets the selected room result type.
        /// </summary>
        /// <value>
        /// The selected room result.
        /// </value>
        ResultsProductivityDataType RoomResultSelected { get; set; }

        /// <summary>
        /// Sets the date of the start calendar.
        /// </summary>
        DateTime CalendarStartDate { set; }

        /// <summary>
        /// Sets the date of the end calendar
        /// </summary>
        DateTime CalendarEndDate { set; }

        /// <summary>
        /// Gets the Productivity chart view.
        /// </summary>
        /// <value>
        /// The Productivity chart view.
        /// </value>
        IProductivityChartView ProductivityChartView { get; }

        /// <summary>
        /// Occurs when the level changes.
        /// </summary>
        event EventHandler LevelChanged;

        /// <summary>
        /// Occurs when the room changes.
        /// </summary>
        event EventHandler RoomChanged;

        /// <summary>
        /// Occurs when the value of the calendar date changes.
        /// </summary>
        event EventHandler CalendarChanged;

        /// <summary>
        /// Occurs when the value of the period type changes.
        /// </summary>
        event EventHandler PeriodChanged;

        /// <summary>
        /// Occurs when the graphics setting changes.
        /// </summary>
        event EventHandler GraphicsSettingChanged;

        /// <summary>
        /// Occurs when the room result selection changes.
        /// </summary>
        event EventHandler RoomResultSelectedChanged;

        /// <summary>
        /// Occurs when the variant selection changes.
        /// </summary>
        event EventHandler ComparisonVariantChanged;

        /// <summary>
        /// Ends view initialization.
        /// </summary>
        void EndInitView();

        /// <summary>
        /// Updates the user control view appearance.
        /// </summary>
        /// <param name="hasValidData">True if there is valid data.</param>
        void SetViewAppearance(bool hasValidData);
    }
}
