using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.ProjectModel.EnvironmentModel;
using Gardavik.NuoGui.Views.GuiComponents.CalendarView;
using Xunit;

namespace Gardavik.NuoGui.Views.GuiComponents.Tests
{
    /// <summary>
    /// The time schedule, calendar, template, library, variant, start page, environment, calculation control and results
    /// screens, each opened from the main window's navigation key on the host's small project.
    /// </summary>
    public class ResultsAndLibraryScreenTests
    {
        private static ToolStripItem Tool(Control root, string key)
            => root.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>()).FirstOrDefault(x => x.Name == key)
               ?? root.Controls.Cast<Control>().Select(x => Tool(x, key)).FirstOrDefault(x => x != null);

        [Fact]
        public void TheCalendarShowsItsNameAndANewHolidayStartsInTheClimatePeriodWhoseBoundsItsDatesKeep()
        {
            using (var host = new ScreenHost())
            {
                var summary = host.Climate();
                var view = host.Open<CalendarUserControl>();
                var calendar = host.Version.CalendarLibraryItem;
                Assert.Equal(calendar.Name, ScreenHost.Find<UltraTextEditor>(view, "txtName").Text);

                var holidays = ScreenHost.Find<Control>(view, "egbHolidays");
                Tool(holidays, "New").PerformClick();
                var holiday = Assert.Single(calendar.Data.HolidayData.PeriodData);
                Assert.Equal(summary.PeriodStart, holiday.PeriodStart);

                var grid = ScreenHost.Find<UltraGrid>(holidays);
                grid.Rows[0].Cells["PeriodEnd"].Activate();
                grid.BeginEdit(true);
                grid.EditingControl.Text = summary.PeriodStart.AddDays(2).ToShortDateString();
                grid.EndEdit();
                Assert.Equal(summary.PeriodStart.AddDays(2), holiday.PeriodEnd);

                grid.BeginEdit(true);
                grid.EditingControl.Text = summary.PeriodEnd.AddDays(10).ToShortDateString();
                grid.EndEdit();
                grid.CancelEdit();
                Assert.Equal(summary.PeriodStart.AddDays(2), holiday.PeriodEnd);
            }
        }
    }
}
