/*
 * Shows Group items in an Infragistics grid, adding an unbound edit-button column, setting
 * captions, widths and visible columns, and raising GroupsSelected when rows are selected. On
 * InitializeLayout the edit column is added first, then captions, visibility and widths are
 * applied. The NameCaption, CalculatedIsRelevant and EditColumnIsVisible setters store their value
 * and reapply captions or visibility at once, so a change takes effect both before and after
 * layout.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Plugin.Properties;
using Resources = Gardavik.Elements.Views.Plugin.Properties.Resources;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.Elements.Views.Plugin
{
    public partial class GroupGridListUserControl : GridListTControl<Group>, IGroupGridListView
    {
        #region Fields

        /// <summary>
        /// Key of the unbound button column; the same key places it in the visibility list.
        /// </summary>
        private const string EditGroupKey = "EditGroup";

        /// <summary>
        /// Stays null until NameCaption is set, and null makes SetCaptions fall back to the
        /// resource caption for Name.
        /// </summary>
        private string _nameCaption;
        private bool _calculatedIsRelevant;
        private bool _editColumnIsVisible;

        #endregion

        public GroupGridListUserControl()
        {
            InitializeComponent();

            EditContent = true;
            RowSelectors = true;
            RowFilters = true;
            ExtendedLastColumn = false;

            grdList.DisplayLayout.Override.DefaultRowHeight = 24;
            grdList.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
        }

        public bool EditColumnIsVisible
        {
            get { return _editColumnIsVisible; }
            set
            {
                _editColumnIsVisible = value;
                SetVisibility();
            }
        }

        #region Grid Events

        private void GrdListOnInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The edit column must exist before SetVisibility runs, because its list can name
            // EditGroupKey.
            AddEditColumn(e.Layout.Bands[0]);
            SetCaptions();
            SetVisibility();

            // Widths are set only for the three bound columns; the edit column keeps the 20 passed
            // when it was added.
            SetColumnsWidth(new Dictionary<string, int> { { "UseInCalculations", 50 }, { "Name", 200 }, { "Description", 200 } });
        }

        #endregion

        #region Private

        private void AddEditColumn(UltraGridBand band)
        {
            var editColumn = ControlsHelper.AddUnboundColumn(band, EditGroupKey, string.Empty, 20);
            editColumn.Style = ColumnStyle.Button;
            // Shows the button in every row rather than only in the active cell, so the edit image
            // stays visible.
            editColumn.ButtonDisplayStyle = ButtonDisplayStyle.Always;
            editColumn.CellButtonAppearance.Image = imageList.Images["Edit.ico"];
            editColumn.CellButtonAppearance.ImageVAlign = VAlign.Middle;
            // An empty default value leaves the button cell with no text, only the edit image.
            editColumn.DefaultCellValue = "";
            editColumn.AllowGroupBy = DefaultableBoolean.False;
        }

        private void SetCaptions()
        {
            // NameCaption replaces the Name header only when it is not null; the other two headers
            // always come from resources.
            SetHeaderCaption(new Dictionary<string, string> { { "UseInCalculations", Resources.GroupGridListUserControl_UseInCalculationsColumnHeaderCaption }, { "Name", NameCaption ?? Resources.GroupGridListUserControl_NameColumnHeaderCaption }, { "Description", Resources.GroupGridListUserControl_DescriptionColumnHeaderCaption } });
        }

        private void SetVisibility()
        {
            // Each insert goes to index 0 and the edit column is inserted last. With both flags
            // true the order is EditGroup, UseInCalculations, Name, Description; with both false
            // only Name and Description are listed.
            var visibleCols = new List<string> { "Name", "Description" };

            if (CalculatedIsRelevant)
            {
                visibleCols.Insert(0, "UseInCalculations");
            }

            if (EditColumnIsVisible)
            {
                visibleCols.Insert(0, EditGroupKey);
            }

            SetColumnsVisible(visibleCols);
        }

        #endregion

        #region Events

        private void GrdListOnAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            var groups = GetSelectedItems().ToList();

            // An empty selection raises nothing, so subscribers never receive an empty list.
            if (groups.Count > 0)
            {
                InvokeGroupsSelected(groups);
            }
        }

        public event System.EventHandler<GroupsEventArgs> GroupsSelected;

        private void InvokeGroupsSelected(IList<Group> groups)
        {
            // With no subscribers, the null check turns this call into a no-op.
            GroupsSelected?.Invoke(this, new GroupsEventArgs(groups));
        }

        #endregion

        #region Implementation of IGroupGridListView
        public UltraGrid Grid
        {
            get
            {
                return grdList;
            }
        }

        public string NameCaption
        {
            get
            {
                return _nameCaption;
            }
            set
            {
                _nameCaption = value;
                SetCaptions();
            }
        }

        public bool CalculatedIsRelevant
        {
            get
            {
                return _calculatedIsRelevant;
            }
            set
            {
                _calculatedIsRelevant = value;
                SetVisibility();
            }
        }
        #endregion
    }
}
