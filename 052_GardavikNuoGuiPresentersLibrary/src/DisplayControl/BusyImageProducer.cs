using System;
using System.Drawing;

namespace Gardavik.NuoGui.Presenters.Library.DisplayControl
{
    /// <summary>
    /// An image producer makes an image suitable for display on the control's canvas.
    /// </summary>
    public interface IDisposableImageProducer : IDisposable
    {
        /// <summary>
        /// Create an image for display.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        Image CreateImage(int width, int height);
    }

    /// <summary>
    /// This image producer uses a list of images.
    /// </summary>
    public interface IImageListProducer
    {
        /// <summary>
        /// Return the list of images for the requested width and height.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        System.Collections.Generic.IEnumerable<Gardavik.Plugin.Framework.ImageObject> CreateImageList(int width, int height);

        /// <summary>
        /// When true the producer disposes the images itself, and the caller must not dispose them
        /// a second time.
        /// </summary>
        bool ProducerHandlesImageDispose { get; }
    }

    /// <summary>
    /// This image producer uses only one image.
    /// </summary>
    public interface IImageProducer
    {
        /// <summary>
        /// Create an image for display.
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        Image CreateImage(int width, int height);

        /// <summary>
        /// When true the producer owns the image and disposes it; otherwise the caller must dispose
        /// it after use.
        /// </summary>
        bool ProducerHandlesImageDispose { get; }
    }
}
