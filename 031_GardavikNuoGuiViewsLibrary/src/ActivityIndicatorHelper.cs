/*
 * Shows a modeless activity form with a message over the process's main window and returns a
 * disposable whose action closes it again. Both showing and closing go through InvokeSafely on the
 * main window.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Forms;
using Gardavik.NuoGui.Views.Library.ProgressBar;

namespace Gardavik.NuoGui.Views.Library
{
	public static class ActivityIndicatorHelper
	{
		public static IDisposable Show(string text, Control parentControl = null)
		{
			ActivityIndicatorForm form = new ActivityIndicatorForm();
			Control mainForm = GetMainWindow();

			// MainWindow might be null when running unit tests.
			// Don't show any ActivityIndicator when they are (another) parentControl..
			if (mainForm == null || mainForm == parentControl)
			{
				return new Finalizer(() => {});
			}

			mainForm.InvokeSafely( x =>
			{
				form.ActivityText = text;
				form.Show(parentControl);
				form.Refresh();
			});

			// The main window is looked up again at close time rather than captured here.
			return new Finalizer(() => GetMainWindow().InvokeSafely(x => form.Close()));
		}

		private static Control GetMainWindow()
		{
			return Control.FromHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);
		}
	}
}
