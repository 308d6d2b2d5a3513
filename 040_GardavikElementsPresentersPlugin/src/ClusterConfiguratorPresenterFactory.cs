/*
 * Creates ClusterConfiguratorPresenter instances. Create is virtual, so callers can substitute the
 * presenter it returns.
 */
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class ClusterConfiguratorPresenterFactory
    {
        public virtual ClusterConfiguratorPresenter Create(IClusterConfiguratorView configuratorDialog, UndoRedoArea undoRedoArea)
        {
            return new ClusterConfiguratorPresenter(configuratorDialog, undoRedoArea);
        }
    }
}
