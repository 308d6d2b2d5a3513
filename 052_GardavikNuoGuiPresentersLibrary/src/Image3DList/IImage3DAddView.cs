using System.Diagnostics.CodeAnalysis;
using System;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.Library.Image3DList
{
    /// <summary>
    /// View to choose the pixel size and scale of a 3D image before it is added.
    /// </summary>
    public interface IImage3DAddView : IView
    {
        /// <summary>
        /// Sets the height of the final image in pixel units
        /// </summary>
        ulong ImageHeight { set; }

        /// <summary>
        /// Sets the width of the final image in pixel units
        /// </summary>
        ulong ImageWidth { set; }

        /// <summary>
        /// Read by the presenter after ScaleChanged to compute the final size.
        /// </summary>
        double ImageScale { get; }

        event EventHandler ScaleChanged;
    }
}
