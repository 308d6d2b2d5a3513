/*
 * Lists distribution nets, one per row, in a grid where the user picks a room with a thermostat
 * for each net, and keeps that choice valid whenever the grid builds a row. On row initialization
 * the control raises DistributionNetDependenciesRequested; handlers fill the event args with the
 * rooms that qualify for the row's net. The row then clears a stored room that is no longer in
 * that list or fills an empty one with the first room by name. It writes the room's text into an
 * unbound column and attaches the qualifying rooms as its dropdown. Later dropdown picks come
 * through CellChange and set ControlRoom inside an undo area resolved from ServiceLocator.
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
    public class DistributionGridListUserControl : GridListTControl<DistributionNetData>, IDistributionGridListView, IView
    {
        /// <summary>
        /// Key of the unbound column created at layout time. Cells get display strings, while the
        /// attached value list carries Room objects.
        /// </summary>
        private const string RoomKey   = "UnboundRoom";
        private       IContainer components;

        public DistributionGridListUserControl()
        {
            InitializeComponent();
            MultipleRowSelection = false;
            EditContent = true;
            RowFilters = true;

            // Applied after InitializeComponent, which leaves row height and vertical text
            // alignment unset.
            grdList.DisplayLayout.Override.DefaultRowHeight = 24;
            grdList.DisplayLayout.Appearance.TextVAlign = VAlign.Middle;
        }

        public void SetDataSource(IEnumerable<DistributionNetControlRoom> dataSource)
        {
            // Materializing with ToArray means the grid binds to a snapshot and the source is
            // enumerated only once.
            base.SetDataSource(dataSource.ToArray());
        }

        public event EventHandler<DistributionNetDependenciesEventArgs> DistributionNetDependenciesRequested;

        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridBand     gridbandMain = e.Layout.Bands[0];
            ColumnsCollection bmColumns    = gridbandMain.Columns;
            // Needed because DistributionNetControlRoom exposes no property under this key;
            // GrdListInitializeRow fills its cells.
            bmColumns.Add(RoomKey);

            SetHeaderCaption(new Dictionary<string, string>
            {
                { nameof(DistributionNetControlRoom.DistributionNet), ControlRoomUserControlResources.Distribution },
                { RoomKey, ControlRoomUserControlResources.RoomWithThermostat }
            });

            SetColumnsVisible(new List<string> { nameof(DistributionNetControlRoom.DistributionNet), RoomKey });

            SetColumnsWidth(new Dictionary<string, int>
            {
                { nameof(DistributionNetControlRoom.DistributionNet), 200 }
            });
        }

        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // The cast assumes every bound row object is a DistributionNetControlRoom; any other
            // list object throws InvalidCastException here.
            DistributionNetControlRoom obj = (DistributionNetControlRoom)e.Row.ListObject;

            var eventArgs = new DistributionNetDependenciesEventArgs(obj.DistributionNet);
            OnDistributionNetDependenciesRequested(eventArgs);
            // Ordering by ToString matches the text later shown in the cell, and makes First() the
            // alphabetically first room. Example: "Office" and "Hall" sort to ["Hall", "Office"],
            // so an unset net gets "Hall".
            Room[] roomsQualified = eventArgs.SelectionRoomsQualifyForThermostat.OrderBy(p => p.ToString()).ToArray();

            CellsCollection cells = e.Row.Cells;
            SetCellReadOnly(cells[nameof(obj.DistributionNet)], true);

            Room selectedRoom = obj.ControlRoom;
            UndoRedoArea area = ServiceLocator.Container.Resolve<UndoRedoArea>();
            if (selectedRoom != null)
            {
                // If the stored room is not among the qualifying rooms it is set to null. The
                // empty value then stays for this pass rather than being replaced by the first
                // room.
                if (!roomsQualified.Contains(selectedRoom))
                {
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
                    // Automatic assignment happens only when the net has no room and at least one
                    // room qualifies; an empty list leaves ControlRoom null.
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
                // The cell always mirrors the model after reconciliation, so a cleared room also
                // blanks the cell.
                cells[RoomKey].Value = obj.ControlRoom.ToString();
            }
            else
            {
                cells[RoomKey].Value = null;
            }

            // Rows with an empty qualifying list are deactivated, so the user cannot open an empty
            // dropdown.
            SetRowActivation(e.Row, roomsQualified.Any());
            SetCellValueList(cells[RoomKey],
                             roomsQualified,
                             ValueListSortStyle.Ascending,
                             null);
        }

        private void GrdListCellChange(object sender, CellEventArgs e)
        {
            var cell = e.Cell;
            // Other columns are ignored; the net column itself is read-only.
            if (cell.Column.Key != RoomKey)
            {
                return;
            }

            var       obj = (DistributionNetControlRoom)cell.Row.ListObject;
            IValueList vl = cell.ValueListResolved;
            // SelectedItemIndex is -1 when the edited text matches no list item; such edits leave
            // the model unchanged.
            if (vl == null || vl.SelectedItemIndex == -1)
            {
                return;
            }

            UndoRedoArea area = ServiceLocator.Container.Resolve<UndoRedoArea>();
            using (area.Start(ControlRoomUserControlResources.ChangeDistributionNetControlRoom))
            {
                // GetValue returns the Room object stored in the value list, not the text shown in
                // the cell.
                obj.ControlRoom = (Room)vl.GetValue(vl.SelectedItemIndex);
                area.Commit();
            }
        }

        private void OnDistributionNetDependenciesRequested(DistributionNetDependenciesEventArgs eventArgs)
        {
            // The local copy keeps the invoke safe from a handler being removed right after the
            // null check.
            EventHandler<DistributionNetDependenciesEventArgs> handler = DistributionNetDependenciesRequested;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are disposed only on an explicit Dispose, not from a finalizer.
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DistributionGridListUserControl));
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
            // DistributionGridListUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DistributionGridListUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
