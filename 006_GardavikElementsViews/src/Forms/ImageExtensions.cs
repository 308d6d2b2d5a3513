namespace Gardavik.Elements.Views.Forms
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;

    using log4net;

    using Gardavik.Elements.Diagnostics;
    using Gardavik.Elements.Views.Properties;

    /// <summary>
    /// Provides methods to save an image to a file.
    /// </summary>
    public static class ImageExtensions
    {
        #region Declarations
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ImageExtensions));
        #endregion

        #region Save
        /// <summary>
        /// Saves the image to a image file on the file system.
        /// </summary>
        /// <param name="image">The image to save.</param>
        /// <param name="openAfterSave">if set to <code>true</code> then the saved file will be opened; otherwise, if <code>false</code>, the file won't be opened.<br/>
        /// If set to <code>null</code>, a message box will ask <see cref="ImageExtensionResources.OpenFileQuestion"/>.</param>
        /// <returns>The full name of the created image file or an empty string if the file save was cancelled.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="image"/> is null.</exception>
        public static string SaveToImageFile(this System.Drawing.Image image, bool? openAfterSave)
        {
            // A null file name leaves the save dialog's file name empty.
            return SaveToImageFile(image, null, openAfterSave);
        }

        /// <summary>
        /// Saves the image to a image file on the file system.
        /// </summary>
        /// <param name="image">The image to save.</param>
        /// <param name="fileName">The file name, already containing the extension i.e.: fileName.png.</param>
        /// <param name="openAfterSave">if set to <code>true</code> then the saved file will be opened; otherwise, if <code>false</code>, the file won't be opened.<br/>
        /// If set to <code>null</code>, a message box will ask <see cref="ImageExtensionResources.OpenFileQuestion"/>.</param>
        /// <returns>The full name of the created image file or an empty string if the file save was cancelled.</returns>
        /// <exception cref="ArgumentNullException">Thrown if <paramref name="image"/> is null.</exception>
        public static string SaveToImageFile(this System.Drawing.Image image, string fileName, bool? openAfterSave)
        {
            if (image == null)
            {
                throw new ArgumentNullException(nameof(image));
            }

            // The return value is empty when the dialog is cancelled; in that case nothing is
            // saved, no question is asked and an empty string is returned.
            var fileToSaveTo = AskImageFilePath(fileName);
            if (!string.IsNullOrEmpty(fileToSaveTo))
            {
                image.SaveToImageFile(fileToSaveTo);

                // The user is asked only when the caller passes null, and only after the file has
                // been written successfully. If the write throws, the exception propagates and the
                // file is not opened.
                if (!openAfterSave.HasValue)
                {
                    // MessageBoxOptions value 0 means no special options. The call has no owner
                    // window, so the box is not parented to any form.
                    openAfterSave = DialogResult.Yes == MessageBox.Show(
                        ImageExtensionResources.OpenFileQuestion,
                        ImageExtensionResources.OpenFileTitle, 
                        MessageBoxButtons.YesNo, 
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1,
                        0);
                }

                if (openAfterSave.Value)
                {
                    StartFile(fileToSaveTo);
                }
            }

            return fileToSaveTo;
        }

        private static string AskImageFilePath(string fileName)
        {
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.AppendFilter(ImageExtensionResources.PngDefinition, ".png");
                saveFileDialog.AppendFilter(ImageExtensionResources.JpgDefinition, ".jpg");
                saveFileDialog.AppendFilter(ImageExtensionResources.BmpDefinition, ".bmp");
                saveFileDialog.Title = ImageExtensionResources.SaveImageTitle;
                // The default extension is appended when the typed name has none, so "chart"
                // becomes "chart.png" and still matches one of the switch cases in
                // SaveToImageFile.
                saveFileDialog.DefaultExt = "png";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                // RestoreDirectory restores the process's current directory after the dialog
                // closes, so browsing in the dialog does not affect relative paths elsewhere.
                saveFileDialog.RestoreDirectory = true;

                if (!string.IsNullOrEmpty(fileName))
                {
                    saveFileDialog.FileName = fileName;
                }

                // This returns the full path chosen in the dialog, or an empty string when the
                // dialog is closed with any result other than OK.
                return saveFileDialog.ShowDialog() == DialogResult.OK ? saveFileDialog.FileName : string.Empty;
            }
        }

        private static void SaveToImageFile(this System.Drawing.Image image, string filePath)
        {
            var extension = Path.GetExtension(filePath);

            // The match ignores case, so ".PNG" is saved as PNG. The extension alone selects the
            // format, so ".jpeg" or ".gif" falls to the default branch and throws even though the
            // file name is otherwise valid.
            switch (extension?.ToLowerInvariant())
            {
                case ".jpg":
                    image.Save(filePath, ImageFormat.Jpeg);
                    break;
                case ".bmp":
                    image.Save(filePath, ImageFormat.Bmp);
                    break;
                case ".png":
                    image.Save(filePath, ImageFormat.Png);
                    break;
                default:
                    throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.Exception_UnhandledValueFormat, extension));
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "XQZ: the exception is handled via Elements Log")]
        private static void StartFile(string filePath)
        {
            try
            {
                // Process.Start with a file path opens it with the shell's associated application.
                Process.Start(filePath);
            }
            catch (Exception ex)
            {
                // Any failure to open the file is logged and reported to the user instead of being
                // thrown, so the save itself still counts as successful and the path is returned.
                Logger.NotifyUserFormat(ErrorKey.VIEWS_CouldNotStartFile, ex, filePath);
            }
        }
        #endregion
    }
}
