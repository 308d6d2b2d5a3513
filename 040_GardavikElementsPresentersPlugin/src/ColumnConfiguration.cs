namespace Gardavik.Elements.Presenters.Plugin {
    using System;

    using Gardavik.ComponentModel.DataAnnotations;

    /// <summary>
    ///  The configuration of a column or band.
    /// </summary>
    public class ColumnConfiguration {
        /// <summary>
        /// Marks a column that is not ordered by edit sort number.
        /// </summary>
        public const int IrrelevantSortNumber = -1;

        /// <summary>
        /// Creates a column configuration.
        /// </summary>
        public ColumnConfiguration(string caption, string tooltip, string category, string unitOfMeasurement, HorizontalAlign horizontalAlign, string format, string nullDisplayText, bool visible, TypographyWidth width, string reference, bool enable3DVisualization) {
            Caption = caption;
            Tooltip = tooltip;
            Category = category;
            UnitOfMeasurement = unitOfMeasurement;
            HorizontalAlign = horizontalAlign;
            Format = format;
            NullDisplayText = nullDisplayText;
            Visible = visible;
            Width = width;
            Reference = reference;
            Enable3DVisualization = enable3DVisualization;
        }

        /// <summary>
        /// Leaves all settings at their defaults, including EditSortNumber at IrrelevantSortNumber.
        /// </summary>
        internal ColumnConfiguration() {}

        /// <summary>
        /// May be called after construction; values are replaced, not merged.
        /// </summary>
        internal void InitEditable(bool enableValueEdit, int editSortNumber, Type editValueType) {
            EnableValueEdit = enableValueEdit;
            EditSortNumber = editSortNumber;
            EditValueType = editValueType;
        }

        /// <summary>
        /// Gets the caption of a column or band.
        /// </summary>
        public string Caption { get; }
        
        /// <summary>
        /// Gets the hint of a column or band.
        /// </summary>
        public string Tooltip { get; }

        /// <summary>
        /// Gets the category of a column. Columns with the same category are placed together in the grid. Columns will be alphabetically sorted, first on category and then on caption.
        /// </summary>
        public string Category { get; }

        /// <summary>
        /// A text (for US) to be shown as unit of measurement behind a value.
        /// </summary>
        public string UnitOfMeasurement { get; }

        /// <summary>
        /// Gets the horizontal alignment of a column or band.
        /// </summary>
        public HorizontalAlign HorizontalAlign { get; }

        /// <summary>
        /// Gets the format of a column.
        /// </summary>
        public string Format { get; }

        /// <summary>
        /// Formatting for Null value.
        /// </summary>
        public string NullDisplayText { get; }

        /// <summary>
        /// Gets the visible of a column or band.
        /// </summary>
        public bool Visible { get; }

        /// <summary>
        /// Gets the width of a column or band.
        /// </summary>
        public TypographyWidth Width { get; }

        /// <summary>
        /// Gets or sets the width in points calculated by an format algorithm.
        /// </summary>
        public double CalculatedWidthInPoint { get; set; }

        /// <summary>
        /// Gets the reference as defined in the attribute definition.
        /// </summary>
        public string Reference { get; }

        /// <summary>
        /// Gets whether there is a 3D visualization for this column definition.
        /// </summary>
        public bool Enable3DVisualization { get; }

        /// <summary>
        /// Gets whether editing this column is enabled.
        /// </summary>
        public bool EnableValueEdit { get; private set; }

        /// <summary>
        /// Gets the edit sort number. This way specific columns will be sorted according to the sort number, even if their categories are different.
        /// </summary>
        public int EditSortNumber { get; private set; } = IrrelevantSortNumber;

        /// <summary>
        /// Gets the type of a column, necessary for editing the value.
        /// </summary>
        public Type EditValueType { get; private set; }
    }
}
