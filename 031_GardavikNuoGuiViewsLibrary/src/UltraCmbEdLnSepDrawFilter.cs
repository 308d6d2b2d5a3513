/*
 * Draw filter for text elements that draws a styled line under items whose text exactly matches
 * one of the configured strings. It then draws the text itself in place of the default drawing.
 * Every other element is left to the default drawing.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using Infragistics.Win;

namespace Gardavik.NuoGui.Views.Library
{
  public sealed class UltraCmbEdLnSepDrawFilter : IUIElementDrawFilter
  {
    private readonly string[] _drawLineAfter;

    private readonly DashStyle _dashStyle;

    public UltraCmbEdLnSepDrawFilter(DashStyle dashStyle, string[] drawLineAfter)
    {
      _dashStyle = dashStyle;
      _drawLineAfter = drawLineAfter;
    }

    DrawPhase IUIElementDrawFilter.GetPhasesToFilter(ref UIElementDrawParams drawParams)
    {
      if (!(drawParams.Element is TextUIElement))
      {
        return DrawPhase.None;
      }

      // Only text elements are filtered, and only before they draw.
      return DrawPhase.BeforeDrawElement;
    }

    bool IUIElementDrawFilter.DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams)
    {
      // An empty array, or one holding only null or empty strings, disables the filter.
      if (_drawLineAfter.All(String.IsNullOrEmpty))
      {
        return false;
      }

      var textVal = (TextUIElement)drawParams.Element;

      if (String.IsNullOrEmpty(textVal.Text))
      {
        return false;
      }

      if (textVal == null || textVal.Parent == null)
      {
        return false;
      }

      // Only text whose parent control has an empty Name is decorated.
      if (textVal.Parent.Control.Name != String.Empty)
      {
        return false;
      }

      var textRect = drawParams.Element.Rect;
      var startP = Point.Empty;
      var endP = Point.Empty;
      // The line runs along the bottom edge, from Right-1 to Left+1. For example, with Left 10 and
      // Width 100 it goes from X 109 to X 11.
      startP.Y = textRect.Top + textRect.Height;
      startP.X = textRect.Left + textRect.Width - 1;
      endP.X = textRect.Right - textRect.Width + 1;
      endP.Y = startP.Y;

      // The match is exact and case-sensitive. Returning true tells the control this element's
      // drawing is done, so the text is drawn here at its top-left.
      if (_drawLineAfter.Any(s => s == textVal.Text))
      {
        using (var p = new Pen(drawParams.TextBrush))
        {
          var temp = Point.Empty;
          temp.X = textRect.X;
          temp.Y = textRect.Y;
          p.DashStyle = _dashStyle;

          drawParams.Graphics.DrawLine(p, startP, endP);
          drawParams.Graphics.DrawString(textVal.Text, drawParams.Font, drawParams.TextBrush, temp);
        }
      }
      else
      {
        return false;
      }

      return true;
    }
  }
}
