/*
 * Binds a list of rooms to the generic grid list with its presenter. The test checks the shown
 * cells, writes a valid edit back to the item, refuses a text value for a number, and, with Delete
 * handled outside, checks that the Delete tool raises a request instead of removing the item. The
 * Delete tool is reached through the private toolbar manager so that it can be made visible.
 */
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.Library.List;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.NuoGui.Views.Library.Tests
{
    public class Room
    {
        public string Name { get; set; }

        public double Area { get; set; }
    }

    /// <summary>Runs under xvfb-run: the grid list is shown in a form with its presenter.</summary>
    public class GridListTControlTests
    {
        /// <summary>
        /// Depth-first search: a direct child of type T wins, otherwise each child's subtree is
        /// searched in turn.
        /// </summary>
        private static T Find<T>(Control root) where T : Control
            => root.Controls.OfType<T>().FirstOrDefault() ?? root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);

        [Fact]
        public void ListShowsItemsWritesEditsRefusesTextAndHandsDeleteToItsOwner()
        {
            // Invariant culture makes 12.5 show as "12.5" and "7.25" parse with a dot whatever the
            // machine's culture is.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var rooms = new BindingList<Room> { new Room { Name = "Kitchen", Area = 12.5 }, new Room { Name = "Hall", Area = 6 } };
            using (var form = new Form())
            using (var view = new GridListTControl<Room> { Dock = DockStyle.Fill })
            {
                var presenter = new GridListPresenterBase<Room>(view);
                presenter.InitView();
                // With Delete handled outside, the view raises DeleteItemsRequested instead of
                // removing rows itself.
                presenter.StandardButtonHandlingExternally = StandardButton.Delete;
                form.Controls.Add(view);
                form.Show();
                view.SetDataSource(rooms);
                view.EditContent = true;
                Application.DoEvents();

                UltraGrid grid = Find<UltraGrid>(view);
                Assert.Equal(new[] { "Kitchen", "Hall" }, grid.Rows.Select(x => x.Cells["Name"].Text));
                Assert.Equal("12.5", grid.Rows[0].Cells["Area"].Text);

                // Activates Hall's Area cell. Ending the edit writes 7.25 back to the bound room.
                grid.Rows[1].Cells["Area"].Activate();
                grid.BeginEdit(true);
                grid.EditingControl.Text = "7.25";
                grid.EndEdit();
                Assert.Equal(7.25, rooms[1].Area);

                // "large" is not a number, so the edit is not written and CancelEdit abandons it,
                // leaving 7.25.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "large";
                grid.EndEdit();
                grid.CancelEdit();
                Assert.Equal(7.25, rooms[1].Area);

                Room[] requested = null;
                view.DeleteItemsRequested += (sender, e) => requested = e.Objects.Cast<Room>().ToArray();
                view.SetSelectedItems(new[] { rooms[0] }.ToList().AsReadOnly());
                // Reads the private toolbar manager field of the base control and makes the Delete
                // tool visible so its strip item can be clicked.
                var manager = (UltraToolbarsManager)typeof(GridListControlBase).GetField("ultraToolbarsManager", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
                manager.Toolbars[GridListControlBase.StandardToolbarKey].Tools[StandardButton.Delete.ToString()].SharedProps.Visible = true;
                FindItem(form, StandardButton.Delete.ToString()).PerformClick();
                Assert.Equal(new[] { rooms[0] }, requested);
                // The request carries the selected Kitchen, and the list itself keeps both rooms.
                Assert.Equal(2, rooms.Count);
            }
        }

        /// <summary>
        /// Finds a tool strip item by name in any tool strip under root, depth-first; returns null
        /// when none matches.
        /// </summary>
        private static ToolStripItem FindItem(Control root, string name)
            => root.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>()).FirstOrDefault(x => x.Name == name)
               ?? root.Controls.Cast<Control>().Select(x => FindItem(x, name)).FirstOrDefault(x => x != null);
    }
}
