/*
 * Declares a source that renders its legend as an image.
 */
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface ILegendProvider
    {
        Image CreateLegendImage();
    }
}
