/*
 * Paints the room diagram at twice its grid size and checks where the radiator's hit region lands.
 * It then sends a mouse press inside that region and checks that the radiator's name is reported.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.RoomDiagram;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>Runs under xvfb-run: the diagram is painted at twice its grid size and clicked as a user does.</summary>
    public class RoomDiagramUserControlTests
    {
        [Fact]
        public void DiagramScalesItsPartsWithItsSizeAndReportsTheClickedPart()
        {
            // Per the class summary, a 1026 by 574 client area is twice the grid size, so every
            // part is drawn at double scale.
            using (var form = new Form { ClientSize = new Size(1026, 574) })
            using (var diagram = new RoomDiagramUserControl { Dock = DockStyle.Fill })
            {
                form.Controls.Add(diagram);
                diagram.StatusRadiator.Enabled = true;
                form.Show();
                diagram.Refresh();
                // Refresh paints at once, and painting fills the radiator's regions. The first one
                // spans x 124 to 144 and y 346 to 434.
                Assert.Equal(new RectangleF(124, 346, 20, 88), diagram.StatusRadiator.LstRegions[0]);

                string clicked = null;
                diagram.ComponentMouseDown += (sender, e) => clicked = e.Name;
                // OnMouseDown is protected, so it is invoked through reflection. Point (130, 400)
                // lies inside the radiator region above.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(diagram, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 130, 400, 0) });
                Assert.Equal("Radiator", clicked);
            }
        }
    }
}
