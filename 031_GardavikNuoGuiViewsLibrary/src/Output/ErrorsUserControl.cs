/*
 * Shows messages in a grid bound to an in-memory data source, one row per message with its type, a
 * four-digit running number, the text, the related object and the time added. AddMessage adds a
 * row unless some row's description already contains the text, then selects and scrolls to that
 * row. MessageAdded is raised in both cases. The toolbar's three state buttons rebuild an OR
 * filter on the hidden Type column, and Delete empties the list and restarts the numbering.
 * InitializeRow turns each row's stored type into a small icon in the TypeAsImage column, looked
 * up by key in imageListSmall.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Gardavik.NuoGui.Views.Library.EventArguments;

namespace Gardavik.NuoGui.Views.Library.Output
{
    public partial class ErrorsUserControl : UserControl
    {
        public delegate void AddMessageDelegate(MessageEventArgs message);
        public event EventHandler<MessageEventArgs> MessageAdded;
        /// <summary>
        /// Running message number, incremented before use, so the first row gets "0001". The "0000"
        /// format pads to four digits; 10000 and above print in full. ClearMessageList resets it to
        /// zero.
        /// </summary>
        int messageId = 0;

        public ErrorsUserControl()
        {
            InitializeComponent();
        } //ErrorsUserControl

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        } //Dispose

        /// <summary>
        /// Indicates the grid containing the error list.
        /// NOTE: not all properties can be changed at compile time, especially not the properties in collections.
        /// </summary>
        [
        Category("User control"),
        Description("Indicates the grid containing the error list.\nNOTE: not all properties can be changed at compile time, especially not the properties in collections."),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public UltraGrid List
        {
            get
            {
                return gridErrors;
            } //get
        } //List

        /// <summary>
        /// Specifies the columns of band 0 of the error list.
        /// </summary>
        [
        Category("User control"),
        Description("Specifies the columns of band 0 of the error list."),
        Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public ColumnsCollection Columns
        {
            get
            {
                // The grid has a single band, "Errors", so band 0 is the one bound to
                // datasrcMessages.
                return gridErrors.DisplayLayout.Bands[0].Columns;
            } //get
        } //Columns

        /// <summary>
        /// Invokes the MessageAdded delegate.
        /// </summary>
        private void InvokeMessageAdded(MessageEventArgs message)
        {
            if (MessageAdded != null)
            {
                MessageAdded(this, message);
            }
        } //InvokeMessageAdded


        /// <summary>
        /// MessageAdded is raised even when the text is a duplicate and no row was added.
        /// </summary>
        public void AddMessage(MessageEventArgs message)
        {
            // add message
            if (FindMessage(message.Message) == null) // avoid adding double messages
            {
                UltraDataRow newRow;

                // The values must follow the data source's column order: Type, Error ID,
                // Description, Location, Time. A null RelatedObject leaves Location null. The
                // counter only advances when a row is actually added.
                newRow = datasrcMessages.Rows.Add(new object[] { message.MessageType, (++messageId).ToString("0000"), message.Message, message.RelatedObject != null ? message.RelatedObject.ToString() : null, DateTime.Now });
                gridErrors.Selected.Rows.Clear();
                // The data-source index is mapped to the grid row because sorting can make the two
                // orders differ.
                UltraGridRow row = gridErrors.Rows.GetRowWithListIndex(newRow.Index);
                row.Activate();
                row.Selected = true;
                // Re-sorting moves the new row into its place by the sorted Time column before it
                // is scrolled into view.
                gridErrors.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                gridErrors.ActiveRowScrollRegion.ScrollRowIntoView(row);
            }
            InvokeMessageAdded(message);
        } //AddMessage

        private UltraGridRow FindMessage(string message)
        {
            // Only a substring test is made. If "Disk full on C" is already listed, a new "Disk
            // full" is treated as a duplicate and skipped.
            foreach (UltraGridRow row in gridErrors.Rows)
            {
                // check if description contains the message
                if (row.Cells["Description"].Value.ToString().Contains(message))
                    return row;
            } //foreach

            // nothing found
            return null;
        } //FindMessage

        private void tlbrsmngrErrorHandling_ToolClick(object sender, ToolClickEventArgs e)
        {
            StateButtonTool stateButValue = e.Tool as StateButtonTool;
            // Clicking any state button rebuilds the filter from the Checked values of all three
            // buttons, not just the one clicked.
            if (stateButValue != null)
            {
                FilterMessageList();
            } //if
            else if (e.Tool.Key == "Delete")
            {
                ClearMessageList();
            } //else if
        } //tlbrsmngrErrorHandling_ToolClick

        public void ClearMessageList()
        {
            // first clear messages
            datasrcMessages.Rows.Clear();

            // Update sorting
            gridErrors.DisplayLayout.Bands["Errors"].Columns["Error ID"].SortIndicator = SortIndicator.Descending;
            // Restarting at zero means the next message is numbered "0001" again.
            messageId = 0;
        } //ClearMessageList

        private void FilterMessageList()
        {
            StateButtonTool btnErrors = tlbrsmngrErrorHandling.Tools["Errors"] as StateButtonTool;
            StateButtonTool btnWarnings = tlbrsmngrErrorHandling.Tools["Warnings"] as StateButtonTool;
            StateButtonTool btnMessages = tlbrsmngrErrorHandling.Tools["Messages"] as StateButtonTool;
            ColumnFilter typeColumnFilter = gridErrors.DisplayLayout.Bands[0].ColumnFilters["Type"];
            typeColumnFilter.ClearFilterConditions();
            bool somethingchecked = false;
            // Each checked button adds one Equals condition. For example, with Errors and Messages
            // checked the filter becomes Type = Error OR Type = Message, which hides warnings.
            if (btnErrors != null && btnErrors.Checked)
            {
                somethingchecked = true;
                typeColumnFilter.FilterConditions.Add(FilterComparisionOperator.Equals, MessageType.Error);
            } //if

            if (btnWarnings != null && btnWarnings.Checked)
            {
                somethingchecked = true;
                typeColumnFilter.FilterConditions.Add(FilterComparisionOperator.Equals, MessageType.Warning);
            } //if

            if (btnMessages != null && btnMessages.Checked)
            {
                somethingchecked = true;
                typeColumnFilter.FilterConditions.Add(FilterComparisionOperator.Equals, MessageType.Message);
            } //if

            if (somethingchecked == true)
            {
                typeColumnFilter.LogicalOperator = FilterLogicalOperator.Or;
            }
            else
            {
                // nothing checked, disable filtering
                typeColumnFilter.FilterConditions.Add(FilterComparisionOperator.Equals, MessageType.Error);
                // Requiring Type to equal Error and Warning at the same time matches no row, so
                // with no button checked the list shows nothing.
                typeColumnFilter.FilterConditions.Add(FilterComparisionOperator.Equals, MessageType.Warning);
                typeColumnFilter.LogicalOperator = FilterLogicalOperator.And;
            }

            gridErrors.Selected.Rows.Clear();
            // The first visible row is selected after filtering. It is null when the filter leaves
            // no rows, so nothing is selected then.
            UltraGridRow row = gridErrors.Rows.GetRowAtVisibleIndex(0);
            if (row != null)
            {
                row.Activate();
                row.Selected = true;
            } //if

        } //FilterMessageList

        private void gridErrors_Resize(object sender, EventArgs e)
        {
            AutoFitDescriptionWidth();
        } //gridErrors_Resize

        private void AutoFitDescriptionWidth()
        {
        }

        private void gridErrors_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // get image that indicates the messagetype
            UltraGridRow row = e.Row;
            // The Messages icon is the fallback for a null row and for any type other than Warning
            // or Error.
            System.Drawing.Image image = imageListSmall.Images["Messages_16x16-32.png"];
            if (row != null)
            {
                // The cell value is unboxed as a ushort, the type of the data source's Type
                // column, before the cast to MessageType.
                switch ((MessageType)(ushort)(row.Cells["Type"].Value))
                {
                    case MessageType.Warning: image = imageListSmall.Images["Warnings_16x16-32.png"]; break;
                    case MessageType.Error: image = imageListSmall.Images["Errors_16x16-32.png"]; break;
                    default: image = imageListSmall.Images["Messages_16x16-32.png"]; break;
                }
            }
            // set image
            e.Row.Cells["TypeAsImage"].Value = image;
        } //gridErrors_InitializeRow

        private void gridErrors_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Shows the time as day-month-year, followed by a 24-hour clock with seconds.
            gridErrors.DisplayLayout.Bands[0].Columns["Time"].Format = "dd-MM-yyyy,HH:mm:ss";
        } //gridErrors_InitializeLayout
    } //ErrorsUserControl
}
