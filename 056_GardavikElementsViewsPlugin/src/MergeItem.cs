/*
 * Bundles an object to merge with dictionaries, keyed by field name, for formats, null display
 * texts and image widths. It stores the references exactly as given, without copying or checking
 * them. FormattedTablePartCreator passes null formats and no image widths.
 */
using System.Collections.Generic;

namespace Gardavik.Elements.Views.Plugin
{
    internal class MergeItem
    {
        public MergeItem(object item, IDictionary<string, string> formats, IDictionary<string, string> nullDisplayTexts, IDictionary<string, double> imageWidths = null)
        {
            Item = item;
            Formats = formats;
            NullDisplayTexts = nullDisplayTexts;
            ImageWidths = imageWidths;
        }

        public object Item { get; }

        public IDictionary<string, string> Formats { get; }

        public IDictionary<string, double> ImageWidths { get; }

        public IDictionary<string, string> NullDisplayTexts { get; }
    }
}
