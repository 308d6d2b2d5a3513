/*
 * Paints a layered construction as proportional bands and turns clicks into layer selection.
 * OnPaint sorts the layers and gives each a share of the control's height or width by thickness.
 * It records each band's rectangle in _bands, and OnMouseClick later hit-tests against that
 * record, so selection only works after a paint. Changing the layers, the type or the active layer
 * just invalidates the control, and the next paint rebuilds everything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.Views.Library.Materials
{
    /// <summary>
    /// Draws the layers of a layered construction as bands as thick as the layers, in their sort
    /// order; floors and roofs lie horizontally, the other types stand upright. Clicking a band
    /// selects that layer.
    /// </summary>
    public class MaterialLayersUserControl : UserControl
    {
        /// <summary>
        /// Band rectangles from the last paint, paired with their layers; cleared at the start of
        /// every paint and read by clicks.
        /// </summary>
        private readonly List<KeyValuePair<RectangleF, ConstructionLayer>> _bands = new List<KeyValuePair<RectangleF, ConstructionLayer>>();
        private LayeredConstruction _layeredConstruction;
        private ConstructionLayer _activeConstructionLayer;
        private ConstructionType _constructionType = ConstructionType.Undefined;

        public MaterialLayersUserControl()
        {
            // Double buffering avoids flicker on repaint, and ResizeRedraw repaints the whole
            // control on resize, since every band scales with the control's size.
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event EventHandler<ConstructionLayerEventArgs> ConstructionLayerSelected;

        public ConstructionLayer ActiveConstructionLayer
        {
            get { return _activeConstructionLayer; }
            set
            {
                _activeConstructionLayer = value;
                Invalidate();
            }
        }

        public ConstructionType ConstructionType
        {
            get { return _constructionType; }
            set
            {
                _constructionType = value;
                Invalidate();
            }
        }

        public void SetLayers(LayeredConstruction layeredConstruction)
        {
            _layeredConstruction = layeredConstruction;
            Invalidate();
        }

        /// <summary>
        /// Floors and roofs stack their bands top to bottom; every other type, Undefined included,
        /// places them left to right.
        /// </summary>
        private bool IsHorizontal => _constructionType == ConstructionType.Floor || _constructionType == ConstructionType.FlatRoof || _constructionType == ConstructionType.SlopingRoof;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            _bands.Clear();
            if (_layeredConstruction == null)
            {
                return;
            }

            var layers = _layeredConstruction.Layers.OrderBy(layer => layer.SortNumber).ToList();
            // Negative thicknesses count as zero here and below, so such layers get an empty band.
            double totalThickness = layers.Sum(layer => Math.Max((double)layer.Thickness, 0.0));
            // No layers, or a total thickness of zero, leaves _bands empty, which also avoids
            // dividing by zero.
            if (layers.Count == 0 || totalThickness <= 0.0)
            {
                return;
            }

            RectangleF area = ClientRectangle;
            float length = IsHorizontal ? area.Height : area.Width;
            float position = 0f;
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                if (!IsHorizontal)
                {
                    format.FormatFlags = StringFormatFlags.DirectionVertical;
                }

                foreach (var layer in layers)
                {
                    // Each band's share is its thickness over the total. For example, layers of
                    // 0.1 and 0.3 over a height of 200 get 50 and 150 pixels, at offsets 0 and 50.
                    float size = (float)(Math.Max((double)layer.Thickness, 0.0) / totalThickness * length);
                    var band = IsHorizontal ? new RectangleF(area.X, area.Y + position, area.Width, size) : new RectangleF(area.X + position, area.Y, size, area.Height);
                    position += size;
                    _bands.Add(new KeyValuePair<RectangleF, ConstructionLayer>(band, layer));

                    // The shared DrawMaterial colours are overwritten for each band and keep these
                    // values after painting.
                    DrawMaterial.BackColor = layer == _activeConstructionLayer ? SystemColors.Highlight : Color.White;
                    DrawMaterial.ForeColor = Color.Gray;
                    // A layer without a material is painted as MaterialSymbol.None, and the float
                    // band is rounded to whole pixels for the fill.
                    DrawMaterial.FillSymbol(e.Graphics, layer.Material?.Data.MaterialSymbol ?? MaterialSymbol.None, Rectangle.Round(band));
                    e.Graphics.DrawRectangle(Pens.Black, band.X, band.Y, band.Width, band.Height);
                    using (var textBrush = new SolidBrush(layer == _activeConstructionLayer ? SystemColors.HighlightText : ForeColor))
                    {
                        e.Graphics.DrawString(layer.Name ?? string.Empty, Font, textBrush, band, format);
                    }
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // The first recorded band that contains the point wins; clicks outside all bands
            // change nothing.
            foreach (var band in _bands)
            {
                if (band.Key.Contains(e.Location))
                {
                    // The active layer is set, and a repaint is queued, before handlers run, so
                    // they already see the new selection.
                    ActiveConstructionLayer = band.Value;
                    ConstructionLayerSelected?.Invoke(this, new ConstructionLayerEventArgs(band.Value));
                    return;
                }
            }
        }
    }
}
