/*
 * Holds a foreground color, a background color and a bold flag for a cell; the shorter
 * constructors default both colors to Color.Empty and bold to false.
 */
using System.Drawing;

namespace Gardavik.NuoGui.Views.Library
{
	public class CellStyleInfo
	{
		public CellStyleInfo()
			: this(Color.Empty, Color.Empty)
		{
		}

		public CellStyleInfo(Color foreColor, Color backColor)
			: this(foreColor, backColor, false)
		{
		}

		public CellStyleInfo(Color foreColor, Color backColor, bool bold)
		{
			ForeColor = foreColor;
			BackColor = backColor;
			Bold = bold;
		}

		public bool Bold { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
	}
}
