/*
 * Carries a caption and a whole-number percentage for ImportAgent's UpdateProgress event; both are
 * fixed once constructed.
 */
using System;

namespace Gardavik.Elements.ExternalSystems.AutoCad
{
	public class ProgressEventArgs : EventArgs
	{
		public ProgressEventArgs(string caption, int percentage)
		{
			Caption = caption;
			Percentage = percentage;
		}

		public string Caption { get; private set; }

		public int Percentage { get; private set; }
	}
}
