// Stand-in for the Infragistics grid: column moving, row sizing, header tags and selection, drawing filters and the other view settings of its one band.
using System;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public partial class Appearance
    {
        /// <summary>Sets the colours, gradient and image back to their defaults.</summary>
        public void Reset()
        {
            BackColor2 = System.Drawing.Color.Empty;
            BorderColor = System.Drawing.Color.Empty;
            BackGradientStyle = GradientStyle.Default;
            Image = null;
            BackColor = System.Drawing.Color.Empty;
            ForeColor = System.Drawing.Color.Empty;
        }
    }

    /// <summary>The element of a grid cell that shows the cell's text; its context holds the cell.</summary>
    public class EditorWithTextUIElement : UIElement
    {
        public EditorWithTextUIElement(UIElement parent, System.Drawing.Rectangle rect, Control control) : base(parent, rect, control)
        {
        }
    }
}

namespace Infragistics.Win.UltraWinGrid
{
    public enum AllowColSwapping { Default, NotAllowed, WithinBand, WithinGroup }

    public enum AllowColMoving { Default, NotAllowed, WithinBand, WithinGroup }

    public enum RowSizing { Default, Fixed, Free, Sychronized, AutoFixed, AutoFree }

    public enum SortDirection { None, Ascending, Descending }

    public enum ViewStyle { SingleBand, MultiBand }

    [Flags]
    public enum AutoResizeColumnWidthOptions { IncludeCells = 1, IncludeHeader = 2, IncludeSummaryRows = 4, All = 7 }

    public partial class UltraGridOverride
    {
        private AllowColMoving _allowColMoving;
        private RowSizing _rowSizing;
        private DefaultableBoolean _wrapHeaderText;

        /// <summary>True: a caption wider than its column goes on in lines below, and the header row grows to hold them
        /// (Mono's grid cut it off: the CAD import wizard's floor levels read "Use as building ...").</summary>
        public DefaultableBoolean WrapHeaderText
        {
            get => _wrapHeaderText;
            set
            {
                _wrapHeaderText = value;
                var wrap = value == DefaultableBoolean.True;
                _grid.ColumnHeadersDefaultCellStyle.WrapMode = wrap ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
                _grid.Layout -= FitHeaderHeight;
                _grid.ColumnWidthChanged -= FitHeaderHeight;
                if (wrap)
                {
                    _grid.Layout += FitHeaderHeight;
                    _grid.ColumnWidthChanged += FitHeaderHeight;
                }
            }
        }

        /// <summary>The header row as high as the visible caption that takes the most lines in its column's width.</summary>
        private void FitHeaderHeight(object sender, EventArgs e)
        {
            System.Drawing.Font font = _grid.ColumnHeaderFont();
            int height = _grid.Columns.Cast<DataGridViewColumn>().Where(x => x.Visible).Select(x => TextRenderer.MeasureText(x.HeaderText, font,
                new System.Drawing.Size(Math.Max(1, x.Width - 8), 0), TextFormatFlags.WordBreak).Height).DefaultIfEmpty(font.Height).Max() + 8;
            if (_grid.ColumnHeadersHeight != height)
            {
                _grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                _grid.ColumnHeadersHeight = height;
            }
        }

        public AllowColSwapping AllowColSwapping { get; set; }

        public AllowColMoving AllowColMoving
        {
            get => _allowColMoving;
            set
            {
                _allowColMoving = value;
                _grid.AllowUserToOrderColumns = value != AllowColMoving.NotAllowed;
            }
        }

        public RowSizing RowSizing
        {
            get => _rowSizing;
            set
            {
                _rowSizing = value;
                _grid.AutoSizeRowsMode = value == RowSizing.AutoFree || value == RowSizing.AutoFixed ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                _grid.AllowUserToResizeRows = value != RowSizing.Fixed && value != RowSizing.AutoFixed;
            }
        }
    }

    public partial class UltraGridLayout
    {
        public ViewStyle ViewStyle { get; set; }

        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType, AutoResizeColumnWidthOptions options)
        {
            var visibleOnly = autoSizeType != PerformAutoSizeType.AllRowsInBand;
            var cells = (options & AutoResizeColumnWidthOptions.IncludeCells) != 0;
            var header = (options & AutoResizeColumnWidthOptions.IncludeHeader) != 0;
            var mode = !cells ? DataGridViewAutoSizeColumnsMode.ColumnHeader
                : visibleOnly ? (header ? DataGridViewAutoSizeColumnsMode.DisplayedCells : DataGridViewAutoSizeColumnsMode.DisplayedCellsExceptHeader)
                : (header ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader);
            _grid.AutoResizeColumns(mode);
        }
    }

    public partial class BandsCollection
    {
        public UltraGridBand[] All => this.ToArray();
    }

    public partial class ColumnsCollection
    {
        public UltraGridColumn[] All => this.ToArray();
    }

    public partial class UltraGridBand
    {
        /// <summary>The column of the parent band that holds this band's rows; the one band shown has none.</summary>
        public UltraGridColumn ParentColumn => null;

        /// <summary>Hiding the top band hides the grid; a child band's rows are not shown, so hiding it hides nothing else.</summary>
        public bool Hidden
        {
            get => _childKey == null ? !_grid.Visible : _childHidden;
            set
            {
                if (_childKey == null)
                {
                    _grid.Visible = !value;
                }
                else
                {
                    _childHidden = value;
                }
            }
        }
    }

    public partial class UltraGridColumn
    {
        public object Tag
        {
            get => GridColumn.Tag;
            set => GridColumn.Tag = value;
        }

        public SortDirection InitialSortDirection { get; set; }

        public DefaultableBoolean CellMultiLine
        {
            get => GridColumn.DefaultCellStyle.WrapMode == DataGridViewTriState.True ? DefaultableBoolean.True : DefaultableBoolean.Default;
            set => GridColumn.DefaultCellStyle.WrapMode = value == DefaultableBoolean.True ? DataGridViewTriState.True : DataGridViewTriState.NotSet;
        }
    }

    public partial class ColumnHeader
    {
        private bool _selected;

        public UltraGridColumn Column { get; internal set; }

        public object Tag
        {
            get => _column.HeaderCell.Tag;
            set => _column.HeaderCell.Tag = value;
        }

        /// <summary>Whether the header is selected; a selected header shows highlighted.</summary>
        public bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                _column.HeaderCell.Style.Font = value && _column.DataGridView != null ? new System.Drawing.Font(_column.DataGridView.Font, System.Drawing.FontStyle.Bold) : null;
            }
        }
    }

    public partial class RowsCollection
    {
        /// <summary>Expands all rows; the one band shown has no child rows to open.</summary>
        public void ExpandAll(bool recursive)
        {
        }
    }

    public partial class CellsCollection
    {
        public bool Exists(string key) => _grid.DisplayLayout.Bands[0].Columns.Exists(key);
    }

    public partial class UltraGrid
    {
        public IUIElementDrawFilter DrawFilter { get; set; }

        /// <summary>Writes the cell being edited and the current row to the data source.</summary>
        public void UpdateData()
        {
            EndEdit();
            BindingContext?[DataSource, DataMember]?.EndCurrentEdit();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Mono's grid stays scrolled sideways when it grows wide enough for its columns and drops its scroll bar, so
            // its first columns stayed out of sight with no way to scroll back (the room's building parts).
            var bar = Controls.OfType<HScrollBar>().FirstOrDefault();
            if (bar != null && bar.Value > 0 && Columns.GetColumnsWidth(DataGridViewElementStates.Visible) + (RowHeadersVisible ? RowHeadersWidth : 0) <= ClientSize.Width)
            {
                bar.Value = 0;
                HorizontalScrollingOffset = 0;
                Invalidate();
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // A button column's cell shows its button with the column's button image.
            if (!e.Handled && e.RowIndex >= 0 && e.ColumnIndex >= 0 && Wrap(Columns[e.ColumnIndex]) is UltraGridColumn column &&
                (column.Style == ColumnStyle.Button || column.Style == ColumnStyle.EditButton) && column.CellButtonAppearance.Image is System.Drawing.Image image)
            {
                e.PaintBackground(e.ClipBounds, false);
                var button = System.Drawing.Rectangle.Inflate(e.CellBounds, -1, -1);
                ControlPaint.DrawButton(e.Graphics, button, ButtonState.Normal);
                e.Graphics.DrawImage(image, button.X + (button.Width - image.Width) / 2, button.Y + (button.Height - image.Height) / 2, image.Width, image.Height);
                e.Handled = true;
                return;
            }
            // A cell shows its appearance's background image under its text; an image column's cell shows its image value, no text.
            if (!e.Handled && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                bool imageStyle = Wrap(Columns[e.ColumnIndex]).Style == ColumnStyle.Image;
                System.Drawing.Image cellImage = UltraGridCell.CellAppearance(base.Rows[e.RowIndex].Cells[e.ColumnIndex])?.ImageBackground ?? (imageStyle ? e.Value as System.Drawing.Image : null);
                if (cellImage != null || imageStyle)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                    if (cellImage != null)
                    {
                        e.Graphics.DrawImage(cellImage, e.CellBounds.X + (e.CellBounds.Width - cellImage.Width) / 2, e.CellBounds.Y + (e.CellBounds.Height - cellImage.Height) / 2, cellImage.Width, cellImage.Height);
                    }
                    if (!imageStyle)
                    {
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground);
                    }
                    e.Handled = true;
                    return;
                }
            }
            if (DrawFilter == null || e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0 || base.Rows[e.RowIndex].IsNewRow) return;

            var element = new EditorWithTextUIElement(null, e.CellBounds, this);
            element.SetContext(CellAt(e.RowIndex, e.ColumnIndex));
            using (var brush = new System.Drawing.SolidBrush(e.CellStyle.ForeColor))
            {
                var drawParams = new UIElementDrawParams(element, e.Graphics, e.CellStyle.Font, brush);
                var phases = DrawFilter.GetPhasesToFilter(ref drawParams);
                if ((phases & DrawPhase.BeforeDrawElement) != 0 && DrawFilter.DrawElement(DrawPhase.BeforeDrawElement, ref drawParams))
                {
                    e.Handled = true;
                    return;
                }
                if ((phases & DrawPhase.AfterDrawElement) != 0)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                    DrawFilter.DrawElement(DrawPhase.AfterDrawElement, ref drawParams);
                    e.Handled = true;
                }
            }
        }
    }
}
