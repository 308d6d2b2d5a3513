/*
 * Lists the variants of one project version in a single-band grid. An image column marks the
 * version's current variant, and the Delete toolbar button is hidden while that variant is
 * selected. The layout handler adds the unbound image column and sets captions, visibility, widths
 * and sorting; the row handler fills in the mark, and both the row and selection handlers recheck
 * the button.
 */
using Gardavik.Elements.Common;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.Presenters.GuiComponents.VariantsView;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.VariantsView
{
    using Infragistics.Win.UltraWinGrid;
    using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Represents a <see cref="VariantGridListUserControl"/>.
    /// </summary>
    public partial class VariantGridListUserControl :
        // Views
        GridListTControl<Variant>,
        IVariantGridListView
    {
        #region constants

        /// <summary>
        /// Key of the unbound image column, used both to create the column and to address its
        /// cells.
        /// </summary>
        private const string SetDefaultKey = "SetDefault";

        #endregion

        public VariantGridListUserControl(ProjectVersion projectVersion)
        {
            InitializeComponent();

            ProjectVersion = projectVersion;
            // Runs after InitializeComponent, which sets this to false, so multi-row selection is
            // the setting that takes effect.
            MultipleRowSelection = true;
        }

        #region properties

        /// <summary>
        /// Dereferenced in every row and selection check, so it must not be null.
        /// </summary>
        private ProjectVersion ProjectVersion { get; }

        #endregion

        #region event handling

        void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The column has no backing property on Variant, so its values are set row by row in
            // GrdListInitializeRow.
            AddUnboundSetDefaultColumn(e.Layout.Bands[0].Columns);

            SetHeaderCaption(new Dictionary<string, string>
            {
                {SetDefaultKey , string.Empty},
                {"Name", "Name"}
            });

            SetColumnsVisible(new List<string>
            {
                SetDefaultKey,
                "Name"
            });

            // Only the mark column gets a fixed width of 25; Name is the scalable column and fills
            // the rest.
            SetColumnsWidth(new Dictionary<string, int>
            {
                {SetDefaultKey, 25}
            });

            SetColumnsScalable(new List<string>
            {
                "Name"
            });

            SetColumnsSortIndicators(new Dictionary<string, SortIndicator>
            {
                {"Name", SortIndicator.Ascending}
            });
        }

        private void AddUnboundSetDefaultColumn(ColumnsCollection columns)
        {
            UltraGridColumn column = columns.Add(SetDefaultKey);
            column.DataType = typeof(System.Drawing.Image);
            column.Style = ColumnStyle.Image;
        }

        void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Group-by rows and child rows carry no variant of their own, so they are skipped.
            if (!e.Row.IsGroupByRow && !e.Row.HasParent())
            {
                // Compared by reference with the current variant: the matching row gets a new
                // bitmap of the default icon, and every other row gets an empty cell.
                e.Row.Cells[SetDefaultKey].Value = e.Row.ListObject == ProjectVersion.CurrentVariant ? new System.Drawing.Bitmap(Properties.Resources.Default.ToBitmap()) : null;

                CheckDeleteButtonVisibility();
            }
        }

        void GrdListAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            CheckDeleteButtonVisibility();
        }

        #endregion

        #region private methods

        private void CheckDeleteButtonVisibility()
        {
            // Example: if the current variant is one of two selected rows, Delete is hidden;
            // selecting only other variants shows it again.
            if (GetSelectedItems().Contains(ProjectVersion.CurrentVariant))
            {
            HideButtonRange(new[] { Presenters.Library.StandardButton.Delete.ToString() });
            }
            else
            {
            ShowButtonRange(new[] { Presenters.Library.StandardButton.Delete.ToString() });
            }
        }
        #endregion
    }
}
