// Stand-in for the GDI renderer of the WW.Cad library, which can't be had: draws a model's entities as wireframe lines through the 2D transform.
using System.Collections.Generic;
using System.Drawing;
using WW.Cad.Model;
using WW.Math;

namespace WW.Cad.Drawing.GDI
{
    public class GDIGraphics3D
    {
        private readonly GraphicsConfig _config;
        private DxfModel _model;

        public GDIGraphics3D(GraphicsConfig config)
        {
            _config = config;
        }

        public Matrix4D To2DTransform { get; set; } = Matrix4D.Identity;

        public float TextPenWidth { get; set; } = 1;

        public void CreateDrawables(DxfModel model)
        {
            _model = model;
        }

        public void BoundingBox(Bounds3D bounds, Matrix4D transform)
        {
            bounds.Reset();
            foreach (IList<Point3D> polyline in Wireframe.Of(_model))
            {
                foreach (Point3D point in polyline)
                {
                    bounds.Update(transform.Transform(point));
                }
            }
        }

        public void Draw(Graphics graphics, Rectangle clip)
        {
            graphics.Clear(_config.BackColor);
            // Every line is drawn in this one colour, chosen only to contrast with the background,
            // while WW.Cad draws each entity in its own colour; text is never drawn here.
            Color color = _config.BackColor.GetBrightness() < 0.5f ? Color.White : Color.Black;
            using (var pen = new Pen(color))
            {
                foreach (IList<Point3D> polyline in Wireframe.Of(_model))
                {
                    for (int i = 1; i < polyline.Count; i++)
                    {
                        Point2D a = To2DTransform.TransformTo2D(polyline[i - 1]);
                        Point2D b = To2DTransform.TransformTo2D(polyline[i]);
                        graphics.DrawLine(pen, (float)a.X, (float)a.Y, (float)b.X, (float)b.Y);
                    }
                }
            }
        }
    }
}
