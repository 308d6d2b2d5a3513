/*
 * Declares a composite view that exposes its info, data bar, values grid and geometry sub-views so
 * each can be wired on its own.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    public interface IColumn3DVisualizationView : IView
    {
        IInfoView DataInfoView { get; }
        IDataBarView DataBarView { get; }
        IValuesGridView DataGridView { get; }
        IGeometryView DataGeometryView { get; }

    }
}
