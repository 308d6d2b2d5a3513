/*
 * Drives the KPI presenters over a real KPI result tree. CalculateKpis adds two rooms with stored
 * Room result A data, builds the result definitions of the active modules and lets a
 * KpiRootResultCalculator total them for the current project. The table and aggregated-result
 * presenters push row lists to mocked views. The tests capture each pushed list to see the rows
 * refresh after a threshold or weight change. The result and performance presenters are checked
 * for writing a weight back and for how a dashboard click acts in filter and view state. The image
 * library's keyword lookup is checked separately.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Plugin.PluginMock1;
using Moq;
using Xunit;
using ProjectChangedEvent = Gardavik.Elements.Operations.ProjectChangedEvent;

namespace Gardavik.Elements.Presenters.Plugin.Tests
{
    public class KpiPresenterTests
    {
        /// <summary>
        /// The result definition's TypeId, used to add results of this kind to rooms.
        /// </summary>
        private static readonly Guid RoomResultAId = new RoomResultADefinition().TypeId;

        /// <summary>
        /// Two rooms with module one's "Room result A" (windows plus outlets, summed; acceptable 5, excellent 11):
        /// 5 + 3 = 8 gives mark 6 + 4 * (8 - 5) / 6 = 8.
        /// </summary>
        private static KpiRootResult CalculateKpis(ProgramHost program)
        {
            // The result data is assigned directly, so no calculation runs; Kitchen gives 2 + 3 =
            // 5 and Hall gives 1 + 2 = 3.
            program.AddRoom("Kitchen").AddNewResult(RoomResultAId).Data = new RoomResultAData { NumberOfWindows = 2, NumberOfOutlets = 3 };
            program.AddRoom("Hall").AddNewResult(RoomResultAId).Data = new RoomResultAData { NumberOfWindows = 1, NumberOfOutlets = 2 };
            var resultDefinitions = new ResultDefinitionFilter(program.Modules.LicensedAndActiveModules);
            resultDefinitions.Init();
            // The calculator is given the calculation and project change events to follow, and
            // Init reads the project that AddRoom filled.
            var calculator = new KpiRootResultCalculator(resultDefinitions.Definitions, program.Events.GetEvent<CalculationChangedEvent>(), program.Events.GetEvent<ProjectChangedEvent>());
            calculator.Init(program.ProjectManager.CurrentProject);
            return calculator.Result;
        }

        [Fact]
        public void KpiTableShowsTheAggregatedValueAndMarkOfEachModuleKpiAndFollowsThresholdChanges()
        {
            using (var program = new ProgramHost())
            {
                var root = CalculateKpis(program);
                IList<KpiAggregatedResultData> rows = null;
                var view = new Mock<IKpiTableView>();
                // Each SetKpiResults call replaces the captured list, so later reads of rows see
                // the latest push.
                view.Setup(v => v.SetKpiResults(It.IsAny<IList<KpiAggregatedResultData>>())).Callback<IList<KpiAggregatedResultData>>(r => rows = r);
                using (var presenter = new KpiTablePresenter(view.Object, program.Modules, root))
                {
                    presenter.InitView();

                    var row = Assert.Single(rows);
                    // The value text has no decimals and the mark text has one, while MarkValue
                    // keeps the mark as a number.
                    Assert.Equal(("Openings", "Room result A", "8", "8.0", 8f), (row.Theme, row.Kpi, row.Value, row.Mark, row.MarkValue));
                    Assert.Equal(program.Modules.LicensedAndActiveModules.Single().TypeName, row.ModuleName);

                    // Raising excellent from 11 to 17 gives 6 + 4 * (8 - 5) / (17 - 5) = 7. The
                    // presenter pushes a new list showing "7.0".
                    row.KpiResult.ValueForKpiMarkExcellent = 17;
                    Assert.Equal("7.0", Assert.Single(rows).Mark);
                }
            }
        }

        [Fact]
        public void AggregatedResultShowsThemeMarksAtRootLevelAndKpiRowsOfTheChosenTheme()
        {
            using (var program = new ProgramHost())
            {
                var root = CalculateKpis(program);
                IList<KpiAggregatedResultData> rows = null;
                // Given a starting value so the tuple assert below reads the level the view last
                // received.
                var level = KpiAggregationLevel.Root;
                var view = new Mock<IKpiAggregatedResultView>();
                view.Setup(v => v.SetKpiResults(It.IsAny<IList<KpiAggregatedResultData>>(), It.IsAny<KpiAggregationLevel>()))
                    .Callback<IList<KpiAggregatedResultData>, KpiAggregationLevel>((r, l) => { rows = r; level = l; });
                using (var presenter = new KpiAggregatedResultPresenter(view.Object, root))
                {
                    presenter.InitView();
                    var themeRow = Assert.Single(rows);
                    // At root level each row is a theme with its mark and no KPI name.
                    Assert.Equal((KpiAggregationLevel.Root, "Openings", null, "8.0"), (level, themeRow.Theme, themeRow.Kpi, themeRow.Mark));

                    // Choosing a theme moves the view to theme level, which lists that theme's
                    // KPIs.
                    presenter.SetKpiResult(themeRow.KpiThemeResult);
                    var kpiRow = Assert.Single(rows);
                    Assert.Equal((KpiAggregationLevel.Theme, "Room result A", "8.0"), (level, kpiRow.Kpi, kpiRow.Mark));

                    // Changing a weight on the model makes the presenter push the rows again with
                    // the new weight.
                    kpiRow.KpiResult.Weight = 2;
                    Assert.Equal(2, Assert.Single(rows).Weight);
                }
            }
        }

        [Fact]
        public void KpiResultPresenterWritesAnEditedWeightBackAndIgnoresAnEmptyOne()
        {
            using (var program = new ProgramHost())
            {
                var kpi = CalculateKpis(program).ThemeResults.Single().KpiResults.Single();
                var view = new Mock<IKpiResultView>();
                // SetupProperty lets the mocked Weight keep whatever the test assigns, as a user's
                // edit would.
                view.SetupProperty(v => v.Weight);
                using (var presenter = new KpiResultPresenter(view.Object, kpi))
                {
                    presenter.InitView();
                    view.Verify(v => v.SetName("Room result A"));
                    view.Verify(v => v.SetMark(8));

                    view.Object.Weight = 3;
                    view.Raise(v => v.WeightChanged += null, EventArgs.Empty);
                    Assert.Equal(3, kpi.Weight);

                    // An empty weight is ignored, so the KPI keeps its last value of 3.
                    view.Object.Weight = null;
                    view.Raise(v => v.WeightChanged += null, EventArgs.Empty);
                    Assert.Equal(3, kpi.Weight);
                }
            }
        }

        [Fact]
        public void DashboardClickFiltersTheKpiOutInFilterStateAndSelectsItInViewState()
        {
            using (var program = new ProgramHost())
            {
                var theme = CalculateKpis(program).ThemeResults.Single();
                var kpi = theme.KpiResults.Single();
                var view = new Mock<IKpiPerformanceView>();
                // Starts in filter state, where a click switches the KPI off.
                using (var presenter = new KpiPerformancePresenter(view.Object, kpi, KpiDashboardState.Filter))
                {
                    bool? visible = null;
                    KpiResult selected = null;
                    presenter.KpiVisibilityChanged += (s, e) => visible = e.Visible;
                    presenter.KpiResultSelected += (s, e) => selected = e.Value;
                    presenter.InitView();

                    view.Raise(v => v.Clicked += null, EventArgs.Empty);
                    // The click reports the KPI invisible, disables it and hides it in the view.
                    // Since it is the theme's only KPI, the theme is left with no mark.
                    Assert.Equal((false, false), (visible.Value, kpi.Enabled));
                    view.Verify(v => v.SetVisible(false));
                    Assert.Null(theme.Mark);

                    // In view state a click only reports the KPI as selected and does not enable
                    // it again.
                    presenter.SetKpiDashboardState(KpiDashboardState.View);
                    view.Raise(v => v.Clicked += null, EventArgs.Empty);
                    Assert.Same(kpi, selected);
                    Assert.False(kpi.Enabled);
                }
            }
        }

        [Fact]
        public void KpiImageIsPickedByAWholeKeywordOfTheNameInEnglishOrDutch()
        {
            // Names with a matching keyword get an image, whether in English or Dutch. The last
            // two names get null because none of their words matches a keyword as a whole.
            Assert.NotNull(ImageLibrary.Instance.GetImage("Energy costs per m2"));
            Assert.NotNull(ImageLibrary.Instance.GetImage("CO2 uitstoot"));
            Assert.Null(ImageLibrary.Instance.GetImage("Room result A"));
            Assert.Null(ImageLibrary.Instance.GetImage("Gasket"));
        }
    }
}
