/*
 * Resizes GDI+ images and converts them for WPF. Resize does the shared work: it draws a chosen
 * source rectangle into a new bitmap of the requested size with high-quality bicubic settings.
 * ResizeProportional and ResizeCropExcess only compute that rectangle and size. ToResizedBitmap
 * draws at default quality through CreateResizedBitmap, and ToBitmapImage re-encodes an image as
 * PNG for WPF. Methods returning a new Image or Bitmap hand its ownership to the caller.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using Gardavik.Elements.Views.Properties;

namespace Gardavik.Elements.Views
{
    public static class ImageExtensions
    {
        public static Bitmap ToResizedBitmap(this Image image, int maxDimension)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            // A value of 1 is rejected as well, so the smallest accepted size is 2.
            if (maxDimension <= 1)
            {
                throw new ArgumentOutOfRangeException("maxDimension", maxDimension, Resources.ArgumentOutOfRangeException_PositiveNumberExpected);
            }

            // Landscape images fix the width; portrait and square images fix the height. For
            // 800×600 and a maximum of 200, the width becomes 200 and the height 150.
            if (image.Size.Height < image.Size.Width)
            {
                return CreateResizedBitmap(image, maxDimension, null);
            }

            return CreateResizedBitmap(image, null, maxDimension);
        }

        public static BitmapImage ToBitmapImage(this Image image)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            var result = new BitmapImage();
            result.BeginInit();
            // OnLoad makes EndInit read the whole stream into memory, which lets the stream be
            // disposed right after EndInit. The option must be set between BeginInit and EndInit.
            result.CacheOption = BitmapCacheOption.OnLoad;

            using (var memory = new MemoryStream())
            {
                image.Save(memory, ImageFormat.Png);
                // Save leaves the position at the end, so the stream is rewound before WPF reads
                // it.
                memory.Seek(0, SeekOrigin.Begin);

                result.StreamSource = memory;
                result.EndInit();
            }

            return result;
        }

        public static Image ResizeProportional(this Image image, int width, int height)
        {
            return ResizeProportional(image, width, height, false);
        }

        public static Image ResizeProportional(this Image image, int width, int height, bool enlarge)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            // The larger ratio decides, so the result fits inside the box. 800×600 into 400×400
            // gives ratios 2 and 1.5; 2 is used, producing 400×300.
            double ratio = Math.Max((double)image.Width / width, (double)image.Height / height);

            // Images already smaller than the box are returned as a clone at their own size unless
            // enlarging is requested. 200×100 into 400×400 with enlarge gives ratio 0.5 and a
            // 400×200 result.
            if (ratio < 1 && !enlarge)
            {
                return (Image)image.Clone();
            }

            return Resize(image, 0, 0, image.Width, image.Height,
                (int)Math.Round(image.Width / ratio), (int)Math.Round(image.Height / ratio));
        }

        public static Image ResizeCropExcess(this Image image, int destinationWidth, int destinationHeight)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            double ratioSource = (double)image.Width / image.Height;
            double ratioDestination = (double)destinationWidth / destinationHeight;
            int sourceX, sourceY, sourceWidth, sourceHeight;

            // Takes a centred source strip with the destination's aspect and trims the excess on
            // the other axis. For 800×600 into 100×100 the source is wider, so a strip 600 pixels
            // wide starting at x 100 is used. Integer division rounds the strip size down.
            if (ratioSource < ratioDestination)
            {
                sourceHeight = destinationHeight * image.Width / destinationWidth;
                sourceY = (image.Height - sourceHeight) / 2;

                sourceWidth = image.Width;
                sourceX = 0;
            }
            else
            {
                sourceWidth = destinationWidth * image.Height / destinationHeight;
                sourceX = (image.Width - sourceWidth) / 2;

                sourceHeight = image.Height;
                sourceY = 0;
            }

            return Resize(image, sourceX, sourceY, sourceWidth, sourceHeight, destinationWidth, destinationHeight);
        }

        public static Image Resize(this Image image, int sourceX, int sourceY, int sourceWidth, int sourceHeight, int destinationWidth, int destinationHeight)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            var bitmap = new Bitmap(destinationWidth, destinationHeight);
            try
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    // SourceCopy overwrites destination pixels instead of blending them with the
                    // empty bitmap.
                    graphics.CompositingMode = CompositingMode.SourceCopy;
                    graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

                    using (var attributes = new ImageAttributes())
                    {
                        // Mirroring pixels beyond the source edges keeps the bicubic filter from
                        // blending transparent pixels into the border.
                        attributes.SetWrapMode(WrapMode.TileFlipXY);

                        var destinationRectangle = new Rectangle(0, 0, destinationWidth, destinationHeight);

                        graphics.DrawImage(
                            image,
                            destinationRectangle,
                            sourceX,
                            sourceY,
                            sourceWidth,
                            sourceHeight,
                            GraphicsUnit.Pixel,
                            attributes);
                    }
                }
            }
            catch (Exception)
            {
                // The half-built bitmap is disposed before rethrowing, so the caller receives
                // either a complete bitmap or an exception.
                bitmap.Dispose();
                throw;
            }

            return bitmap;
        }

        private static Bitmap CreateResizedBitmap(Image img, int? newWidth, int? newHeight)
        {
            // Thrown only when both sizes are null, which ToResizedBitmap never passes.
            if (newWidth == null && newHeight == null)
            {
                throw new InvalidOperationException();
            }

            // The missing side is scaled from the given one. Convert.ToInt32 rounds to the nearest
            // integer, sending halves to the even neighbour.
            int calculatedWidth = newWidth ?? Convert.ToInt32((double)(img.Width * newHeight.Value) / img.Height);
            int calculatedHeight = newHeight ?? Convert.ToInt32((double)(img.Height * newWidth.Value) / img.Width);

            var b = new Bitmap(calculatedWidth, calculatedHeight);
            try
            {
                using (var graphics = Graphics.FromImage(b))
                {
                    graphics.DrawImage(img, 0, 0, calculatedWidth, calculatedHeight);
                }
            }
            catch (Exception)
            {
                b.Dispose();
                throw;
            }
            return b;
        }
    }
}
