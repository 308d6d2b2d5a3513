using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Gardavik.Elements.Views.Forms
{
    public static class FileDialogExtensions
    {
        /// <summary>
        /// Adds a filter to an instance of the <seealso cref="FileDialog"/>.
        /// </summary>
        /// <param name="dialog">Instance of the <seealso cref="FileDialog"/> to add the support for the new filter to.</param>
        /// <param name="fileTypeDescription">A text describing the type of file.</param>
        /// <param name="fileExtensions">The filter pattern, for example "jpg", "jpeg". The filter pattern will be converted into a file-pattern and will be added to the filter pattern: (*.jpg, *.jpeg).</param>
        public static void AppendFilter(this FileDialog dialog, [Localizable(true)] string fileTypeDescription, [Localizable(false)] params string[] fileExtensions)
        {
            if (dialog == null)
            {
                throw new ArgumentNullException("dialog");
            }

            // An empty description is also rejected.
            if (string.IsNullOrEmpty(fileTypeDescription))
            {
                throw new ArgumentNullException("fileTypeDescription");
            }

            var filterBuilder = new StringBuilder();
            // Appends to existing filters, so calling it twice adds two entries.
            if (!string.IsNullOrEmpty(dialog.Filter))
            {
                filterBuilder.Append(dialog.Filter);
                filterBuilder.Append('|');
            }

            // The shown list uses the culture's separator, but the pattern part needs ';' for the
            // dialog to match, e.g. "Images (*.jpg, *.png)|*.jpg;*.png".
            string filePatternListDescription = BuildFilePatternList(fileExtensions, CultureInfo.CurrentCulture.TextInfo.ListSeparator);
            filterBuilder.AppendFormat(CultureInfo.CurrentCulture, "{0} ({1})", fileTypeDescription, filePatternListDescription);

            string filePatternList = BuildFilePatternList(fileExtensions, ";");
            filterBuilder.Append('|').Append(filePatternList);

            dialog.Filter = filterBuilder.ToString();
        }

        private static string BuildFilePatternList(IEnumerable<string> fileExtensions, string listSeparator)
        {
            var patternBuilder = new StringBuilder();
            bool hasPattern = false;
            foreach (string fileExtension in fileExtensions)
            {
                if (hasPattern)
                {
                    patternBuilder.Append(listSeparator);
                }

                patternBuilder.Append('*');
                // Extensions with or without a leading dot both give "*.jpg".
                if (fileExtension.IndexOf('.') != 0)
                {
                    patternBuilder.Append('.');
                }

                patternBuilder.Append(fileExtension);

                hasPattern = true;
            }

            return patternBuilder.ToString();
        }
    }
}
