/*
 * Shows and edits a calendar: a name and description, a checkbox bound to the calendar data's
 * HasDaysOffAndHolidays, the read-only start and end of a climate summary period, and two grids of
 * PeriodData rows for holidays and days off. The constructor builds the grids and three binding
 * sources and then the presenter, and the public setters put a Calendar or ClimateSummary into
 * those binding sources. OnLoad binds the editors, configures both grids, limits their dates to
 * the climate period and decides which groups are visible. Dispose releases everything that was
 * registered, in reverse order of registration.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.CalendarModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.Presenters.GuiComponents.CalendarView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.CalendarView
{
    public partial class CalendarUserControl : UserControlBase, ICalendarView
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CalendarUserControl));
        /// <summary>
        /// Holds the grids, binding sources and presenter in the order they were created, so
        /// Dispose can release them in reverse.
        /// </summary>
        private readonly List<IDisposable> _disposableControls = new List<IDisposable>();
        private readonly GridListTControl<PeriodData> _grdHolidays = new GridListTControl<PeriodData>();
        private readonly GridListTControl<PeriodData> _grdDayOffs = new GridListTControl<PeriodData>();
        private BindingSource _bindingCalendar;
        /// <summary>
        /// Built on _bindingCalendar, so it follows the "Data" member of whichever Calendar that
        /// source currently holds.
        /// </summary>
        private BindingSource _bindingCalendarData;
        private BindingSource _bindingClimateSummary;

        public CalendarUserControl()
        {
            InitializeComponent();

            // Grids, binding sources and the presenter exist only outside design mode, and OnLoad
            // and Visibility read those binding sources.
            if (!OperationInfoBase.IsInDesignMode)
            {
                AddGridLists();
                CreateBindingSources();

                // Created after CreateBindingSources, so any call from it to SetCalendarDataSource
                // or SetClimateDataSource finds the binding sources already there.
                Presenter = new CalendarPresenter(this, ProjectManager);
                _disposableControls.Add(Presenter);
            }

            Text = CalendarUserControlResources.Title;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Null entries are skipped. Reverse order disposes the presenter first, then the
                // three binding sources, and the two grids last.
                foreach (IDisposable disposableControl in _disposableControls.Where(disposableControl => disposableControl != null).Reverse())
                {
                    disposableControl.Dispose();
                }

                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        public IGridListViewBase<PeriodData> HolidayView => _grdHolidays;
        public IGridListViewBase<PeriodData> DayOffView => _grdDayOffs;

        private IProjectManager ProjectManager => ServiceLocator.Container.Resolve<IProjectManager>();
        private PluginModuleInfoContainer ModuleInfoContainer => ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            InitializeDescriptionGroup();
            InitializeBuildingSimulationGroup();

            // OnLoad expects a Calendar to have been set already; with nothing set, Current is
            // null and reading HolidayData throws.
            var calendarData = (CalendarData)_bindingCalendarData.Current;
            InitializeDaysGrid(_grdHolidays, calendarData.HolidayData.PeriodData);
            InitializeDaysGrid(_grdDayOffs, calendarData.DayOffData.PeriodData);
            // Runs after both grids have their data source and columns, and only adds limits when
            // a climate summary is present.
            SetGridRanges();

            Visibility();
        }

        public void SetCalendarDataSource(Calendar dataSource) => _bindingCalendar.DataSource = dataSource;

        /// <summary>
        /// A null summary sets the type instead of an object. The source then knows the
        /// ClimateSummary properties but holds no item, so Current is null, and the checks in
        /// OnLoad use that null to turn editing off.
        /// </summary>
        public void SetClimateDataSource(ClimateSummary dataSource) => _bindingClimateSummary.DataSource = (object)dataSource ?? typeof(ClimateSummary);

        /// <summary>
        /// The grids fill the client areas of the designer panels. Layout is suspended while both
        /// are added so it runs once.
        /// </summary>
        private void AddGridLists()
        {
            _disposableControls.Add(_grdHolidays);
            _disposableControls.Add(_grdDayOffs);
            SuspendLayout();
            pnlHolidaysGrid.ClientArea.Controls.Add(_grdHolidays);
            _grdHolidays.Dock = DockStyle.Fill;

            pnlDayOffsGrid.ClientArea.Controls.Add(_grdDayOffs);
            _grdDayOffs.Dock = DockStyle.Fill;
            ResumeLayout(false);
        }

        /// <summary>
        /// Runs the relevancy checks again so the holiday and day-off groups follow the checkbox.
        /// </summary>
        private void ChkCalculateWithDaysCheckedValueChanged(object sender, EventArgs e)
        {
            Visibility();
        }

        private void InitializeDescriptionGroup()
        {
            // With OnPropertyChanged, each keystroke is written to the Calendar at once rather
            // than on validation.
            txtName.DataBindings.Add("Value", _bindingCalendar, "Name", true, DataSourceUpdateMode.OnPropertyChanged);
            txtDescription.DataBindings.Add("Value", _bindingCalendar, "Description", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void InitializeBuildingSimulationGroup()
        {
            chkHasDaysOffAndHolidays.DataBindings.Add("Checked", _bindingCalendarData, "HasDaysOffAndHolidays", true, DataSourceUpdateMode.OnPropertyChanged);
            dtePeriodStart.DataBindings.Add("Value", _bindingClimateSummary, "PeriodStart", true, DataSourceUpdateMode.OnPropertyChanged);
            dtePeriodEnd.DataBindings.Add("Value", _bindingClimateSummary, "PeriodEnd", true, DataSourceUpdateMode.OnPropertyChanged);

            // With no climate period there is no range for the dates, so the checkbox is disabled
            // and the user is told through the logger.
            var climateSummaryIsAvailable = _bindingClimateSummary.Current != null;
            chkHasDaysOffAndHolidays.Enabled = climateSummaryIsAvailable;
            if (!climateSummaryIsAvailable)
            {
                Logger.NotifyUser(ErrorKey.PrCitSummaryDataMissing);
            }
        }

        /// <summary>
        /// Both grids get the same setup: four visible columns with captions, a Description column
        /// 300 wide, and an ascending indicator on PeriodStart. Row selectors are always on.
        /// Without a climate summary, the cells can't be edited and the standard buttons are
        /// hidden.
        /// </summary>
        private void InitializeDaysGrid(GridListControlBase daysGrid, IAssociationCollection<PeriodData> periodData)
        {
            daysGrid.SetDataSource(periodData);
            daysGrid.SetHeaderCaption(new Dictionary<string, string>
                {
                    {nameof(PeriodData.Description), CalendarUserControlResources.Description},
                    {nameof(PeriodData.PeriodStart), CalendarUserControlResources.PeriodStart},
                    {nameof(PeriodData.PeriodEnd), CalendarUserControlResources.PeriodEnd},
                    {nameof(PeriodData.Duration), CalendarUserControlResources.Duration}
                });

            daysGrid.SetColumnsWidth(new Dictionary<string, int>
                {
                    {nameof(PeriodData.Description), 300}
                });

            daysGrid.SetColumnsVisible(new List<string>
                {
                    nameof(PeriodData.Description),
                    nameof(PeriodData.PeriodStart),
                    nameof(PeriodData.PeriodEnd),
                    nameof(PeriodData.Duration)
                });

            daysGrid.SetColumnsSortIndicators(new Dictionary<string, SortIndicator>
            {
                {nameof(PeriodData.PeriodStart), SortIndicator.Ascending}
            });

            var climateSummaryIsAvailable = _bindingClimateSummary.Current != null;

            daysGrid.EditContent = climateSummaryIsAvailable;
            daysGrid.RowSelectors = true;

            if (!climateSummaryIsAvailable)
            {
                daysGrid.StandardButtonVisible = StandardButton.None;
            }
        }

        /// <summary>
        /// Limits both date columns of both grids to the climate period. For a period from 1
        /// January to 31 December, neither the start nor the end of any row can fall outside that
        /// year. Without a summary, no limit is set.
        /// </summary>
        private void SetGridRanges()
        {
            if (_bindingClimateSummary.Current != null)
            {
                var climateSummary = (ClimateSummary) _bindingClimateSummary.Current;

                _grdHolidays.SetColumnMinValue(nameof(PeriodData.PeriodStart), climateSummary.PeriodStart);
                _grdHolidays.SetColumnMaxValue(nameof(PeriodData.PeriodStart), climateSummary.PeriodEnd);
                _grdHolidays.SetColumnMinValue(nameof(PeriodData.PeriodEnd), climateSummary.PeriodStart);
                _grdHolidays.SetColumnMaxValue(nameof(PeriodData.PeriodEnd), climateSummary.PeriodEnd);

                _grdDayOffs.SetColumnMinValue(nameof(PeriodData.PeriodStart), climateSummary.PeriodStart);
                _grdDayOffs.SetColumnMaxValue(nameof(PeriodData.PeriodStart), climateSummary.PeriodEnd);
                _grdDayOffs.SetColumnMinValue(nameof(PeriodData.PeriodEnd), climateSummary.PeriodStart);
                _grdDayOffs.SetColumnMaxValue(nameof(PeriodData.PeriodEnd), climateSummary.PeriodEnd);
            }
        }

        private void CreateBindingSources()
        {
            // A type with an empty member gives the source its property list before any Calendar
            // arrives, so the bindings added in OnLoad can resolve "Name" and "Description".
            _bindingCalendar = new BindingSource(typeof(Calendar), string.Empty);
            _disposableControls.Add(_bindingCalendar);

            _bindingCalendarData = new ChildBindingSource(_bindingCalendar, "Data");
            _disposableControls.Add(_bindingCalendarData);

            _bindingClimateSummary = new BindingSource(typeof(ClimateSummary), string.Empty);
            _disposableControls.Add(_bindingClimateSummary);
        }

        /// <summary>
        /// Each of the two groups is shown only if ControlIsVisible passes for its property of the
        /// current CalendarData.
        /// </summary>
        private void Visibility()
        {
            var data = (CalendarData) _bindingCalendarData.Current;
            CalculationModuleType modules = ModuleInfoContainer.NativeLicensedAndActiveModules;

            egbHolidays.Visible = ControlIsVisible(data, nameof(CalendarData.HolidayData), modules);
            egbDayOffs.Visible = ControlIsVisible(data, nameof(CalendarData.DayOffData), modules);
        }

        /// <summary>
        /// Both GetRelevancy checks must pass: one against the native licensed and active modules
        /// with ExposedDataType.All, and one on the property name alone.
        /// </summary>
        private static bool ControlIsVisible(DomainObject domainObject, string propertyName, CalculationModuleType modules)
        {
            return domainObject.GetRelevancy(propertyName, modules, ExposedDataType.All) && domainObject.GetRelevancy(propertyName);
        }
    }
}
