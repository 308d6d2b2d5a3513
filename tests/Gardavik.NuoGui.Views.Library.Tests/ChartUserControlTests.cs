/*
 * Shows the chart in a form, feeds it named values and checks the data table, the drawn bars and
 * the zoom entries of its context menu. The zoom entries act on the 3D scale in the default
 * display, and on the X axis scroll scale once the chart is a 2D scatter with its Z axis hidden.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.Charts;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>Runs under xvfb-run: the chart is shown in a form.</summary>
    public class ChartUserControlTests
    {
        [Fact]
        public void ChartDrawsItsValuesAndZoomsByItsMenu()
        {
            using (var form = new Form { Size = new Size(400, 300) })
            {
                var chart = new ChartUserControl { Dock = DockStyle.Fill };
                form.Controls.Add(chart);
                form.Show();
                chart.SetValue("Heating", 30);
                chart.SetValue("Cooling", 10);
                // Setting a name again overwrites its value in the single row instead of adding a
                // row, so Heating ends at 40.
                chart.SetValue("Heating", 40);

                var table = (DataTable)chart.Chart.DataSource;
                Assert.Single(table.Rows);
                Assert.Equal(40.0, table.Rows[0]["Heating"]);
                Assert.Equal(10.0, table.Rows[0]["Cooling"]);
                using (var image = chart.Chart.GetImage(200, 100))
                {
                    Color background = ((Bitmap)image).GetPixel(2, 2);
                    // Counts the pixels in column x of the 200 by 100 image that differ from the
                    // background colour taken near the corner.
                    int Filled(int x) => Enumerable.Range(0, 100).Count(y => ((Bitmap)image).GetPixel(x, y) != background);
                    // Column 60 is asserted to be more than twice as filled as column 140,
                    // matching Heating's 40 against Cooling's 10.
                    Assert.True(Filled(60) > 2 * Filled(140));
                }

                ToolStripItem Menu(string name) => chart.ContextMenuStrip.Items.Find(name, false).Single();
                float scale = chart.Chart.Transform3D.Scale;
                Menu("tsmZoomOut").PerformClick();
                // One zoom out divides the scale by 1.05. The precision of 3 allows for float
                // rounding.
                Assert.Equal(scale / 1.05f, chart.Chart.Transform3D.Scale, 3);
                Menu("tsmZoomIn").PerformClick();
                Menu("tsmZoomIn").PerformClick();
                // After one zoom out and two zoom ins the scale is the start times 1.05, capped at
                // 100.
                Assert.Equal(System.Math.Min(100f, scale * 1.05f), chart.Chart.Transform3D.Scale, 3);

                chart.ChartDisplayType = ChartDisplayType.Scatter2D;
                chart.Chart.Axis.Z.Visible = false;
                Menu("tsmZoomIn").PerformClick();
                // In the 2D scatter, zooming in shrinks the X axis scroll scale from 1.0 to 0.95
                // and shows its scroll bar.
                Assert.Equal(0.95, chart.Chart.Axis.X.ScrollScale.Scale, 3);
                Assert.True(chart.Chart.Axis.X.ScrollScale.Visible);
                Menu("tsmZoomOut").PerformClick();
                Menu("tsmZoomOut").PerformClick();
                // Two zoom outs bring the scale back to 1.0, not beyond, and the scroll bar is
                // hidden again.
                Assert.Equal(1.0, chart.Chart.Axis.X.ScrollScale.Scale, 3);
                Assert.False(chart.Chart.Axis.X.ScrollScale.Visible);

                chart.ClearData();
                // ClearData removes the value columns and keeps only the label column.
                Assert.Equal(new[] { "label" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            }
        }
    }
}
