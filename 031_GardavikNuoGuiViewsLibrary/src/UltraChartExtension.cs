/*
 * Renders an UltraChart into a bitmap and lets the user save it as an image file. The public save
 * asks for a path with a save dialog and does nothing if the dialog is cancelled. It then writes a
 * 1024×768 image and optionally opens the file. Whether to open comes from the caller or, when the
 * caller passes null, from a Yes/No prompt.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Infragistics.Win.UltraWinChart;
using Gardavik.Elements.Diagnostics;
using log4net;

namespace Gardavik.NuoGui.Views.Library
{
  public static class UltraChartExtension
  {

    #region Fields

    private static readonly ILog Logger = LogManager.GetLogger(typeof(UltraChartExtension));

    #endregion Fields


    #region Methods

    public static Image GetImage(this UltraChart ultraChart, int width, int height)
    {
      // The returned bitmap belongs to the caller, who must dispose it.
      var chartImage = new Bitmap(width, height);
      ultraChart.RenderPdfFriendlyGraphics(Graphics.FromImage(chartImage), width, height);
      return chartImage;
    }


    public static void SaveToImageFile(this UltraChart ultraChart, bool? openAfterSave)
    {
      if (ultraChart == null)
      {
        throw new ArgumentNullException("ultraChart");
      }

      // An empty string means the dialog was cancelled, and nothing is saved or opened in that
      // case.
      var filePath = AskImageFilePath();

      if (!string.IsNullOrEmpty(filePath))
      {
        SaveToImageFile(ultraChart, filePath);
        // A null value asks the user; true or false skips the prompt.
        if (!openAfterSave.HasValue)
        {
          openAfterSave = System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(
            UltraChartExtensionResources.OpenFileQuestion, UltraChartExtensionResources.OpenFileTitle,
            System.Windows.Forms.MessageBoxButtons.YesNo);
        }
        if (openAfterSave.Value)
        {
          StartFile(filePath);
        }
      }
    }

    /// <summary>
    /// Always renders at 1024 by 768. The extension is matched without regard to case; any other
    /// extension is saved as PNG.
    /// </summary>
    private static void SaveToImageFile(this UltraChart ultraChart, string filePath)
    {
      // The using block disposes the rendered bitmap once it is written to disk.
      using (var chartImage = ultraChart.GetImage(1024, 768))
      {
        switch (Path.GetExtension(filePath).ToLowerInvariant())
        {
          case ".jpg":
            chartImage.Save(filePath, ImageFormat.Jpeg);
            break;
          case ".bmp":
            chartImage.Save(filePath, ImageFormat.Bmp);
            break;
          case ".png":
            chartImage.Save(filePath, ImageFormat.Png);
            break;
          default:
            chartImage.Save(filePath, ImageFormat.Png);
            break;
        }
      }
    }

    private static string AskImageFilePath()
    {
      var filePath = string.Empty;

      using (var saveDialog = new System.Windows.Forms.SaveFileDialog())
      {
        saveDialog.Filter = UltraChartExtensionResources.SaveChartFilter;
        saveDialog.Title = UltraChartExtensionResources.SaveChartTitle;
        saveDialog.DefaultExt = UltraChartExtensionResources.DefaultExt;
        saveDialog.RestoreDirectory = true;

        // Any result other than OK leaves filePath empty, which the caller treats as cancelled.
        if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          filePath = saveDialog.FileName;
        }
      }

      return filePath;
    }

    private static void StartFile(string filePath)
    {
      try
      {
        // Any exception is caught, logged and reported through NotifyUserFormat with the path, so
        // a failure to open does not undo or interrupt the save.
        System.Diagnostics.Process.Start(filePath);
      }
      catch (Exception e)
      {
        Logger.NotifyUserFormat(ErrorKey.ErrorOpeningFile, e, filePath);
      }
    }

    #endregion Methods

  }
}
