/*
 * Loads an image file into a new Bitmap, so both the stream and the file are released on return. A
 * missing, unreadable or invalid file yields null.
 */
using System;
using System.Drawing;
using System.IO;

namespace Gardavik.NuoGui.Views.Library
{
    public static class ImageHelper
    {
        public static Image FromFile(string file)
        {
            try
            {
                using (var stream = File.OpenRead(file))
                using (var image = Image.FromStream(stream))
                {
                    // The copy is needed because an image read from a stream requires that stream
                    // to stay open for the image's lifetime.
                    return new Bitmap(image);
                }
            }
            catch (Exception exception) when (exception is ArgumentException || exception is IOException || exception is UnauthorizedAccessException || exception is OutOfMemoryException)
            {
                return null;
            }
        }
    }
}
