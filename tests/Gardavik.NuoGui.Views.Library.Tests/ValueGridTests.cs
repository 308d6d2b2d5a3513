/*
 * Drives a week value grid shown in a form. Values go in through SetValues as a 9 by 24 array, and
 * each cell control, found by its name, is checked for the colour its value maps to. A selection
 * is then submitted to overwrite values. Application.DoEvents runs after SetValues so that pending
 * window messages are handled before any cell is read.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.ValueGrid;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>Runs under xvfb-run: the week grid is shown in a form.</summary>
    public class ValueGridTests
    {
        [Fact]
        public void WeekGridColoursItsValuesAndSubmitsTheSelectedValue()
        {
            using (var form = new Form())
            {
                var grid = new ValueGridUserControlWeek { SelectionMode = SelectionModeType.Percent };
                form.Controls.Add(grid);
                form.Show();
                var values = new int[9, 24];
                values[0, 10] = 100;
                values[1, 3] = 40;
                grid.SetValues(values);
                Application.DoEvents();

                // Cell names are one-based row then hour, so Cell(10, 0) is uCell1_11; Single
                // fails the test if the name is missing or repeated.
                Control Cell(int x, int y) => grid.Controls.Find($"uCell{y + 1}_{x + 1}", false).Single();
                Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), Cell(10, 0).BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(255, 204, 0).ToArgb(), Cell(3, 1).BackColor.ToArgb());

                int submitted = 0;
                grid.SubmitValues += (sender, e) => submitted++;
                grid.SelectAll();
                // SelectAll then SubmitSelected(50) writes 50 into every cell and raises
                // SubmitValues once, as the counter checks; cell (0, 8), zero before, takes the
                // colour that 50 maps to.
                grid.SubmitSelected(50);

                Assert.Equal(1, submitted);
                Assert.All(grid.GetValues().Cast<int>(), value => Assert.Equal(50, value));
                Assert.Equal(Color.FromArgb(255, 255, 0).ToArgb(), Cell(0, 8).BackColor.ToArgb());
            }
        }

        // Shift with an arrow key before any cell was clicked faulted: the range had no anchor yet.
        [Fact]
        public void ShiftAndArrowsBeforeAnyClickSelectFromTheFirstCell()
        {
            using (var form = new Form())
            {
                var grid = new ValueGridUserControlWeek { SelectionMode = SelectionModeType.Percent };
                form.Controls.Add(grid);
                form.Show();
                grid.SetValues(new int[9, 24]);
                Application.DoEvents();

                var cell = grid.Controls.Find("uCell1_1", false).Single();
                // OnKeyDown is protected, so it is reached by reflection to feed keys to the first
                // cell without real keyboard focus.
                var keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
                keyDown.Invoke(cell, new object[] { new KeyEventArgs(Keys.Right | Keys.Shift) });
                keyDown.Invoke(cell, new object[] { new KeyEventArgs(Keys.Right | Keys.Shift) });
                // Ends the selection as a mouse-up would before submitting; the assert expects the
                // first two hours of the first row at 50 and the third left at 0.
                grid.SelectHoursWithSelectedAfterMouseUp();
                grid.SubmitSelected(50);

                var values = grid.GetValues();
                Assert.Equal(new[] { 50, 50, 0 }, new[] { values[0, 0], values[0, 1], values[0, 2] });
            }
        }
    }
}
