/*
 * Lets a control expose a highlight colour that can be read and set.
 */
using System.Drawing;

namespace Gardavik.NuoGui.Views.Library
{
    internal interface IHighlight
    {
        Color HighlightColor { get; set; }
    }
}
