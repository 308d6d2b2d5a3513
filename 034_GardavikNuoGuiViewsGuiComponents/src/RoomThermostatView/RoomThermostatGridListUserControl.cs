/*
 * Shows one grid row per distribution net and lets the user choose, from a drop-down, which room
 * holds the net's thermostat. The constructor creates the presenter only outside design mode. On
 * load, the grid is bound to the presenter's nets when at least one exists. Layout setup adds two
 * unbound columns; row initialization fills them from the row's net and the presenter. A cell
 * change in the room column writes the chosen room back to the net's data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.RoomThermostatView;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomThermostatView
{
  public class RoomThermostatGridListUserControl : GridListUserControl, IRoomThermostatGridListView
  {
    /// <summary>
    /// Key of the unbound drop-down column whose selection is copied into the net's
    /// RoomWithThermostat.
    /// </summary>
    private const string RoomKey = "UnboundRoom";

    /// <summary>
    /// The relevance column.
    /// </summary>
    private const string RelevanceKey = "UnboundRelevance";

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    private RoomThermostatGridListPresenter RoomThermostatGridListPresenter
    {
      get { return (RoomThermostatGridListPresenter)Presenter; }
    }

    /// <summary>
    /// Counts grid rows, one per bound net, so it is true whenever any net is listed, whether or
    /// not a room has been assigned.
    /// </summary>
    public bool HasRoomThermostat
    {
        get { return grdList.Rows.Count > 0; }
    }

    #region Constructor

    public RoomThermostatGridListUserControl()
    {
      InitializeComponent();

      if (!OperationInfoBase.IsInDesignMode)
      {
        Presenter = new RoomThermostatGridListPresenter(this);
      }
    }

    #endregion

    #region Events

    private void RoomThermostatGridListUserControlLoad(object sender, EventArgs e)
    {
      if (!OperationInfoBase.IsInDesignMode)
      {
        var distNets = RoomThermostatGridListPresenter.DistributionNetLibraryWithRoomThermostat;
        // With no nets, no binding source is set and the grid stays empty, so HasRoomThermostat is
        // false.
        if (distNets.Any())
        {
          ViewBindingSource = new BindingSource(RoomThermostatGridListPresenter.DistributionNetLibraryWithRoomThermostat,
                                                string.Empty);
        }
      }

      // These toolbar and delete settings apply in design mode as well.
      ToolbarVisible = false;
      AllowDeleteRowByKey = false;
    }

    private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
    {
      // Add new columns
      UltraGridBand band = e.Layout.Bands[0];
      ColumnsCollection collection = band.Columns;

      // The unbound columns are added here because the bound list objects have no room or
      // relevance field for the grid to show.
      UltraGridColumn column = collection.Add(RoomKey);
      column.Style = ColumnStyle.DropDownList;
      column.CellClickAction = CellClickAction.Edit;

      column = collection.Add(RelevanceKey);
      column.CellClickAction = CellClickAction.Edit;


      SetHeaderCaption(new Dictionary<string, string>
      {
        { "Name", RoomThermostatGridListUserControlResources.Distribution },
        { RoomKey, RoomThermostatGridListUserControlResources.RoomWithThermostat },
        { RelevanceKey, RoomThermostatGridListUserControlResources.Relevance }
      });
      SetColumnsVisible(new List<string> { "Name", RoomKey, RelevanceKey });
      // The relevance column gets no fixed width.
      SetColumnsWidth(new Dictionary<string, int> { { "Name", 200 }, { RoomKey, 200 } });
      ExtendedLastColumn = true;
    }

    private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
    {
      // Every bound row is a distribution-net library item, so this cast assumes the binding
      // source set on load.
      var libItem = (LibraryItem<DistributionNetData>) e.Row.ListObject;
      CellsCollection cells = e.Row.Cells;

      SetCellReadOnly(cells["Name"], true);
      // A net with no room shows the "unassigned" resource text instead of a room name.
      cells[RoomKey].Value = libItem.Data.RoomWithThermostat != null ? libItem.Data.RoomWithThermostat.ToString() : RoomThermostatGridListUserControlResources.Unassigned;
      // The value list is built only when the cell has none yet, so later calls for the same row
      // keep the list already attached.
      if (cells[RoomKey].ValueList == null)
      {
          cells[RoomKey].ValueList = PossibleRoomsWithThermostat(libItem);
      }

      string relevance = "";
      if (RoomThermostatGridListPresenter.DistributionNetHasAirHandling(libItem))
      {
        relevance = RoomThermostatGridListUserControlResources.AirHandling;
      }

      int numberOfDevicesUsed = RoomThermostatGridListPresenter.NumberOfDevicesUsedByDistributionNet(libItem);
      if (numberOfDevicesUsed > 0)
      {
        // Example: a net with air handling that uses 3 devices gets "AirHandling + 3 Devices"
        // (resource texts); a net with only 1 device gets "1 Device"; a net with neither keeps an
        // empty string.
        relevance += string.Format("{0}{1} {2}", (relevance.Length > 0 ? " + " : ""), numberOfDevicesUsed,
                                   numberOfDevicesUsed != 1 ? RoomThermostatGridListUserControlResources.Devices : RoomThermostatGridListUserControlResources.Device);
      }

      cells[RelevanceKey].Value = relevance;

      SetCellReadOnly(cells[RelevanceKey], true);
    }

    private void GrdListCellChange(object sender, CellEventArgs e)
    {
      UltraGridCell cell = e.Cell;
      // Only the room drop-down maps back to the data; the other columns are read-only or bound.
      if (cell.Column.Key != RoomKey)
      {
        return;
      }

      var libItem = (LibraryItem<DistributionNetData>) cell.Row.ListObject;
      IValueList selectedGroups = cell.ValueListResolved;
      // An index of -1 means no list item is selected, so the net keeps its current room.
      if (selectedGroups != null && (selectedGroups.SelectedItemIndex != -1))
      {
        // Items come from the Room array given as the list's data source, so the cast returns the
        // chosen Room.
        libItem.Data.RoomWithThermostat = (Room)selectedGroups.GetValue(selectedGroups.SelectedItemIndex);
      }
    }

    #endregion

    private BindableValueList PossibleRoomsWithThermostat(LibraryItem<DistributionNetData> distributionNet)
    {
      BindableValueList result = new BindableValueList();
      
      // Sorting by ToString puts the drop-down in the same alphabetical order as the displayed
      // room names.
      Room[] possibleRooms = RoomThermostatGridListPresenter.GetPossibleRoomsWithThermostat(distributionNet).OrderBy(p => p.ToString()).ToArray();
      
      result.DataSource = possibleRooms;

      // The list shares the control's binding context, so its data source is read through the same
      // currency managers as the grid.
      result.BindingContext = BindingContext;
      result.ValueMember = "//";

      return result;
    }

    #region Auto-generated code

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

    #region Windows Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomThermostatGridListUserControl));
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
      this.SuspendLayout();
      // 
      // grdList
      // 
      appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this.grdList.DisplayLayout.Appearance = appearance2;
      this.grdList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this.grdList.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      this.grdList.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this.grdList.DisplayLayout.MaxColScrollRegions = 1;
      this.grdList.DisplayLayout.MaxRowScrollRegions = 1;
      appearance3.BackColor = System.Drawing.SystemColors.Window;
      appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(appearance3.FontData, "appearance2.FontData");
      resources.ApplyResources(appearance3, "appearance2");
      appearance3.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.ActiveCellAppearance = appearance3;
      appearance4.BackColor = System.Drawing.SystemColors.Highlight;
      appearance4.ForeColor = System.Drawing.SystemColors.HighlightText;
      resources.ApplyResources(appearance4.FontData, "appearance3.FontData");
      resources.ApplyResources(appearance4, "appearance3");
      appearance4.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.ActiveRowAppearance = appearance4;
      this.grdList.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this.grdList.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      resources.ApplyResources(appearance5.FontData, "appearance4.FontData");
      resources.ApplyResources(appearance5, "appearance4");
      appearance5.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.CardAreaAppearance = appearance5;
      appearance6.BorderColor = System.Drawing.Color.Silver;
      appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      resources.ApplyResources(appearance6.FontData, "appearance5.FontData");
      resources.ApplyResources(appearance6, "appearance5");
      appearance6.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.CellAppearance = appearance6;
      this.grdList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this.grdList.DisplayLayout.Override.CellPadding = 0;
      appearance7.BackColor = System.Drawing.SystemColors.Control;
      appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance7.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance7.BorderColor = System.Drawing.SystemColors.Window;
      resources.ApplyResources(appearance7.FontData, "appearance6.FontData");
      resources.ApplyResources(appearance7, "appearance6");
      appearance7.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.GroupByRowAppearance = appearance7;
      resources.ApplyResources(appearance8, "appearance7");
      resources.ApplyResources(appearance8.FontData, "appearance7.FontData");
      appearance8.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.HeaderAppearance = appearance8;
      this.grdList.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this.grdList.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
      appearance9.BackColor = System.Drawing.Color.FromArgb(240, 249, 255);
      this.grdList.DisplayLayout.Override.RowAlternateAppearance = appearance9;
      appearance10.BackColor = System.Drawing.SystemColors.Window;
      appearance10.BorderColor = System.Drawing.Color.Silver;
      resources.ApplyResources(appearance10.FontData, "appearance8.FontData");
      resources.ApplyResources(appearance10, "appearance8");
      appearance10.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.RowAppearance = appearance10;
      this.grdList.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      this.grdList.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
      appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
      resources.ApplyResources(appearance11.FontData, "appearance9.FontData");
      resources.ApplyResources(appearance11, "appearance9");
      appearance11.ForceApplyResources = "FontData|";
      this.grdList.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
      this.grdList.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.grdList.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.grdList.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      resources.ApplyResources(this.grdList, "grdList");
      this.grdList.InitializeLayout += GrdListInitializeLayout;
      this.grdList.InitializeRow += GrdListInitializeRow;
      this.grdList.CellChange += GrdListCellChange;
      // 
      // ultraToolbarsManager
      // 
      this.ultraToolbarsManager.MenuSettings.ForceSerialization = true;
      this.ultraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      this.ultraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
      this.ultraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
      // 
      // RoomThermostatGridListUserControl
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Name = "RoomThermostatGridListUserControl";
      this.Load += new System.EventHandler(this.RoomThermostatGridListUserControlLoad);
      ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    #endregion
  }
}
