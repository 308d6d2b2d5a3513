using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using DataVisualizationChart = System.Windows.Forms.DataVisualization.Charting.Chart;

namespace Gardavik.Plugin.Common.Internal
{
	/// <summary>
	/// Provides extension methods for the <see cref="DataVisualizationChart"/> class.
	/// </summary>
	public static class ChartExtension
	{
		/// <summary>
		/// Asks for a file path and saves the chart to an image file.
		/// </summary>
		/// <param name="chart">The chart to save.</param>
		public static void SaveToImageFile(this DataVisualizationChart chart)
		{
			// A null openAfterSave means the user is asked after saving whether to open the file;
			// zero width and height mean the chart's current size is used.
			SaveToImageFile(chart, default(bool?), 0, 0);
		}

		/// <summary>
		/// Asks for a file path and saves the chart to an image file.
		/// </summary>
		/// <param name="chart">The chart to save.</param>
		/// <param name="openAfterSave">Whether or not to ask to open the file after save.</param>
		public static void SaveToImageFile(this DataVisualizationChart chart, bool? openAfterSave)
		{
			SaveToImageFile(chart, openAfterSave, 0, 0);
		}

		/// <summary>
		/// Asks for a file path and saves the chart to an image file.
		/// </summary>
		/// <param name="chart">The chart to save.</param>
		/// <param name="openAfterSave">Whether or not to ask to open the file after save.</param>
		/// <param name="width">The width, in pixels, used to save the chart.</param>
		public static void SaveToImageFile(this DataVisualizationChart chart, bool? openAfterSave, int width)
		{
			SaveToImageFile(chart, openAfterSave, width, 0);
		}

		/// <summary>
		/// Asks for a file path and saves the chart to an image file.
		/// </summary>
		/// <param name="chart">The chart to save.</param>
		/// <param name="openAfterSave">Whether or not to ask to open the file after save.</param>
		/// <param name="width">The width, in pixels, used to save the chart.</param>
		/// <param name="height">The height, in pixels, used to save the chart.</param>
		public static void SaveToImageFile(this DataVisualizationChart chart, bool? openAfterSave, int width, int height)
		{
			// The null check runs before the dialog, so a null chart never shows a save prompt.
			if (chart is null)
			{
				throw new ArgumentNullException(nameof(chart));
			}

			string filePath = AskImageFilePath();
			// An empty path means the dialog was cancelled, so nothing is saved and no question is
			// asked.
			if (!string.IsNullOrEmpty(filePath))
			{
				SaveToImageFile(chart, filePath, width, height);

				// Only a null value triggers the question; an explicit true or false skips it.
				if (!openAfterSave.HasValue)
				{
					openAfterSave = DialogResult.Yes == MessageBox.Show(
						ChartExtensionResources.OpenFileQuestion,
						ChartExtensionResources.OpenFileTitle,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.None,
						MessageBoxDefaultButton.Button1,
						chart.RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading : 0);
				}

				// The question only runs after a successful save, so the file exists when it is
				// opened.
				if (openAfterSave.Value)
				{
					StartFile(chart, filePath);
				}
			}
		}

		private static void SaveToImageFile(this DataVisualizationChart chart, string filePath, int width, int height)
		{
			// Each dimension falls back to the chart's size on its own, so for example width 800
			// with height 0 on a 640x480 chart gives 800x480.
			Size size = new Size(width == 0 ? chart.Size.Width : width, height == 0 ? chart.Size.Height : height);
			using (var bitmap = new Bitmap(size.Width, size.Height))
			{
				// The chart is drawn into the full bitmap area, so the picture takes the requested
				// size rather than the on-screen size.
				chart.DrawToBitmap(bitmap, new Rectangle(0, 0, size.Width, size.Height));
				// The match ignores case and uses the dialog's extension; any other extension is
				// written as PNG, so a file is always left.
				switch (Path.GetExtension(filePath).ToLowerInvariant())
				{
					case ".jpg":
						bitmap.Save(filePath, ImageFormat.Jpeg);
						break;
					case ".bmp":
						bitmap.Save(filePath, ImageFormat.Bmp);
						break;
					case ".png":
					default:
						bitmap.Save(filePath, ImageFormat.Png);
						break;
				}
			}
		}

		private static string AskImageFilePath()
		{
			string filePath = string.Empty;
			using (var dialog = new SaveFileDialog
				{
					Filter = ChartExtensionResources.SaveChartFilter,
					Title = ChartExtensionResources.SaveChartTitle,
					DefaultExt = ChartExtensionResources.DefaultExt,
					RestoreDirectory = true
				})
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					filePath = dialog.FileName;
				}
			}

			return filePath;
		}

		/// <summary>
		/// The control only supplies the reading direction for the error box.
		/// </summary>
		private static void StartFile(Control control, string filePath)
		{
			try
			{
				// This opens the file with the shell's associated program.
				System.Diagnostics.Process.Start(filePath);
			}
			catch (Exception e) when (e is Win32Exception || e is ObjectDisposedException || e is FileNotFoundException)
			{
				MessageBox.Show(
					e.Message,
					ChartExtensionResources.ErrorProcessStart,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand,
					MessageBoxDefaultButton.Button1,
					control.RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RightAlign : 0);
			}
		}
	}
}
