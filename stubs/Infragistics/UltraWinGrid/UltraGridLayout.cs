// Stand-in for the Infragistics grid layout: the settings that the DataGridView can show are applied to it.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGridLayout
    {
        private readonly UltraGrid _grid;
        private Appearance _appearance = new Appearance();
        private AutoFitStyle _autoFitStyle;

        internal UltraGridLayout(UltraGrid grid)
        {
            _grid = grid;
            Override = new UltraGridOverride(grid);
            Bands = new BandsCollection(grid);
        }

        public Appearance Appearance
        {
            get => _appearance;
            set
            {
                _appearance = value ?? new Appearance();
                _appearance.Changed += (sender, e) => ApplyAppearance();
                ApplyAppearance();
            }
        }

        public UltraGridOverride Override { get; }

        public BandsCollection Bands { get; }

        public GroupByBox GroupByBox { get; } = new GroupByBox();

        public UIElementBorderStyle BorderStyle { get; set; }

        public DefaultableBoolean CaptionVisible { get; set; }

        public int MaxColScrollRegions { get; set; }

        public int MaxRowScrollRegions { get; set; }

        public ScrollBounds ScrollBounds { get; set; }

        public ScrollStyle ScrollStyle { get; set; }

        public Image FilterDropDownButtonImage { get; set; }

        public Image FilterDropDownButtonImageActive { get; set; }

        public AutoFitStyle AutoFitStyle
        {
            get => _autoFitStyle;
            set
            {
                _autoFitStyle = value;
                _grid.PerformLayout();
            }
        }

        /// <summary>
        /// This stub ignores sizeHiddenColumns, which in Infragistics also sizes hidden columns,
        /// and any type other than AllRowsInBand sizes by the displayed cells only.
        /// </summary>
        public void PerformAutoResizeColumns(bool sizeHiddenColumns, PerformAutoSizeType autoSizeType)
        {
            _grid.AutoResizeColumns(autoSizeType == PerformAutoSizeType.AllRowsInBand ? DataGridViewAutoSizeColumnsMode.AllCells : DataGridViewAutoSizeColumnsMode.DisplayedCells);
        }

        private void ApplyAppearance()
        {
            if (!_appearance.BackColor.IsEmpty)
            {
                _grid.BackgroundColor = _appearance.BackColor;
            }
        }
    }

    public partial class GroupByBox
    {
        public Appearance Appearance { get; set; }

        public Appearance BandLabelAppearance { get; set; }

        public Appearance PromptAppearance { get; set; }

        public string Prompt { get; set; }

        public UIElementBorderStyle BorderStyle { get; set; }
    }

    public partial class UltraGridOverride
    {
        private readonly UltraGrid _grid;
        private DefaultableBoolean _allowUpdate;
        private DefaultableBoolean _allowDelete;
        private DefaultableBoolean _rowSelectors;
        private SelectType _selectTypeRow;
        private Appearance _rowAppearance;
        private Appearance _rowAlternateAppearance;

        internal UltraGridOverride(UltraGrid grid)
        {
            _grid = grid;
        }

        public DefaultableBoolean AllowUpdate
        {
            get => _allowUpdate;
            set { _allowUpdate = value; _grid.ReadOnly = value == DefaultableBoolean.False; }
        }

        public DefaultableBoolean AllowDelete
        {
            get => _allowDelete;
            set { _allowDelete = value; _grid.AllowUserToDeleteRows = value != DefaultableBoolean.False; }
        }

        public DefaultableBoolean RowSelectors
        {
            get => _rowSelectors;
            set { _rowSelectors = value; _grid.RowHeadersVisible = value == DefaultableBoolean.True; }
        }

        public SelectType SelectTypeRow
        {
            get => _selectTypeRow;
            // SelectType.None still lets one row be selected in this stub, while Infragistics then
            // allows no row selection at all.
            set { _selectTypeRow = value; _grid.MultiSelect = value == SelectType.Extended || value == SelectType.ExtendedAutoDrag || value == SelectType.Default; }
        }

        public Appearance RowAppearance
        {
            get => _rowAppearance;
            // Only the back colour is copied, and later changes to the appearance are not followed
            // here, unlike Infragistics, which applies the whole appearance and tracks its
            // changes.
            set { _rowAppearance = value; _grid.RowsDefaultCellStyle.BackColor = value?.BackColor ?? Color.Empty; }
        }

        public Appearance RowAlternateAppearance
        {
            get => _rowAlternateAppearance;
            set { _rowAlternateAppearance = value; _grid.AlternatingRowsDefaultCellStyle.BackColor = value?.BackColor ?? Color.Empty; }
        }

        public CellClickAction CellClickAction { get; set; }

        public FilterUIType FilterUIType { get; set; }

        public HeaderClickAction HeaderClickAction { get; set; }

        public HeaderStyle HeaderStyle { get; set; }

        public UIElementBorderStyle BorderStyleCell { get; set; }

        public UIElementBorderStyle BorderStyleRow { get; set; }

        public int CellPadding { get; set; }

        public Appearance ActiveCellAppearance { get; set; }

        public Appearance ActiveRowAppearance { get; set; }

        public Appearance CardAreaAppearance { get; set; }

        public Appearance CellAppearance { get; set; }

        public Appearance GroupByRowAppearance { get; set; }

        public Appearance HeaderAppearance { get; set; } = new Appearance();

        public Appearance TemplateAddRowAppearance { get; set; }
    }
}
