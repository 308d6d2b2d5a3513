/*
 * Binds a GridListUserControl to two layers, makes the second one active and clicks the toolbar's
 * Delete item; the DeleteRowRequested event must carry exactly that object. Only the request is
 * checked, so the test does not look at whether the list itself changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Gardavik.WinForms.Control.Tests
{
    /// <summary>Runs under xvfb-run: the list is shown in a form.</summary>
    public class GridListUserControlTests
    {
        [Fact]
        public void DeleteButtonAsksToDeleteTheActiveRowsObject()
        {
            var outer = new Layer { Material = "Brick" };
            var inner = new Layer { Material = "Gypsum" };
            using (var form = new Form())
            {
                var list = new GridListUserControl { Dock = DockStyle.Fill };
                form.Controls.Add(list);
                list.DataSource = new List<Layer> { outer, inner };
                form.Show();
                var requested = new List<object>();
                list.DeleteRowRequested += (sender, e) => requested.AddRange(e.Objects);

                list.ActiveObject = inner;
                // The toolbar sits one level below the list, inside one of its child controls, and
                // Single fails if none is found or more than one is.
                ToolStrip toolbar = list.Controls.Cast<System.Windows.Forms.Control>().SelectMany(x => x.Controls.OfType<ToolStrip>()).Single();
                toolbar.Items["Delete"].PerformClick();

                Assert.Equal(new object[] { inner }, requested);
            }
        }
    }
}
