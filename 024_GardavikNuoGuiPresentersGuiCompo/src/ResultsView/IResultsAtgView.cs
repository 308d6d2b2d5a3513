namespace Gardavik.NuoGui.Presenters.GuiComponents.ResultsView
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
    using Gardavik.NuoGui.Presenters.Library.DisplayControl.Atg;
    using Gardavik.NuoGui.Views.Library.Results;

    /// <summary>
    /// Definition of the results ATG view.
    /// </summary>
    public interface IResultsAtgView : IView, IResultsUserControl
    {
        /// <summary>
        /// Gets or sets the room list.
        /// </summary>
        IEnumerable<Room> RoomList { get; set; }

        /// <summary>
        /// Gets or sets the selected room.
        /// </summary>
        Room Room { get; set; }

        /// <summary>
        /// Gets or sets the type of period.
        /// </summary>
        AtgPeriodType PeriodType { get; set; }

        /// <summary>
        /// Gets or sets the type of temperature.
        /// </summary>
        AtgTemperatureType TemperatureType { get; set; }

        /// <summary>
        /// Gets or sets the type of the calculation methodology.
        /// </summary>
        AtgCalculationMethodologyType CalculationMethodologyType { get; set; }

        /// <summary>
        /// Gets or sets the type of class.
        /// </summary>
        AtgClassType ClassType { get; set; }

        /// <summary>
        /// Sets the data of the room temperature classes spreadsheet.
        /// </summary>
        DataTable SpreadsheetTemperatureClassesData { set; }

        /// <summary>
        /// Gets the comparison variant.
        /// </summary>
        Variant ComparisonVariant { get; }

        /// <summary>
        /// Gets the graphic view.
        /// </summary>
        /// <value>
        /// The graph view.
        /// </value>
        IAtgChartView AtgChartView { get; }

        /// <summary>
        /// Occurs when the room changes.
        /// </summary>
        event EventHandler RoomChanged;

        /// <summary>
        /// Occurs when the period type changes.
        /// </summary>
        event EventHandler PeriodTypeChanged;

        /// <summary>
        /// Occurs when the temperature type changes.
        /// </summary>
        event EventHandler TemperatureTypeChanged;

        /// <summary>
        /// Occurs when the type of calculation methodology changes.
        /// </summary>
        event EventHandler CalculationMethodologyTypeChanged;

        /// <summary>
        /// Occurs when the type of class changes.
        /// </summary>
        event EventHandler ClassTypeChanged;

        /// <summary>
        /// Occurs when the variant selection changes.
        /// </summary>
        event EventHandler ComparisonVariantChanged;

        /// <summary>
        /// Restores this instance.
        /// </summary>
        void EndInitView();

        /// <summary>
        /// Sets the view appearance layout.
        /// </summary>
        /// <param name="hasValidData">True if there is valid data.</param>
        void SetViewAppearance(bool hasValidData);
    }
}
