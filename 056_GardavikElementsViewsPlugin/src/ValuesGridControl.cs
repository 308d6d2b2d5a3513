/*
 * Shows a WinForms grid that lists data containers, each with a nullable numeric value, and
 * reports which containers the user selects. SetData binds the dictionary directly, so each row
 * wraps a key/value pair whose Key and Value become the grid's columns; it then styles those
 * columns and clears any selection. SelectValues pushes a selection in from outside, while the
 * grid's AfterSelectChange handler pushes the current selection out through ValuesSelected. Column
 * headers hold the caption lines followed by an optional unit line, and each header's Tag records
 * whether that unit line is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.Views.Library.List;
using ColumnHeader = Infragistics.Win.UltraWinGrid.ColumnHeader;

namespace Gardavik.Elements.Views.Plugin
{
  public partial class ValuesGridControl : UserControl, IValuesGridView
  {
    /// <summary>
    /// Cached display layout of the grid, taken after InitializeComponent has built it.
    /// </summary>
    private readonly UltraGridLayout _ultraGridLayout;

    public ValuesGridControl()
    {
      InitializeComponent();
      _ultraGridLayout = valuesUltraGrid.DisplayLayout;
    }

    public event EventHandler<ContainerListEventArgs> ValuesSelected;

    public void SetData(IDictionary<IDataContainer, double?> dataContainerValues, string containerCaption, string valueCaption, string unitCaption, string dataFormatString, string nullDisplayText)
    {
      if (dataContainerValues == null)
      {
        throw new ArgumentNullException("dataContainerValues");
      }

      // Binding comes first so the grid creates the Key and Value columns that the layout step
      // looks up by name.
      valuesUltraGrid.DataSource = dataContainerValues;
      SetGridLayoutProperties(containerCaption, valueCaption, unitCaption, dataFormatString, nullDisplayText);
    }

    public void SelectValues(IList<IDataContainer> selectedContainers)
    {
      if (selectedContainers == null)
      {
        throw new ArgumentNullException("selectedContainers");
      }

      foreach (UltraGridRow row in valuesUltraGrid.Rows)
      {
        // Each row is set either selected or deselected according to Contains, so rows missing
        // from the list lose any earlier selection.
        row.Selected = selectedContainers.Contains(GetContainer(row));
      }
    }

    private void SetGridLayoutProperties(string containerCaption, string valueCaption, string unitOfMeasurement, string dataFormatString, string nullDisplayText)
    {
      // Skips styling when binding produced no band, or the first band has no columns.
      if (!_ultraGridLayout.Bands.All.Any() || !_ultraGridLayout.Bands[0].Columns.All.Any())
      {
        return;
      }

      var band = _ultraGridLayout.Bands[0];
      var comparer = new AlphaNumericStringGridCellComparer();

      foreach (var column in band.Columns)
      {
        column.SortComparer = comparer;
        column.Header.Appearance.TextHAlign = HAlign.Left;
        column.CellClickAction = CellClickAction.RowSelect;
      }

      // The caption is set before the unit, so SetColumnUnit can append its line below the
      // caption.
      SetColumnCaption(band.Columns["Key"], containerCaption);

      var valueColumn = band.Columns["Value"];
      SetColumnCaption(valueColumn, valueCaption);
      SetColumnUnit(valueColumn, unitOfMeasurement);
      valueColumn.Format = dataFormatString;
      valueColumn.NullText = nullDisplayText;
      valueColumn.CellAppearance.TextHAlign = HAlign.Right;

      // Widths are fitted to cell and header text only after all captions are final.
      _ultraGridLayout.PerformAutoResizeColumns(true, PerformAutoSizeType.None, AutoResizeColumnWidthOptions.IncludeHeader);
      UltraGridResetActiveRowCellAndSelectedRows();
    }

    private void SetColumnCaption(UltraGridColumn column, string caption)
    {
      if (column == null)
      {
        throw new ArgumentNullException("column");
      }

      if (caption == null)
      {
        throw new ArgumentNullException("caption");
      }

      var header = column.Header;
      var captionLines = caption.Split('\n');
      int headerLines;

      // An existing unit line is kept as the last line. For example, caption "Flow\nRate" on a
      // header "Old\nkg" gives three header lines ending in kg.
      if (GetHeaderHasUnit(header))
      {
        var unitLine = header.Caption.Split('\n').Last();
        headerLines = captionLines.Length + 1;
        caption = caption + Environment.NewLine + unitLine;
      }
      else
      {
        headerLines = captionLines.Length;
      }

      // The band's header height only ever grows, so the tallest header among its columns sets it.
      if (headerLines > column.Band.ColHeaderLines)
      {
        column.Band.ColHeaderLines = headerLines;
      }

      column.Header.Caption = caption;
    }

    private void SetColumnUnit(UltraGridColumn column, string unitOfMeasurement)
    {
      var header = column.Header;
      var captionLines = header.Caption.Split('\n');
      string caption;

      if (GetHeaderHasUnit(header))
      {
        // An existing unit line is overwritten in place, leaving the caption lines above it
        // unchanged.
        captionLines[captionLines.Length - 1] = unitOfMeasurement;
        caption = string.Join("\n", captionLines);
      }
      else
      {
        var headerLines = captionLines.Length + 1;
        if (headerLines > column.Band.ColHeaderLines)
        {
          column.Band.ColHeaderLines = headerLines;
        }

        caption = header.Caption + Environment.NewLine + unitOfMeasurement;
        SetHeaderHasUnit(header, true);
      }

      header.Caption = caption;
    }

    private static bool GetHeaderHasUnit(ColumnHeader header)
    {
      // A header without a Tag counts as having no unit line.
      return header.Tag != null && (bool)header.Tag;
    }

    private static void SetHeaderHasUnit(ColumnHeader header, bool hasUnit)
    {
      header.Tag = hasUnit;
    }

    private void UltraGridResetActiveRowCellAndSelectedRows()
    {
      valuesUltraGrid.Selected.Rows.Clear();
      valuesUltraGrid.ActiveRow = null;
      // Resetting these appearances drops the active cell and row colours the designer assigned.
      valuesUltraGrid.DisplayLayout.Override.ActiveCellAppearance.Reset();
      valuesUltraGrid.DisplayLayout.Override.ActiveRowAppearance.Reset();
    }

    private void ValuesUltraGridAfterSelectChange(object sender, AfterSelectChangeEventArgs e)
    {
      var valuesSelected = ValuesSelected;

      if (valuesSelected != null)
        valuesSelected(this, new ContainerListEventArgs(GetSelectedContainers()));
    }

    private IList<IDataContainer> GetSelectedContainers()
    {
      return valuesUltraGrid.Selected.Rows.Cast<UltraGridRow>().Select(GetContainer).ToList();
    }

    private static IDataContainer GetContainer(UltraGridRow row)
    {
      // ListObject is the KeyValuePair bound from the dictionary passed to SetData, and its Key is
      // the container.
      return ((KeyValuePair<IDataContainer, double?>)row.ListObject).Key;
    }
  }
}
