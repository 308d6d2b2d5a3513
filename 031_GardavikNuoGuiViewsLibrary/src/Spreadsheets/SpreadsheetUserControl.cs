using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace Gardavik.NuoGui.Views.Library.Spreadsheets
{
    /// <summary>
    /// A read-only results table: a grid that fills the control and shows its data source.
    /// </summary>
    public class SpreadsheetUserControl : UserControl
    {
        public SpreadsheetUserControl()
        {
            Grid = new UltraGrid { Dock = DockStyle.Fill, Name = "grdSpreadsheet" };
            Grid.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
            Grid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            Controls.Add(Grid);
        }

        public UltraGrid Grid { get; }

        public object DataSource
        {
            get => Grid.DataSource;
            set => Grid.DataSource = value;
        }
    }
}
