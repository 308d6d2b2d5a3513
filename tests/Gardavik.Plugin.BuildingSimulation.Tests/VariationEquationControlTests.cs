using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Plugin.BuildingSimulation.Model;
using Gardavik.Plugin.Framework;
using Xunit;

namespace Gardavik.Plugin.BuildingSimulation.Tests
{
    /// <summary>
    /// The variation equation's screen, made by its aspect definition and shown in a window as the project data screen hosts it.
    /// </summary>
    public class VariationEquationControlTests
    {
        // Shown before its item (set up for calibration, which shows the grid) came, the readings grid painted at its first
        // size; sized to its rows then, with less than a scroll bar to spare, Mono's grid flipped its scroll bars on every
        // paint and the rest of the screen was never painted.
        [Fact]
        public void TheReadingsGridStopsPaintingOnceItsRowsAreIn()
        {
            var control = (Control)new VariationEquationDefinition().CreateControl();
            control.Dock = DockStyle.Fill;
            var grid = control.Controls.Find("grdReadingsCalibration", true).Single();
            var paints = 0;
            grid.Paint += (sender, e) => paints++;
            using (var form = new Form { Size = new Size(1100, 800) })
            using (var timer = new Timer { Interval = 500 })
            {
                // The program's own loop, as a paint that never ends holds up a pump of the pending messages.
                var ticks = 0;
                timer.Tick += (sender, e) =>
                {
                    if (ticks++ == 0)
                    {
                        ((IDataView)control).DataItem = new VariationEquation { EquationSetup = EquationSetupType.Calibration };
                        paints = 0;
                    }
                    else
                    {
                        form.Close();
                    }
                };
                form.Controls.Add(control);
                timer.Start();
                Application.Run(form);
            }
            Assert.InRange(paints, 1, 10);
        }

        // The setup box selects nothing until the item's setup (None for a new project) is bound, which raises the
        // selection change the screen hides the groups of the other setups on; a box that selected None on filling didn't.
        [Fact]
        public void ANewItemsSetupNoneHidesTheReferenceConsumption()
        {
            var control = (Control)new VariationEquationDefinition().CreateControl();
            using (var form = new Form())
            {
                form.Controls.Add(control);
                ((IDataView)control).DataItem = new VariationEquation();
                form.Show();
                Assert.Equal("None", control.Controls.Find("cmbEquationSetup", true).Single().Text);
                Assert.False(control.Controls.Find("egbReferenceConsumption", true).Single().Visible);
            }
        }

        // A reading typed above the grid's maximum is clamped to it, not stored as typed.
        [Fact]
        public void AReadingAboveTheMaximumIsStoredAsTheMaximum()
        {
            var control = (Control)new VariationEquationDefinition().CreateControl();
            var grid = (DataGridView)control.Controls.Find("grdReadingsCalibration", true).Single();
            var variationEquation = new VariationEquation { EquationSetup = EquationSetupType.Calibration };
            using (var form = new Form())
            {
                form.Controls.Add(control);
                ((IDataView)control).DataItem = variationEquation;
                form.Show();
                grid.CurrentCell = grid.Rows[0].Cells[0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "20000000";
                grid.EndEdit();
                Assert.Equal(10000000.0, variationEquation.MonthlyReadings[VariationEquation.IndexOfGasConsumption].January);
            }
        }
    }
}
