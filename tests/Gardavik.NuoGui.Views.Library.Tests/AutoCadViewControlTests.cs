/*
 * Puts the CAD preview in a 400 by 300 form with a two-line drawing and checks how screen pixels
 * map onto drawing coordinates. The test then clicks at the pixel that maps to a point on the
 * upper line and checks that this line is reported as the selected entity.
 */
using System.Windows.Forms;
using DxfViewExample;
using WW.Cad.Model;
using WW.Cad.Model.Entities;
using WW.Math;
using Xunit;

namespace Gardavik.NuoGui.Views.Library.Tests
{
    /// <summary>Runs under xvfb-run: the CAD preview is shown in a form and clicked as a user does.</summary>
    public class AutoCadViewControlTests
    {
        /// <summary>
        /// Exposes the protected mouse handlers so the test can send a left-button press and
        /// release at one point, as a click does.
        /// </summary>
        private sealed class ClickableView : AutoCadViewControl
        {
            public void Click(System.Drawing.Point point)
            {
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
            }
        }

        [Fact]
        public void PreviewMapsTheScreenOntoTheDrawingAndReportsTheClickedEntity()
        {
            var model = new DxfModel();
            var wall = new DxfLine(new Point2D(0, 0), new Point2D(10, 0));
            var door = new DxfLine(new Point2D(0, 8), new Point2D(10, 8));
            model.Entities.Add(wall);
            model.Entities.Add(door);
            using (var form = new Form { ClientSize = new System.Drawing.Size(400, 300) })
            using (var view = new ClickableView { Dock = DockStyle.Fill })
            {
                form.Controls.Add(view);
                form.Show();
                view.Model = model;
                Application.DoEvents();

                // The model-space step per pixel is measured from three screen points. A positive
                // X step with a negative Y step means screen y grows downwards while drawing y
                // grows upwards.
                Point2D origin = view.GetModelSpaceCoordinates(new Point2D(0, 0));
                Vector2D perPixelX = view.GetModelSpaceCoordinates(new Point2D(1, 0)) - origin;
                Vector2D perPixelY = view.GetModelSpaceCoordinates(new Point2D(0, 1)) - origin;
                Assert.True(perPixelX.X > 0 && perPixelY.Y < 0);
                // The drawing's middle in the view's middle.
                Point2D middle = view.GetModelSpaceCoordinates(new Point2D(view.ClientSize.Width / 2, view.ClientSize.Height / 2));
                // The lines span x 0 to 10 and y 0 to 8, so their middle is (5, 4). Rounding to
                // one decimal allows for sub-pixel offsets.
                Assert.Equal(new[] { 5.0, 4.0 }, new[] { System.Math.Round(middle.X, 1), System.Math.Round(middle.Y, 1) });

                DxfEntity selected = null;
                view.EntitySelected += (sender, e) => selected = e.Entity;
                // Inverts the linear mapping: pixel = (model − origin) / step per pixel. For
                // example, with origin.X = −2 and a step of 0.05, x = 5 gives pixel 140.
                var onDoor = new System.Drawing.Point((int)System.Math.Round((5 - origin.X) / perPixelX.X), (int)System.Math.Round((8 - origin.Y) / perPixelY.Y));
                view.Click(onDoor);
                Assert.Same(door, selected);
            }
        }
    }
}
