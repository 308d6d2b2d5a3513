/*
 * Binds a ConstructionsTool item to two material editors. The constructor builds a root binding
 * source and two ChildBindingSource instances over its FinishOutsideUpMaterial and
 * FinishInsideBelowMaterial members, then hands each child source to one MaterialControl. DataItem
 * reads or replaces the root source's data.
 */
using System.Windows.Forms;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.ReverberationTime.Model;
using Gardavik.NuoGui.Views.Library;

namespace Gardavik.Plugin.ReverberationTime.ViewControl {
    public partial class ConstructionsToolControl : UserControl, IDataView {
        private BindingSource _bsConstructionsTool;
        private BindingSource _bsFinishOutsideUpMaterials;
        private BindingSource _bsFinishInsideBelowMaterials;

        public object DataItem {
            get => _bsConstructionsTool.DataSource;
            // A null value falls back to the type, so the source keeps the ConstructionsTool
            // schema without holding an item.
            set => _bsConstructionsTool.DataSource = value ?? typeof(ConstructionsTool);
        }

        public ConstructionsToolControl() {
            // This must run first, because CreateBindingSources uses the material controls it
            // creates.
            InitializeComponent();

            CreateBindingSources();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                DisposeBindingSources();
                components?.Dispose();
            }

            base.Dispose(disposing);
        }

        private void CreateBindingSources() {
            // Starting from the type gives the bindings a schema before DataItem is ever set.
            _bsConstructionsTool = new BindingSource {DataSource = typeof(ConstructionsTool)};
            _bsFinishOutsideUpMaterials =
                new ChildBindingSource(_bsConstructionsTool, "FinishOutsideUpMaterial");
            _bsFinishInsideBelowMaterials =
                new ChildBindingSource(_bsConstructionsTool, "FinishInsideBelowMaterial");
            ctrFinishOutsideUpMaterial.CreateDataBindings(_bsFinishOutsideUpMaterials);
            ctrFinishInsideBelowMaterial.CreateDataBindings(_bsFinishInsideBelowMaterials);
        }

        private void DisposeBindingSources() {
            _bsConstructionsTool?.Dispose();
            _bsFinishOutsideUpMaterials?.Dispose();
            _bsFinishInsideBelowMaterials?.Dispose();
        }
    }
}
