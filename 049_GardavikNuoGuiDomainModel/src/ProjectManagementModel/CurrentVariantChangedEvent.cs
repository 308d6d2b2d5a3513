/*
 * An event whose VariantChange payload holds the previous and the new current variant, plus
 * whether the switch came from an undo or redo.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    public class CurrentVariantChangedEvent : CompositeEvent<VariantChange> {}

    public class VariantChange
    {
        public VariantChange(Variant oldVariant, Variant newVariant, bool isUndoRedoChange)
        {
            OldVariant = oldVariant;
            NewVariant = newVariant;
            IsUndoRedoChange = isUndoRedoChange;
        }

        public Variant OldVariant { get; private set; }
        public Variant NewVariant { get; private set; }
        public bool IsUndoRedoChange { get; private set; }
    }
}
