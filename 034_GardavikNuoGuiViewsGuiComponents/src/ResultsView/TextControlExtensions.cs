/*
 * Walks every image in a TextControl document (the main body, each section's headers and footers,
 * and the control's own headers and footers) and switches each one to be saved as data inside the
 * document when its source file exists on disk. Each level makes a fresh list of the images it
 * could not switch, points its out parameter at that list, and adds child failures to it. The
 * public entry returns true only when no image anywhere stays unembedded, and one failure never
 * stops the walk.
 */
using System.Linq;
using TXTextControl;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    public static class TextControlExtensions
    {
        public static bool TryEmbedImages(this TextControl textControl, out System.Collections.Generic.IList<Image> notEmbeddedImages)
        {
            var totalNotEmbeddedImages = new System.Collections.Generic.List<Image>();
            // The out parameter is the same list object, so the AddRange calls below show through
            // it and the final Any check sees the merged failures.
            notEmbeddedImages = totalNotEmbeddedImages;

            if (!textControl.TryEmbedImagesInBody(out var newNotEmbeddedImages))
            {
                totalNotEmbeddedImages.AddRange(newNotEmbeddedImages);
            }

            // Sections are walked for their own headers and footers; the control-level collection
            // is read separately afterwards.
            if (!textControl.TryEmbedImagesInSections(out newNotEmbeddedImages))
            {
                totalNotEmbeddedImages.AddRange(newNotEmbeddedImages);
            }

            if (!textControl.TryEmbedImagesInHeadersAndFooters(out newNotEmbeddedImages))
            {
                totalNotEmbeddedImages.AddRange(newNotEmbeddedImages);
            }

            return !notEmbeddedImages.Any();
        }

        #region private methods

        static bool TryEmbedImagesInBody(this TextControl textControl, out System.Collections.Generic.IList<Image> notEmbeddedImages)
        {
            return TryEmbedImages(textControl.Images, out notEmbeddedImages);
        }

        static bool TryEmbedImagesInSections(this TextControl textControl, out System.Collections.Generic.IList<Image> notEmbeddedImages)
        {
            return TryEmbedImagesInSections(textControl.Sections, out notEmbeddedImages);
        }

        static bool TryEmbedImagesInHeadersAndFooters(this TextControl textControl, out System.Collections.Generic.IList<Image> notEmbeddedImages)
        {
            return TryEmbedImagesInHeadersAndFooters(textControl.HeadersAndFooters, out notEmbeddedImages);
        }

        static bool TryEmbedImagesInSections(SectionCollection sections, out System.Collections.Generic.IList<Image> notEmbeddedImages)
        {
            var totalNotEmbeddedImages = new System.Collections.Generic.List<Image>();
            notEmbeddedImages = totalNotEmbeddedImages;

            if (sections != null)
            {
                foreach (Section section in sections)
                {
                    if (!TryEmbedImagesInHeadersAndFooters(section.HeadersAndFooters, out var newNotEmbeddedImages))
                    {
                        totalNotEmbeddedImages.AddRange(newNotEmbeddedImages);
                    }
                }
            }

            return !notEmbeddedImages.Any();
        }

        /// <summary>
        /// Takes a plain IEnumerable so that both a section's and the control's header/footer
        /// collections fit; the foreach casts each element to HeaderFooter.
        /// </summary>
        static bool TryEmbedImagesInHeadersAndFooters(System.Collections.IEnumerable headerFooterCollection,
                                                      out System.Collections.Generic.IList<Image> notEmbeddedImages)
        {
            var totalNotEmbeddedImages = new System.Collections.Generic.List<Image>();
            notEmbeddedImages = totalNotEmbeddedImages;

            // A null collection gives an empty list and a true result, which counts as success.
            if (headerFooterCollection != null)
            {
                foreach (HeaderFooter headerFooter in headerFooterCollection)
                {
                    if (!TryEmbedImages(headerFooter.Images, out var newNotEmbeddedImages))
                    {
                        totalNotEmbeddedImages.AddRange(newNotEmbeddedImages);
                    }
                }
            }

            return !notEmbeddedImages.Any();
        }

        static bool TryEmbedImages(System.Collections.IEnumerable images, out System.Collections.Generic.IList<Image> notEmbeddedImages)
        {
            notEmbeddedImages = new System.Collections.Generic.List<Image>();

            // Images are collected one by one, so a single failure does not stop the others from
            // being switched.
            if (images != null)
            {
                foreach (Image image in images)
                {
                    if (!TryEmbedImage(image))
                    {
                        notEmbeddedImages.Add(image);
                    }
                }
            }

            return !notEmbeddedImages.Any();
        }

        static bool TryEmbedImage(Image image)
        {
            // Images already saved as data are left as they are; any other image changes mode only
            // when File.Exists finds its FileName, which is false for a null or missing path.
            if (image.SaveMode != ImageSaveMode.SaveAsData && System.IO.File.Exists(image.FileName))
            {
                image.SaveMode = ImageSaveMode.SaveAsData;
            }

            // True both for images that were already data and for those just switched; an image
            // linked to a deleted file keeps its old mode and is reported.
            return image.SaveMode == ImageSaveMode.SaveAsData;
        }

        #endregion
    }
}
