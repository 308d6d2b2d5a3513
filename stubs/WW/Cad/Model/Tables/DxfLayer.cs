// Stand-in for WW.Cad.Model.Tables.DxfLayer of the WW.Cad library, which can't be had: a named layer of a model.
using System.Collections.ObjectModel;

namespace WW.Cad.Model.Tables
{
    public class DxfLayer
    {
        public DxfLayer(string name)
        {
            Name = name;
        }

        public string Name { get; set; }

        /// <summary>A layer that is off shows none of its entities.</summary>
        public bool Enabled { get; set; } = true;

        public DxfModel Model { get; internal set; }
    }

    public class DxfLayerCollection : Collection<DxfLayer>
    {
        private readonly DxfModel _model;

        internal DxfLayerCollection(DxfModel model)
        {
            _model = model;
        }

        protected override void InsertItem(int index, DxfLayer item)
        {
            item.Model = _model;
            base.InsertItem(index, item);
        }
    }
}
