/*
 * Records an old and new variant plus a flag for whether the switch came from undo or redo; all
 * three are fixed at construction.
 */
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.Elements.Operations
{
    public class VariantChange
    {
        public VariantChange(Variant oldVariant, Variant newVariant, bool isUndoRedoChange)
        {
            OldVariant = oldVariant;
            NewVariant = newVariant;
            IsUndoRedoChange = isUndoRedoChange;
        }

        public Variant OldVariant { get; }
        public Variant NewVariant { get; }
        public bool IsUndoRedoChange { get; }
    }
}
