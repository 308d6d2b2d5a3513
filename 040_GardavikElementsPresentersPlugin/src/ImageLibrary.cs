/*
 * Maps free-text names to images by keyword. On first use of Instance, metadata from the English
 * and Dutch resource sets is merged per resource key into upper-cased keyword lists. Each list is
 * then compiled into one whole-word alternation pattern. GetImage normalises a name the same way
 * and returns the image resource stored under the first key whose pattern matches, converting
 * icons to 256 by 256 bitmaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ImageLibrary
    {
        #region Singleton
        private static ImageLibrary _instance;

        private ImageLibrary()
        {
            // private constructor
            FillImageMetadataFromResources();
        }

        public static ImageLibrary Instance
        {
            // Created on first access; the constructor does all the resource loading, so the first
            // call pays that cost.
            get { return _instance ?? (_instance = new ImageLibrary()); }
        }
        #endregion

        /// <summary>
        /// Resource key to its trimmed, upper-cased keywords, merged across both cultures.
        /// </summary>
        private readonly Dictionary<string, List<string>> _imageMetadata = new Dictionary<string, List<string>>();
        /// <summary>
        /// Resource key to the pattern built from that key's keywords.
        /// </summary>
        private readonly Dictionary<string, string> _imageMetadataRegex = new Dictionary<string, string>();

        public Dictionary<string, List<string>> ImageMetadata
        {
            get { return _imageMetadata; }
        }

        private void FillImageMetadataFromResources()
        {
            // English and Dutch
            var englishSet = ImageLibraryMetadataResource.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.GetCultureInfo("en"), true, true);
            var dutchSet = ImageLibraryMetadataResource.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.GetCultureInfo("nl"), true, true);

            FillImageMetadataFromResource(englishSet);
            FillImageMetadataFromResource(dutchSet);

            // Patterns are built only after both cultures are merged; building earlier would miss
            // the second set's terms, and building twice would throw on duplicate keys.
            FillMetaDataRegex();
        }

        private void FillImageMetadataFromResource(System.Resources.ResourceSet resourceSet)
        {
            foreach (System.Collections.DictionaryEntry keyValue in resourceSet)
            {
                var key = (string)keyValue.Key;

                // Each value is a comma-separated keyword list, for example "heat, Warmth" becomes
                // ["HEAT", "WARMTH"].
                var imageMetadataList = ((string)keyValue.Value).Split(new char[] { ',' }).ToList();
                for (var i = 0; i < imageMetadataList.Count; i++)
                {
                    imageMetadataList[i] = imageMetadataList[i].ToUpperInvariant().Trim();
                }

                // A key already seen in an earlier set gets only its new terms appended. A new key
                // keeps its list as is, repeats included.
                if (_imageMetadata.ContainsKey(key))
                {
                    var metaDataList = _imageMetadata[key];
                    foreach (var imageMetadataTerm in imageMetadataList)
                    {
                        if (!metaDataList.Contains(imageMetadataTerm))
                        {
                            metaDataList.Add(imageMetadataTerm);
                        }
                    }
                }
                else
                {
                    _imageMetadata.Add(key, imageMetadataList);
                }
            }
        }

        private void FillMetaDataRegex()
        {
            foreach (var pair in _imageMetadata)
            {
                // Example: ["HEAT", "WARMTH"] yields \b(HEAT|WARMTH)\b, so "room heat load"
                // matches but "preheated" does not.
                var sb = new StringBuilder(@"\b(");
                for (var i = 0; i < pair.Value.Count; i++)
                {
                    sb.Append(pair.Value[i]);
                    if (i < pair.Value.Count - 1)
                    {
                        sb.Append("|");
                    }
                }
                sb.Append(@")\b");
                _imageMetadataRegex.Add(pair.Key, sb.ToString());
            }
        }

        public Image GetImage(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return null;
            }

            // The keywords were upper-cased too, so matching ignores case.
            name = name.ToUpperInvariant().Trim();            

            foreach (var pair in _imageMetadataRegex)
            {
                var isMatch = Regex.Match(name, pair.Value).Success;
                if (isMatch)
                {
                    // The metadata key doubles as the name of the image resource.
                    object resourceObject = ImageLibraryResource.ResourceManager.GetObject(pair.Key);

                    var image = resourceObject as Image;
                    if (image != null)
                    {
                        return image;
                    }

                    // A resource that is neither an Image nor an Icon falls through to the next
                    // pattern.
                    var icon = resourceObject as Icon;
                    Icon resized = null;
                    if (icon != null)
                    {
                        try
                        {
                            // The icon is re-read at 256 by 256 and returned as a bitmap; both
                            // icon objects are disposed in finally after ToBitmap has produced it.
                            resized = new Icon(icon, new Size(256, 256));
                            return resized.ToBitmap();
                        }
                        finally
                        {
                            icon.Dispose();
                            resized?.Dispose();
                        }
                    }
                }
            }

            return null;
        }
    }
}
