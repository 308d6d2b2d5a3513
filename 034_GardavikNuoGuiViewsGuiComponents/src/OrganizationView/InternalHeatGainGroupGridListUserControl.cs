/*
 * Shows organisation groups in a grid that cannot be edited or deleted from and selects whole
 * rows, with an extra unbound column holding an icon for each row's internal heat gain type. The
 * layout handler adds that column and sets captions, visible columns, width and scaling. The row
 * handler then fills each top-level row's icon from a dictionary keyed by the row's "IhgType"
 * cell. OrganizationIhg reads the current item of the injected binding source, and UpdateAll
 * raises UpdateCheckEnabledGridListButtons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.OrganizationView;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.Elements.Presenters;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Resources = Gardavik.NuoGui.Views.GuiComponents.Properties.Resources;

namespace Gardavik.NuoGui.Views.GuiComponents.OrganizationView
{
    public partial class InternalHeatGainGroupGridListUserControl : GridListTControl<OrganisationGroup>, IInternalHeatGainGroupGridListView
    {
        /// <summary>
        /// Its Current item is cast to OrganisationIhg on each read of OrganizationIhg; a null
        /// Current gives null.
        /// </summary>
        private readonly BindingSource _bsOrganizationIhg;

        private const string UnboundTypeKey = "UnboundType";

        /// <summary>
        /// One bitmap per type, owned by this control; a row whose IhgType is not one of these
        /// three keys throws KeyNotFoundException when its row is initialized.
        /// </summary>
        private readonly IDictionary<IhgType, Bitmap> _bitmapByIhgType = new Dictionary<IhgType, Bitmap>
        {
            {IhgType.Persons, new Bitmap(Resources.IHGperson.ToBitmap())},
            {IhgType.Equipment, new Bitmap(Resources.IHGdevice.ToBitmap())},
            {IhgType.Lighting, new Bitmap(Resources.IHGlight.ToBitmap())}
        };

        public InternalHeatGainGroupGridListUserControl(BindingSource bsOrganizationIhg)
        {
            _bsOrganizationIhg = bsOrganizationIhg;

            InitializeComponent();
        }

        public OrganisationIhg OrganizationIhg
        {
            get { return (OrganisationIhg) _bsOrganizationIhg.Current; }
        }

        public event EventHandler UpdateCheckEnabledGridListButtons;

        public void RefreshRows()
        {
            // ReloadData makes the grid re-read every row's values from its data source.
            grdList.Rows.Refresh(RefreshRow.ReloadData);
        }


        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                // The bitmaps are created by this control, so it disposes them here.
                foreach(KeyValuePair<IhgType, Bitmap> keyValuePair in _bitmapByIhgType)
                    keyValuePair.Value.Dispose();

                if(components != null)
                    components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Add unbound image column
            AddImageColumn(e.Layout.Bands[0].Columns, UnboundTypeKey);

            // The header captions need to be set
            SetHeaderCaption(new Dictionary<string, string>
            {
                {UnboundTypeKey, string.Empty},
                {"IhgName", PublicResources.Ihg}
            });

            // The "IhgType" column stays hidden but is still read per row to pick the icon.
            SetColumnsVisible(new List<string> {UnboundTypeKey, "IhgName"});

            SetColumnsWidth(new Dictionary<string, int>
            {
                {UnboundTypeKey, 25}
            });

            // Only the name column is listed as scalable; the icon column keeps its 25 pixel
            // width.
            SetColumnsScalable(new List<string> {"IhgName"});
        }

        /// <summary>
        /// Group-by rows and child-band rows are skipped; other rows cast their "IhgType" value to
        /// IhgType to choose the bitmap.
        /// </summary>
        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Don't set image for Grouped rows (and child bands for grouped columns)
            if(!e.Row.IsGroupByRow && !e.Row.HasParent())
                e.Row.Cells[UnboundTypeKey].Value = _bitmapByIhgType[(IhgType) e.Row.Cells["IhgType"].Value];
        }

        private void AddImageColumn(ColumnsCollection columns, string columnKey)
        {
            UltraGridColumn column = columns.Add(columnKey);

            column.DataType = typeof(Image);
            column.Style = ColumnStyle.Image;
        }

        public void UpdateAll()
        {
            // Copying the delegate first means a handler removed after the null check cannot cause
            // a null call.
            var handler = UpdateCheckEnabledGridListButtons;

            if(handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
