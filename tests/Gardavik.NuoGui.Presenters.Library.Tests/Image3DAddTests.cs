/*
 * Checks that an image loaded from a file is added to the project geometry at its printed size
 * multiplied by the view's scale. The test writes a PNG with a known pixel size and resolution to
 * the temp folder. It then drives Image3DAddViewPresenter through its required order: Load,
 * InitView, a scale change on the view, and Save. Finally it reads the single image from the
 * current version's geometry.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Gardavik.NuoGui.Presenters.Library.Image3DList;
using Xunit;

namespace Gardavik.NuoGui.Presenters.Library.Tests
{
    public class Image3DAddTests
    {
        /// <summary>
        /// Keeps the view's size and scale in plain properties; Scale stores the new value before
        /// raising ScaleChanged, so any handler reads the new ImageScale.
        /// </summary>
        private class AddView : IImage3DAddView
        {
            public event EventHandler Disposed;
            public event EventHandler ScaleChanged;
            public ulong ImageHeight { get; set; }
            public ulong ImageWidth { get; set; }
            public double ImageScale { get; set; }

            public void Scale(double scale)
            {
                ImageScale = scale;
                ScaleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Fact]
        public void An_image_is_added_to_the_geometry_at_its_printed_size_times_the_scale()
        {
            var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (var bitmap = new Bitmap(960, 480))
            {
                // Fixes the resolution so the printed size is known: 960 pixels at 96 dpi is 10
                // inches, which is 254 mm, and 480 pixels is 5 inches.
                bitmap.SetResolution(96, 96);
                bitmap.Save(file, ImageFormat.Png);
            }

            using (var setup = new ProgramSetup())
            {
                var view = new AddView();
                var presenter = new Image3DAddViewPresenter(view, setup.Version);
                // Load has to succeed before InitView, which fills the view's width from the
                // loaded file: 10 inches gives 254.
                Assert.True(presenter.Load(file));
                presenter.InitView();
                Assert.Equal(254ul, view.ImageWidth);

                view.Scale(100);
                // Save adds the image to the geometry. At scale 100 the 0.254 and 0.127 printed
                // sizes become the expected 25.4 and 12.7.
                presenter.Save();

                var image = setup.Version.Geometry.Image3DList.Single();
                Assert.Equal(25.4, image.Size.Width.Value, 9);
                Assert.Equal(12.7, image.Size.Height.Value, 9);
                // The pixel width stays 960, so the image is stored as loaded and not resampled to
                // the scaled size.
                Assert.Equal(960, image.Image.Width);
            }
        }
    }
}
