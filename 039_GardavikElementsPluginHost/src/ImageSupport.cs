/*
 * Converts sizes between points and pixels, derives one side of a box from the other side and an
 * aspect ratio, and produces resized copies of images. Each of the three public resize methods
 * validates the target size and locks the source image while reading it. If shrinkOnly is set and
 * the image already fits, it returns a clone. Otherwise it computes the new size with integer
 * arithmetic and hands it to ResizeImage for high-quality redrawing. Every returned Bitmap is a
 * new object that the caller must dispose.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    public class ImageSupport
    {
        private const int PointsPerInch = 72;

        public virtual int ConvertPointToPixel(double sizeInPoint, int dpi)
        {
            // Example: 12 points at 96 dpi gives 12 / 72 * 96 = 16 pixels; the int cast truncates
            // any fraction toward zero.
            return (int)((sizeInPoint / PointsPerInch) * dpi);
        }

        public virtual double ConvertPixelToPoint(int sizeInPixel, int dpi)
        {
            // Inverse of the method above: 16 pixels at 96 dpi gives 12 points. Because this is
            // floating-point division, a dpi of 0 gives infinity or NaN instead of throwing.
            return ((double)sizeInPixel / dpi) * PointsPerInch;
        }

        /// <summary>
        /// aspectRatio is width divided by height, matching GetWidth: width 400 with ratio 4/3
        /// gives height 300.
        /// </summary>
        public virtual double GetHeight(double width, double aspectRatio)
        {
            return width / aspectRatio;
        }

        public virtual double GetWidth(double height, double aspectRatio)
        {
            return height * aspectRatio;
        }

        public virtual Bitmap ResizeImageToWidth(Image image, int width, bool shrinkOnly)
        {
            if (image is null)
            {
                throw new ArgumentNullException("image");
            }
            if (width == 0)
            {
                throw new ArgumentException(Resources.ImageSupport_NotSupportedAsImageDimension, "width");
            }
            // Locking the image serializes this work with any other code that locks the same
            // instance.
            lock (image)
            {
                // With shrinkOnly, an image no wider than the target comes back as a clone at its
                // own size and is never enlarged.
                if (shrinkOnly && image.Width <= width)
                {
                    return (Bitmap)image.Clone();
                }
                // Keeps the aspect ratio using integer division: 800x600 resized to width 400
                // gives height 600 * 400 / 800 = 300.
                var height = (image.Height * width) / image.Width;
                return ResizeImage(image, width, height);
            }
        }

        public virtual Bitmap ResizeImageToHeight(Image image, int height, bool shrinkOnly)
        {
            if (image is null)
            {
                throw new ArgumentNullException("image");
            }
            if (height == 0)
            {
                throw new ArgumentException(Resources.ImageSupport_NotSupportedAsImageDimension, "height");
            }
            lock (image)
            {
                if (shrinkOnly && image.Height <= height)
                {
                    return (Bitmap)image.Clone();
                }
                // Same rule with the sides swapped: 800x600 resized to height 300 gives width 800
                // * 300 / 600 = 400.
                var width = (image.Width * height) / image.Height;
                return ResizeImage(image, width, height);
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of the bitmap is expected to be taken over by the caller of the ResizeImage method")]
        public virtual Bitmap ResizeImageWithinBox(Image image, int width, int height, bool shrinkOnly)
        {
            if (image is null)
            {
                throw new ArgumentNullException("image");
            }
            if (width == 0)
            {
                throw new ArgumentException(Resources.ImageSupport_NotSupportedAsImageDimension, "width");
            }
            if (height == 0)
            {
                throw new ArgumentException(Resources.ImageSupport_NotSupportedAsImageDimension, "height");
            }
            lock (image)
            {
                // Cloned unchanged only when both sides already fit inside the box.
                if (shrinkOnly && image.Width <= width && image.Height <= height)
                {
                    return (Bitmap)image.Clone();
                }
                var resultWidth = image.Width;
                var resultHeight = image.Height;
                // Scales to the box width first, then scales down to the box height if the result
                // is still too tall. Example: 800x600 into a 400x200 box gives 400x300 first;
                // since 300 is greater than 200, the width becomes 400 * 200 / 300 = 266 and the
                // height 200.
                if (resultWidth != width)
                {
                    resultHeight = (resultHeight * width) / resultWidth;
                    resultWidth = width;
                }
                if (resultHeight > height)
                {
                    resultWidth = (resultWidth * height) / resultHeight;
                    resultHeight = height;
                }
                return ResizeImage(image, resultWidth, resultHeight);
            }
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "Ownership of the bitmap is expected to be taken over by the caller of the ResizeImage method")]
        private static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destinationRectangle = new Rectangle(0, 0, width, height);
            var resultBitmap = new Bitmap(width, height);
            // Copies the source resolution, so the new bitmap keeps the same dpi metadata.
            resultBitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            using (var graphics = Graphics.FromImage(resultBitmap))
            {
                // SourceCopy overwrites destination pixels instead of blending with them.
                graphics.CompositingMode = CompositingMode.SourceCopy;
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                using (var renderAttributes = new ImageAttributes())
                {
                    // TileFlipXY mirrors the image past its edges, so bicubic sampling near the
                    // border does not blend in a fringe from outside the image.
                    renderAttributes.SetWrapMode(WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destinationRectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, renderAttributes);
                }
            }
            return resultBitmap;
        }
    }
}
