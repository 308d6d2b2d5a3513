/*
 * Presents one library construction for editing: the constructor picks the construction and
 * material libraries by the view's input mode, the binding properties read through the current
 * item's construction data, and the operations edit its layer list. Layer order is held only in
 * each layer's SortNumber. The parameterless add, copy, move and remove each run inside an
 * undo/redo transaction that is committed before it is disposed, and copying inserts at a
 * fractional number, then renumbers every layer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;


namespace Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView
{
    public class ConstructionViewPresenter : PresenterBase
    {
        public ConstructionViewPresenter(IConstructionView view)
            : base(view)
        {
            var libraries = PresenterHelper.GetLibraryFromInputMode(view.ViewInputMode);
            view.SetSource(libraries.ConstructionLibrary);
            // The empty data member binds the material library list itself, so List[0] and
            // List.Count below read library items directly.
            view.MaterialBindingSource = new BindingSource(libraries.MaterialLibrary, "");
        }




        /// <summary>
        /// Yields null when nothing is selected, but the binding properties below dereference it
        /// directly, so they need a current object.
        /// </summary>
        private ConstructionData Data
        {
            get
            {
                return CurrentObject == null ? null : ((LibraryItem<ConstructionData>)CurrentObject).Data;
            }
        }



        #region Bindings
        public bool IsValidConstruction
        {
            get { return Data.IsValidConstruction; }
        }

        public ConstructionType Type
        {
            get { return Data.Type; }
        }

        public double Rc
        {
            get
            {
                return Data.OpaqueConstructionData.Rc.Value;
            }
        }

        public double ThermalMass
        {
            get
            {
                return Data.OpaqueConstructionData.ThermalMass.Value;
            }
        }


        /// <summary>
        /// Returns 0 for non-layered or transparent constructions; otherwise it sums every layer's
        /// thickness as double, so layers of 0.1 and 0.25 give 0.35.
        /// </summary>
        public double TotalLayerTickness
        {
            get
            {
                if (!IsLayered)
                    return 0.0;

                return Data.OpaqueConstructionData.LayeredConstruction.Layers.Sum(p => (double)p.Thickness);
            }
        }

        public bool IsTransparent
        {
            get
            {
                return Type == ConstructionType.Transparent;
            }
        }


        public bool IsClimateWindow
        {
            get
            {
                return IsTransparent && Data.TransparentConstructionData.IsClimateWindow;
            }
        }

        /// <summary>
        /// Treats every construction type other than Transparent as opaque.
        /// </summary>
        public bool IsOpaque
        {
            get
            {
                return Type != ConstructionType.Transparent;
            }
        }

        public bool IsLayered
        {
            get
            {
                return IsOpaque && Data.OpaqueConstructionData.IsLayered;
            }
        }

        public IAssociationCollection<ConstructionLayer> Layers
        {
            get
            {
                return Data.OpaqueConstructionData.LayeredConstruction.Layers;
            }
        }


        /// <summary>
        /// AddLayer() reads the first list entry, so it needs this to be true.
        /// </summary>
        public bool MaterialsAvailable
        {
            get
            {
                return ((IConstructionView)View).MaterialBindingSource.List.Count > 0;
            }
        }

        #endregion Bindings

        #region Operations

        /// <summary>
        /// Opens no undo transaction of its own; CopyLayer calls it inside its transaction.
        /// </summary>
        public void AddLayer(ConstructionLayer layer)
        {
            Layers.Add(layer);
        }

        public ConstructionLayer AddLayer()
        {

            using (UndoRedoManager.Instance.Start("Voeg nieuwe constructielaag toe"))
            {
                var layer = (ConstructionLayer)Layers.AddNew();
                // The new layer takes the first material in the lookup list and is placed one
                // number past the current highest SortNumber.
                layer.Material = (LibraryItem<MaterialData>)((IConstructionView)View).MaterialBindingSource.List[0];
                layer.SortNumber = GetLastLayer().SortNumber + 1;
                UndoRedoManager.Instance.Commit();
                return layer;
            }
        }

        public void RemoveLayer(ConstructionLayer layer)
        {
            using (UndoRedoManager.Instance.Start("Verwijder constructielaag"))
            {
                Layers.Remove(layer);
                UndoRedoManager.Instance.Commit();
            }
        }

        public ConstructionLayer CopyLayer(ConstructionLayer layer)
        {
            // The next layer's number is read before the transaction; with no next layer it falls
            // back to the layer's number plus one.
            var nextLayer = GetNextLayer(layer);
            var nextSortNumber = nextLayer != null ? nextLayer.SortNumber : layer.SortNumber + 1;

            using (UndoRedoManager.Instance.Start("Dupliceer constructielaag"))
            {
                var newLayer = (ConstructionLayer)layer.DomainCopy();
                // The midpoint slots the copy between the two layers: 2 and 3 give 2.5, and a last
                // layer at 4 gives 4.5.
                newLayer.SortNumber = (layer.SortNumber + nextSortNumber) / 2.0;
                AddLayer(newLayer);
                // Renumbering turns the fractional value back into consecutive integers, so later
                // midpoints keep room.
                NormaliseLayers();

                UndoRedoManager.Instance.Commit();
                return newLayer;
            }
        }

        public void MoveLayerUp(ConstructionLayer layer)
        {
            var prevLayer = GetPreviousLayer(layer);

            if (prevLayer != null)
            {
                using (UndoRedoManager.Instance.Start("Verplaats constructielaag naar buiten/boven"))
                {
                    // Swaps the two numbers in one expression: the sum is taken with the old
                    // values, then the inner assignment gives prev the layer's old number and
                    // yields it. With layer 3 and prev 2: 3 + 2 - 3 = 2, so the layer becomes 2
                    // and prev becomes 3.
                    layer.SortNumber = layer.SortNumber + prevLayer.SortNumber - (prevLayer.SortNumber = layer.SortNumber);
                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        public void MoveLayerDown(ConstructionLayer layer)
        {
            // Does nothing when the layer is already last, so no empty undo step is recorded.
            var nextLayer = GetNextLayer(layer);

            if (nextLayer != null)
            {
                using (UndoRedoManager.Instance.Start("Verplaats constructielaag naar binnen/beneden"))
                {
                    layer.SortNumber = layer.SortNumber + nextLayer.SortNumber - (nextLayer.SortNumber = layer.SortNumber);
                    UndoRedoManager.Instance.Commit();
                }
            }
        }

        public void NormaliseLayers()
        {
            // OrderBy sorts the whole sequence when enumeration starts, so changing SortNumber
            // inside the loop does not reorder it; numbers 0, 1, 1.5, 2 become 0, 1, 2, 3.
            var orderedLayers = Layers.OrderBy(p => p.SortNumber);

            int i = 0;
            foreach (var l in orderedLayers)
            {
                l.SortNumber = i;
                i++;
            }
        }

        public ConstructionLayer GetPreviousLayer(ConstructionLayer layer)
        {
            // Only strictly smaller numbers count, so a layer sharing the same number is never
            // returned as its neighbour; null means the layer is first.
            var prevLayers = Layers.Where(p => p.SortNumber < layer.SortNumber).OrderBy(p => p.SortNumber);
            return prevLayers.Count() > 0 ? prevLayers.Last() : null;
        }

        public ConstructionLayer GetNextLayer(ConstructionLayer layer)
        {
            var nextLayers = Layers.Where(p => p.SortNumber > layer.SortNumber).OrderBy(p => p.SortNumber);
            return nextLayers.Count() > 0 ? nextLayers.First() : null;
        }

        public ConstructionLayer GetLastLayer()
        {
            // Last throws InvalidOperationException when the list is empty.
            return Layers.OrderBy(p => p.SortNumber).Last();
        }

        public void SetLayerMaterial(ConstructionLayer layer, LibraryItem<MaterialData> material)
        {
            // Assigns only when a different item reference is passed, so selecting the current
            // material again leaves the layer untouched.
            if (layer.Material != material)
            {
                layer.Material = material;
            }
        }

        #endregion Operations

        #region License

        public CalculationModuleType UsedModules(ComponentInputModeType inputMode)
        {
            // In library master data mode project settings are not read, and int.MaxValue is
            // returned, which has every bit but the sign bit set.
            if (inputMode != ComponentInputModeType.LibraryMasterData)
            {
                return this.ProjectManager.CurrentProjectVersion.Settings.UsedModules;
            }
            return (CalculationModuleType)int.MaxValue;
        }

        public CalculationModuleType LicensedModules()
        {
            return this.ProjectManager.LicensedModules;
        }

        #endregion License

    }
}
