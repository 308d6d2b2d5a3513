/*
 * Loads an image file, shows its physical size in millimetres in the view, and on Save adds a copy
 * of it as an Image3D to the current project version's geometry inside one undo step. Load reads
 * the bitmap with its pixel size and dpi, InitView subscribes to the view's scale change and
 * pushes the sizes, and each scale change recomputes them with the new factor. Dispose
 * unsubscribes and releases the loaded bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.Presenters.Library.Image3DList
{
    public class Image3DAddViewPresenter : Presenter<IImage3DAddView>
    {
        private readonly ProjectVersion _currentProjectVersion;

        private static readonly List<string> ImageExtensions =
            new List<string>() {".bmp", ".jpg", ".jpeg", ".gif", ".png"};

        private bool _disposed;
        private bool _isViewInitialized;
        private int _imageHeight;
        private float _imageVerticalDpi;
        private int _imageWidth;
        private float _imageHorizontalDpi;
        private Image _image;
        private double _scale = 1;

        public Image3DAddViewPresenter(IImage3DAddView view, ProjectVersion currentProjectVersion) : base(view)
        {
            _currentProjectVersion = currentProjectVersion;
        }

        /// <summary>
        /// Matching ignores case, so ".PNG" is accepted; the argument must include the leading dot,
        /// as Path.GetExtension returns it.
        /// </summary>
        public static bool IsKnownExtension(string extension) => ImageExtensions.Contains(extension.ToLower());

        /// <summary>
        /// Call after a successful Load: with no image the pixel counts and dpi are zero, 0 / 0
        /// gives NaN in ImageResolutionToMm, and Convert.ToUInt64 throws on it.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
                throw new InvalidOperationException("Object already initialized.");

            SubscribeToExternalEvent();
            UpdateView();

            _isViewInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvent();

                    if (_image != null)
                        _image.Dispose();
                }

                base.Dispose(disposing);

                _disposed = true;
            }
        }

        /// <summary>
        /// Returns false only when reading the file throws; a file with an unknown or no extension
        /// returns true with no image loaded, and Save then does nothing. Load does not push sizes
        /// to the view; they reach it through InitView or a ScaleChanged event.
        /// </summary>
        public bool Load(string fileName)
        {
            try
            {
                if (IsKnownExtension(Path.GetExtension(fileName)))
                {
                    LoadImageInformation(fileName);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private void LoadImageInformation(string fileName)
        {
            _image = Image.FromFile(fileName);
            _imageHeight = _image.Height;
            _imageVerticalDpi = _image.VerticalResolution;
            _imageWidth = _image.Width;
            _imageHorizontalDpi = _image.HorizontalResolution;
        }

        public void Save()
        {
            if (_image != null)
            {
                using (UndoRedoManager.Instance.Start(Image3DAddViewResource.UndoRedo_Onderlegger_toevoegen))
                {
                    var geometry = _currentProjectVersion.Geometry;
                    var size = new Size2D(geometry, (LengthInMeter)(Convert.ToDouble(Width) * 0.001), (LengthInMeter)(Convert.ToDouble(Height) * 0.001));
                    // The geometry gets its own clone of the bitmap because _image is disposed
                    // together with this presenter. Width and Height are whole millimetres, so the
                    // factor 0.001 turns them into metres, e.g. 102 mm becomes 0.102.
                    var image3D = new Image3D(geometry)
                    {
                        Image = (Image) _image.Clone(),
                        Size = size
                    };
                    geometry.Image3DList.Add(image3D);

                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        /// <summary>
        /// Pixels divided by dots per inch gives inches, times 25.4 gives millimetres, then the
        /// scale factor is applied and the result rounded to a whole number; 1200 pixels at 300 dpi
        /// with scale 1 is 4 inches, 101.6 mm, rounded to 102.
        /// </summary>
        private static ulong ImageResolutionToMm(int pixels, double dpi, double scale)
        {
            return Convert.ToUInt64(Math.Round((pixels / dpi) * 25.4 * scale, 0));
        }

        private ulong Height => ImageResolutionToMm(_imageHeight, _imageVerticalDpi, _scale);
        private ulong Width => ImageResolutionToMm(_imageWidth, _imageHorizontalDpi, _scale);

        private void SubscribeToExternalEvent()
        {
            View.ScaleChanged += ViewOnScaleChanged;
        }

        private void UnsubscribeFromExternalEvent()
        {
            View.ScaleChanged -= ViewOnScaleChanged;
        }

        private void ViewOnScaleChanged(object sender, EventArgs e)
        {
            _scale = View.ImageScale;

            UpdateView();
        }

        private void UpdateView()
        {
            View.ImageHeight = Height;
            View.ImageWidth = Width;
        }
    }
}
