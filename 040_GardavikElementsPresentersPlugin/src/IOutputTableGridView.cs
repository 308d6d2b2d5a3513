/*
 * View interface for a grid list with untyped object rows.
 */
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IOutputTableGridView : IGridListViewBase<object>
    {
    }
}
