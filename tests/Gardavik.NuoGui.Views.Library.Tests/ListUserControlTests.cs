/*
 * Binds three templates to the list control and drives it through its toolbar. The test checks the
 * sort on names, the name filter, renaming in place with a single ItemRenamed, and a Delete that
 * passes the selected item to the host while the list keeps it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.NuoGui.Views.Library.List;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    public class Template
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }

    /// <summary>Runs under xvfb-run: the template list is shown in a form and driven through its toolbar.</summary>
    public class ListUserControlTests
    {
        /// <summary>
        /// Depth-first search for the first control of type T under root.
        /// </summary>
        private static T Find<T>(Control root) where T : Control
            => root.Controls.OfType<T>().FirstOrDefault() ?? root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(x => x != null);

        /// <summary>
        /// Depth-first search for a tool strip item by name; null when none matches.
        /// </summary>
        private static ToolStripItem FindItem(Control root, string name)
            => root.Controls.OfType<ToolStrip>().SelectMany(x => x.Items.Cast<ToolStripItem>()).FirstOrDefault(x => x.Name == name)
               ?? root.Controls.Cast<Control>().Select(x => FindItem(x, name)).FirstOrDefault(x => x != null);

        [Fact]
        public void ListFiltersByNameRenamesInPlaceAndHandsDeletesToItsHost()
        {
            var templates = new BindingList<Template> { new Template { Id = 1, Name = "Kitchen tiles" }, new Template { Id = 2, Name = "Oak floor" }, new Template { Id = 3, Name = "Kitchen wall" } };
            using (var form = new Form())
            using (var view = new ListUserControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(view);
                form.Show();
                // An empty second argument binds the whole BindingSource rather than a member of
                // it.
                view.SetBinding(new BindingSource(templates, null), string.Empty);
                Application.DoEvents();
                UltraGrid grid = Find<UltraGrid>(view);
                // Sorted on their names, as the list asks.
                Assert.Equal(new[] { "Kitchen tiles", "Kitchen wall", "Oak floor" }, grid.Rows.Select(x => x.Cells["Name"].Text));

                // The filter box takes the width its tool is given (40), so that a user can type in it.
                Assert.Equal(40, FindItem(form, "Filter value").Width);
                ((TextBoxTool)view.Toolbars.Tools["Filter value"]).Text = "kitchen";
                // The filter ignores case, since "kitchen" keeps both Kitchen templates. Rows that
                // don't match are hidden, not removed.
                Assert.Equal(new[] { "Kitchen tiles", "Kitchen wall" }, grid.Rows.Where(x => !x.Hidden).Select(x => x.Cells["Name"].Text));
                ((TextBoxTool)view.Toolbars.Tools["Filter value"]).Text = string.Empty;
                // An empty filter shows all three rows again.
                Assert.Equal(3, grid.Rows.Count(x => !x.Hidden));

                int renamed = 0;
                view.ItemRenamed += (sender, e) => renamed++;
                // Setting Value selects that template, so Rename puts its name cell into edit.
                view.Value = templates[1];
                FindItem(form, "Rename").PerformClick();
                grid.EditingControl.Text = "Beech floor";
                grid.EndEdit();
                // Ending the edit writes the new name to the bound template and raises ItemRenamed
                // exactly once.
                Assert.Equal("Beech floor", templates[1].Name);
                Assert.Equal(1, renamed);

                List<object> toDelete = null;
                view.ItemsDeleteRequested += (sender, e) => toDelete = e.Objects;
                view.Value = templates[2];
                FindItem(form, "Delete").PerformClick();
                Assert.Equal(new object[] { templates[2] }, toDelete);
                // The delete request holds just the selected template. Removing it is left to the
                // host, so the list still has three.
                Assert.Equal(3, templates.Count);
            }
        }
    }
}
