/*
 * Lists one grid row per air handling unit with an editable control-room column, keeping each
 * unit's chosen room consistent with the rooms that currently qualify. As each row initializes,
 * the control raises AhuDependenciesRequested so a listener can fill the event args with the
 * qualifying rooms. The row then reconciles AhuControlRoom.ControlRoom against that list, shows
 * the result in an unbound column and offers the list as a dropdown. A dropdown choice arrives
 * through CellChange and is written back inside an undo area. Both writes resolve UndoRedoArea
 * from ServiceLocator, so it must be registered before rows are initialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.ControlRoomView;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.ControlRoomView
{
    public class AhuGridListUserControl : GridListTControl<AhuData>, IAhuGridListView, IView
    {
        /// <summary>
        /// Key of the unbound column added in GrdListInitializeLayout. It shows the room's display
        /// text, while its value list holds the Room objects themselves.
        /// </summary>
        private const string RoomKey   = "UnboundRoom";
        private       IContainer components;

        public AhuGridListUserControl()
        {
            InitializeComponent();
            MultipleRowSelection = false;
            EditContent = true;
            RowFilters = true;

            // Set after InitializeComponent, which does not touch row height or vertical text
            // alignment.
            grdList.DisplayLayout.Override.DefaultRowHeight = 24;
            grdList.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
        }

        public void SetDataSource(IEnumerable<AhuControlRoom> dataSource)
        {
            // ToArray enumerates the source once and hands the grid a fixed array, so later
            // changes to the source sequence are not seen.
            base.SetDataSource(dataSource.ToArray());
        }

        public event EventHandler<AhuDependenciesEventArgs> AhuDependenciesRequested;

        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand     gridbandMain = e.Layout.Bands[0];
            ColumnsCollection bmColumns    = gridbandMain.Columns;
            // The column is unbound because AhuControlRoom has no property with this key; its cell
            // values are filled per row in GrdListInitializeRow.
            bmColumns.Add(RoomKey);

            SetHeaderCaption(new Dictionary<string, string>
            {
                { nameof(AhuControlRoom.AirHandlingUnit), ControlRoomUserControlResources.AirHandling },
                { RoomKey, ControlRoomUserControlResources.ControlRoom }
            });

            SetColumnsVisible(new List<string> { nameof(AhuControlRoom.AirHandlingUnit), RoomKey });

            SetColumnsWidth(new Dictionary<string, int>
            {
                { nameof(AhuControlRoom.AirHandlingUnit), 200 }
            });
        }

        /// <summary>
        /// Runs for every row the grid initializes, so the reconciliation below can also change the
        /// model while data is only being displayed.
        /// </summary>
        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            AhuControlRoom obj = (AhuControlRoom)e.Row.ListObject;

            var eventArgs = new AhuDependenciesEventArgs(obj.AirHandlingUnit);
            OnAhuDependenciesRequested(eventArgs);
            // Sorted by display text, so First() below picks the alphabetically first room.
            // Example: rooms "B" and "A" become ["A", "B"], and a unit with no room gets "A".
            Room[] roomsQualified = eventArgs.SelectionRoomsQualifyAsControlRoom.OrderBy(p => p.ToString()).ToArray();

            CellsCollection cells = e.Row.Cells;
            SetCellReadOnly(cells[nameof(obj.AirHandlingUnit)], true);

            Room selectedRoom = obj.ControlRoom;
            UndoRedoArea area = ServiceLocator.Container.Resolve<UndoRedoArea>();
            if (selectedRoom != null)
            {
                // A stored room that no longer qualifies is cleared. The row then stays empty in
                // this pass; a later re-initialization would assign the first qualifying room.
                if (!roomsQualified.Contains(selectedRoom))
                {
                    // Model edits made during row setup go through StartInvisible, unlike the
                    // user's edit in GrdListCellChange, which uses Start.
                    using (area.StartInvisible(ControlRoomUserControlResources.ChangeAhuControlRoom))
                    {
                        obj.ControlRoom = null;
                        area.Commit();
                    }
                }
            }
            else
            {
                if (roomsQualified.Any())
                {
                    using (area.StartInvisible(ControlRoomUserControlResources.ChangeAhuControlRoom))
                    {
                        obj.ControlRoom = roomsQualified.First();
                        area.Commit();
                    }
                }
            }

            // When the room is null, the cell value is cleared.
            if (obj.ControlRoom != null)
            {
                cells[RoomKey].Value = obj.ControlRoom.ToString();
            }
            else
            {
                cells[RoomKey].Value = null;
            }

            // A row whose unit has no qualifying room cannot be activated, so no room can be
            // chosen for it.
            SetRowActivation(e.Row, roomsQualified.Any());
            SetCellValueList(cells[RoomKey],
                             roomsQualified,
                             ValueListSortStyle.Ascending,
                             null);
        }

        private void GrdListCellChange(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            if (cell.Column.Key != RoomKey)
            {
                return;
            }

            var       obj = (AhuControlRoom)cell.Row.ListObject;
            IValueList vl = cell.ValueListResolved;
            // An index of -1 means the cell text matches no item in the list, so nothing is
            // written to the model.
            if (vl == null || vl.SelectedItemIndex == -1)
            {
                return;
            }

            UndoRedoArea area = ServiceLocator.Container.Resolve<UndoRedoArea>();
            using (area.Start(ControlRoomUserControlResources.ChangeAhuControlRoom))
            {
                obj.ControlRoom = (Room)vl.GetValue(vl.SelectedItemIndex);
                area.Commit();
            }
        }

        private void OnAhuDependenciesRequested(AhuDependenciesEventArgs eventArgs)
        {
            // Copying the delegate first means an unsubscribe between the null check and the call
            // cannot make the invoke fail.
            EventHandler<AhuDependenciesEventArgs> handler = AhuDependenciesRequested;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AhuGridListUserControl));
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.grdList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.MaxBandDepth = 1;
            this.grdList.DisplayLayout.MaxColScrollRegions = 1;
            this.grdList.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            resources.ApplyResources(this.grdList, "grdList");
            this.grdList.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GrdListInitializeLayout);
            this.grdList.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GrdListInitializeRow);
            this.grdList.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GrdListCellChange);
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
            this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            // 
            // AhuGridListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AhuGridListUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
