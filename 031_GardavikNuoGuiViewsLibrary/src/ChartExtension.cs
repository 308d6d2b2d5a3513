/*
 * Saves a chart as an image file the user picks in a save dialog, then optionally opens it with
 * the program the shell associates with the file. The public method drives the flow: the dialog,
 * then the private overload to render and write, then an optional Yes/No prompt, then the launch.
 * Cancelling the dialog skips everything and returns an empty path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using log4net;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.Views.Library
{
	public static class ChartExtension
	{
		private static readonly ILog Logger = LogManager.GetLogger(typeof(UltraChartExtension));
		
		/// <summary>
		/// An openAfterSave of null asks the user, while true or false skips the prompt; a width or
		/// height of 0 keeps the chart's own size for that dimension.
		/// </summary>
		public static string SaveToImageFile(this Chart chart, bool? openAfterSave, int width = 0, int height = 0)
		{
			if (chart == null)
			{
				throw new ArgumentNullException("chart");
			}

			string filePath = AskImageFilePath();
			if (!string.IsNullOrEmpty(filePath))
			{
				SaveToImageFile(chart, filePath, width, height);
				if (!openAfterSave.HasValue)
				{
					openAfterSave = DialogResult.Yes == MessageBox.Show(
						ChartExtensionResources.OpenFileQuestion,
						ChartExtensionResources.OpenFileTitle, MessageBoxButtons.YesNo);
				}
				if (openAfterSave.Value)
				{
					StartFile(filePath);
				}
			}

			return filePath;
		}

		private static void SaveToImageFile(this Chart chart, string filePath, int width, int height)
		{
			// Example: width 0 and height 600 on an 800x400 chart give an 800x600 bitmap.
			Size size = new Size(width == 0 ? chart.Size.Width : width, height == 0 ? chart.Size.Height : height);
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
			{
				chart.DrawToBitmap(bitmap, new Rectangle(0, 0, size.Width, size.Height));
				// The extension is matched without regard to case; any other extension is saved as PNG.
				switch (Path.GetExtension(filePath).ToLowerInvariant())
				{
					case @".jpg":
						bitmap.Save(filePath, ImageFormat.Jpeg);
						break;
					case @".bmp":
						bitmap.Save(filePath, ImageFormat.Bmp);
						break;
					case @".png":
						bitmap.Save(filePath, ImageFormat.Png);
						break;
					default:
						bitmap.Save(filePath, ImageFormat.Png);
						break;
				}
			}
		}

		private static string AskImageFilePath()
		{
			string filePath = string.Empty;
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				dlg.Filter = ChartExtensionResources.SaveChartFilter;
				dlg.Title = ChartExtensionResources.SaveChartTitle;
				dlg.DefaultExt = ChartExtensionResources.DefaultExt;
				dlg.RestoreDirectory = true;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					filePath = dlg.FileName;
				}
			}
			return filePath;
		}

		private static void StartFile(string filePath)
		{
			try
			{
				// A failure to launch is reported to the user through the logger instead of being
				// thrown.
				System.Diagnostics.Process.Start(filePath);
			}
			catch (Exception ex)
			{
				Logger.NotifyUserFormat(ErrorKey.CannotStartFile, ex, filePath);
			}
		}
	}
}
