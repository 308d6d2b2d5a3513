/*
 * Callbacks for variant copy, removal and current-variant change, the last flagging whether undo
 * or redo caused it.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public interface IVariantsEventHandler
    {
        void HandleVariantCopy(Variant originalVariant, Variant copiedVariant);
        void HandleVariantRemoved(Variant variant);
        void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange);
    }
}
