/*
 * Shows a sensitivity schedule with its presenter and writes hour percentages through the
 * presenter. The test checks the grid's column width and colour, then selects two cells and
 * applies the 30% button. Grid column c shows hour c − 1 of the same row, so grid cells [13, 2]
 * and [14, 2] are data [2, 12] and [2, 13].
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule;
using Gardavik.NuoGui.Presenters.Library.TimeSchedule.TimeScheduleWindowsForms.Domain;
using Gardavik.NuoGui.Views.Library.TimeSchedule;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>Runs under xvfb-run: the schedule is shown in a form with its presenter, as the schedule views join them.</summary>
    public class TimeScheduleUserControlTests
    {
        private static T Find<T>(Control root, string name) where T : Control
            => root.Controls.OfType<T>().FirstOrDefault(x => x.Name == name) ?? root.Controls.Cast<Control>().Select(x => Find<T>(x, name)).FirstOrDefault(x => x != null);

        [Fact]
        public void ScheduleShowsItsHoursAndSetsTheSelectedHoursToAChosenPercentage()
        {
            using (var form = new Form())
            using (var view = new TimeScheduleUserControl(ComponentInputModeType.Legacy, TimeScheduleType.Sensitivity) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(view);
                var presenter = new TimeSchedulePresenter(view);
                presenter.InitView();
                form.Show();
                Application.DoEvents();

                // The data is indexed [row, hour]. The array is changed and then assigned back so
                // the presenter redraws the grid.
                int[,] data = presenter.TimeScheduleData;
                data[0, 8] = 100;
                data[1, 9] = 50;
                presenter.TimeScheduleData = data;
                UltraGrid grid = Find<UltraGrid>(view, "grdTimeSchedule");
                // Shown, the grid keeps its hours sized to their contents.
                Assert.True(grid.DisplayLayout.Bands[0].Columns[1].Width < 50);
                // Hour 8 of row 0 shows in grid column 9, coloured pure green for its value of
                // 100.
                Assert.Equal(System.Drawing.Color.FromArgb(0, 255, 0), grid.Rows[0].Cells[9].Appearance.BackColor);
                Assert.Equal(50, presenter.TimeScheduleData[1, 9]);

                int changes = 0;
                view.TimeScheduleCellPercentageChanged += (sender, e) => changes++;
                grid.ClearSelection();
                grid[13, 2].Selected = true;
                grid[14, 2].Selected = true;
                // Unselected cells are cleared first so only the two picked hours take the
                // percentage.
                Find<UltraButton>(view, "btnPercentage30").PerformClick();

                // One event is raised for the whole selection, not one per cell.
                Assert.Equal(1, changes);
                Assert.Equal(30, presenter.TimeScheduleData[2, 12]);
                Assert.Equal(30, presenter.TimeScheduleData[2, 13]);
                // Hour 14 of row 2 was not selected and stays 0, and row 0 keeps its 100.
                Assert.Equal(0, presenter.TimeScheduleData[2, 14]);
                Assert.Equal(100, presenter.TimeScheduleData[0, 8]);
            }
        }
    }
}
