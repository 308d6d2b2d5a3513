/*
 * A WPF control that draws a three-level path of root, theme and KPI, each shown as a label over
 * an ellipse on its own canvas, with lines joining the levels. Each setter stores its result,
 * binds that label's content to the result's Mark, and shows or hides the lines and lower canvases
 * to match the depth. When a label's content changes, its handler recolors that ellipse and label
 * from the stored result's mark. Clicking the root or theme canvas shows the lower path again and
 * raises a selection event carrying the stored result.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.PluginHost;
using Label = System.Windows.Controls.Label;
using Point = System.Windows.Point;
using Gardavik.Elements.PluginHost.Helpers;
using UserControl = System.Windows.Controls.UserControl;

namespace Gardavik.Elements.Views.Plugin
{
	/// <summary>
	/// Interaction logic for KpiNavigationPathControl.xaml
	/// </summary>
	public partial class KpiNavigationPathControl : UserControl, IKpiNavigationPathView
	{
		#region Constructor

		public KpiNavigationPathControl()
		{
			InitializeComponent();

			// http://www.wpftutorial.net/DataBinding.html
			if (FrameworkElement.LanguageProperty.GetMetadata(typeof(FrameworkElement)).DefaultValue != System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag))
			{
				// Makes the current culture the default Language of every FrameworkElement, so
				// bound marks are formatted with that culture. Overriding metadata for the same
				// type a second time throws, so the override runs only while the default differs.
				FrameworkElement.LanguageProperty.OverrideMetadata(typeof(FrameworkElement), new FrameworkPropertyMetadata(System.Windows.Markup.XmlLanguage.GetLanguage(System.Globalization.CultureInfo.CurrentCulture.IetfLanguageTag)));
			}
		}

		#endregion Constructor

		#region Disposable

		#region IDisposable Members

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}


		/// <summary>
		/// Disposal here only raises Disposed with empty arguments, whenever a handler is attached,
		/// for either value of disposing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (Disposed != null)
			{
				// http://stackoverflow.com/questions/616671/how-do-i-catch-a-null-reference-exception-with-a-null-conditional
				Disposed(this, EventArgs.Empty);
			}
		}
		#endregion

		#endregion

		#region IKpiNavigationPathView Members

		/// <summary>
		/// These hold the last result passed to each setter, and the click and color handlers read
		/// them. Each stays null until its setter is called.
		/// </summary>
		private KpiRootResult _kpiRootResult;
		private KpiThemeResult _kpiThemeResult;
		private KpiResult _kpiResult;

		public void SetKpiRootResult(KpiRootResult kpiRootResult)
		{
			_kpiRootResult = kpiRootResult;
			SetBinding(kpiRootResult, RootLabel);
			// A root result makes the whole path visible, including both lower canvases.
			RootThemeLine.Visibility = System.Windows.Visibility.Visible;
			ThemeCanvas.Visibility = System.Windows.Visibility.Visible;
			ThemeKpiLine.Visibility = System.Windows.Visibility.Visible;
			KpiCanvas.Visibility = System.Windows.Visibility.Visible;
		}

		public void SetKpiThemeResult(KpiThemeResult kpiThemeResult, bool isCentralKpiControl)
		{
			_kpiThemeResult = kpiThemeResult;
			SetBinding(kpiThemeResult, ThemeLabel);
			// Only a central control shows the root-to-theme link and the theme canvas. The
			// theme-to-KPI part is shown either way.
			if (isCentralKpiControl)
			{
				RootThemeLine.Visibility = System.Windows.Visibility.Visible;
				ThemeCanvas.Visibility = System.Windows.Visibility.Visible;
			}
			else
			{
				RootThemeLine.Visibility = System.Windows.Visibility.Hidden;
				ThemeCanvas.Visibility = System.Windows.Visibility.Hidden;
			}
			ThemeKpiLine.Visibility = System.Windows.Visibility.Visible;
			KpiCanvas.Visibility = System.Windows.Visibility.Visible;
		}

		public void SetKpiResult(KpiResult kpiResult)
		{
			_kpiResult = kpiResult;
			SetBinding(kpiResult, KpiLabel);
			// At KPI depth both connecting lines and both upper canvases are hidden.
			RootThemeLine.Visibility = System.Windows.Visibility.Hidden;
			ThemeCanvas.Visibility = System.Windows.Visibility.Hidden;
			ThemeKpiLine.Visibility = System.Windows.Visibility.Hidden;
			KpiCanvas.Visibility = System.Windows.Visibility.Hidden;
		}

		#endregion

		#region SetColor

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Method is called via eventhandler.")]
		private static void SetColors(Ellipse ellipse, Label label, KpiResultBase kpiResultBase)
		{
			// If a label's content changes before its result is set, the null result skips
			// recoloring and the previous colors remain.
			if (ellipse != null && label != null && kpiResultBase != null)
			{
				var backGroundColor = KpiColors.DetermineMarkMediaColor(kpiResultBase.Mark);
				ellipse.Fill = new SolidColorBrush(backGroundColor);
				// With a mark, the text uses the contrast of the fill color. Without one, the text
				// is white.
				label.Foreground = kpiResultBase.Mark.HasValue ? new SolidColorBrush(backGroundColor.ToContrast()) : new SolidColorBrush(Color.FromRgb(255, 255, 255));
			}
		}

		private static void SetBinding(KpiResultBase kpiResultBase, Label label)
		{
			var binding = new Binding("Mark");
			binding.Source = kpiResultBase;
			// A null Mark displays as 0. SetColors still sees Mark.HasValue as false, so that 0 is
			// drawn in white.
			binding.TargetNullValue = 0;
			label.SetBinding(ContentProperty, binding);
		}

		private void RootCanvasOnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// Passes whatever root was last set, which is null if SetKpiRootResult has not been
			// called.
			OnKpiRootResultSelected(_kpiRootResult);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Event handler is called in XAML")]
		private void RootLabel_OnContentChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			SetColors(RootEllipse, RootLabel, _kpiRootResult);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Event handler is called in XAML")]
		private void ThemeLabel_OnContentChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			SetColors(ThemeEllipse, ThemeLabel, _kpiThemeResult);
		}

		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Event handler is called in XAML")]
		private void KpiLabel_OnContentChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
		{
			SetColors(KpiEllipse, KpiLabel, _kpiResult);
		}

		private void ThemeCanvasOnMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			OnKpiThemeResultSelected(_kpiThemeResult);
		}

		protected virtual void OnKpiRootResultSelected(KpiRootResult kpiRootResult)
		{
			// Selecting the root shows the full path again before listeners are notified.
			RootThemeLine.Visibility = System.Windows.Visibility.Visible;
			ThemeCanvas.Visibility = System.Windows.Visibility.Visible;
			ThemeKpiLine.Visibility = System.Windows.Visibility.Visible;
			KpiCanvas.Visibility = System.Windows.Visibility.Visible;
			if (KpiRootResultSelected != null)
			{
				// http://stackoverflow.com/questions/616671/how-do-i-catch-a-null-reference-exception-with-a-null-conditional
				KpiRootResultSelected(this, new KpiRootResultEventArgs(kpiRootResult));
			}
		}

		protected virtual void OnKpiThemeResultSelected(KpiThemeResult kpiThemeResult)
		{
			// Only the theme-to-KPI part is restored here. The root link keeps its current
			// visibility.
			ThemeKpiLine.Visibility = System.Windows.Visibility.Visible;
			KpiCanvas.Visibility = System.Windows.Visibility.Visible;
			if (KpiThemeResultSelected != null)
			{
				// http://stackoverflow.com/questions/616671/how-do-i-catch-a-null-reference-exception-with-a-null-conditional
				// Always select because the user clicked on the theme, so drill to the theme.
				KpiThemeResultSelected(this, new KpiThemeResultEventArgs(kpiThemeResult, true));
			}
		}

		#endregion

		#region Events

		/// <summary>
		/// These are raised from the canvas mouse-down handlers, and each carries the result last
		/// stored for that level.
		/// </summary>
		public event EventHandler<KpiRootResultEventArgs> KpiRootResultSelected;

		public event EventHandler<KpiThemeResultEventArgs> KpiThemeResultSelected;

		public event EventHandler Disposed;

		#endregion
	}
}
