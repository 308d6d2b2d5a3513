/*
 * Declares a disposable theme summary that shows a mark, a comparison mark and an image.
 */
using System;
using System.Drawing;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IKpiThemePerformanceView : IView, IDisposable
    {
        void SetMark(double? mark);
        void SetCompareToMark(double? mark);
        void SetImage(Image image);
    }
}
