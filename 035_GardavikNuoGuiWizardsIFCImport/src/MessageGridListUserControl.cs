/*
 * Grid that lists the import agent's messages with a level icon and the names of the spaces each
 * message refers to. Setting ImportData binds the grid to the agent's message list. On layout the
 * grid inserts an image column first and an object column at index 3, hides the raw level column
 * and the id-list bands, and sorts by level and id. InitializeRow fills each row: the level value
 * picks an image from the list, and the distinct space ids the agent can resolve are joined as
 * Name(Number).
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.ExternalSystems.IFC.Import;
using Gardavik.NuoGui.Wizards.IFCImport.Properties;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Resources = Gardavik.NuoGui.Wizards.IFCImport.Properties.Resources;

namespace Gardavik.NuoGui.Wizards.IFCImport
{
    public class MessageGridListUserControl : UltraGrid
    {
        private IFCImportData _importData;
        private const string LevelImageColumn = "LevelImageColumn";
        private const string ObjectColumn = "ObjectColumn";

        public MessageGridListUserControl()
        {
            InitializeComponent();
        }

        public IFCImportData ImportData
        {
            // Setter only. A null value throws when Messages is read, and reading Messages creates
            // the agent if it wasn't yet.
            set
            {
                _importData = value;
                DataSource = _importData.Messages;
            }
        }

        private void GrdListInitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            ColumnsCollection cols = e.Layout.Bands[0].Columns;

            // insert a first column showing the message level image
            UltraGridColumn firstColumn = cols.Insert(0, LevelImageColumn);
            // Index 0 puts the icon before all bound columns; the object column's index 3 counts
            // this inserted column.
            firstColumn.DataType = typeof(Bitmap);
            firstColumn.Style = ColumnStyle.Image;
            firstColumn.CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            firstColumn.Header.Caption = Resources.BIM_Message_Column_Header_Type;

            // Insert a second column listing the related objects
            UltraGridColumn secondColumn = cols.Insert(3, ObjectColumn);
            secondColumn.Header.Caption = Resources.BIM_Message_Column_Header_Object;

            cols[BIMMessage.PropertyNames.Level].Hidden = true;
            // The id lists are child bands rather than columns, so they are hidden through Bands.
            e.Layout.Bands[BIMMessage.PropertyNames.RelevantObjectIds].Hidden = true;
            e.Layout.Bands[BIMMessage.PropertyNames.RelevantSpaceIds].Hidden = true;

            cols[BIMMessage.PropertyNames.Id].Header.Caption = Resources.BIM_Message_Column_Header_ID;
            cols[BIMMessage.PropertyNames.Message].Header.Caption = Resources.BIM_Message_Column_Header_Omschrijving;
            // Level gets its sort indicator first, then Id; with SortMulti headers the user can
            // change this.
            cols[BIMMessage.PropertyNames.Level].SortIndicator = SortIndicator.Ascending;
            cols[BIMMessage.PropertyNames.Id].SortIndicator = SortIndicator.Ascending;

            InitializeRow += GrdListInitializeRow;
        }

        private void GrdListInitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Skipped until ImportData is set, since the space names come from its agent.
            if (_importData == null || e.Row == null) return;

            // The level value is cast to int and indexes the image list by position, so it has to
            // fall within the list's range.
            var image = levelImageList.Images[(int) e.Row.Cells[BIMMessage.PropertyNames.Level].Value];
            e.Row.Cells[LevelImageColumn].Value = image;

            List<long> ids = new List<long>();
            object relevantSpaceIds = e.Row.Cells[BIMMessage.PropertyNames.RelevantSpaceIds].Value;
            if (relevantSpaceIds != null)
            {
                ids.AddRange((IEnumerable<long>)relevantSpaceIds);
            }
            // Duplicates are dropped so each space is named once; ids 7, 7, 9 give two entries.
            ids = ids.Distinct().ToList();

            string objectList = "";
            Agent.BimSpaceInfo info = new Agent.BimSpaceInfo();
            foreach (long id in ids)
            {
                // Ids the agent can't resolve are skipped; resolved ones are joined with commas,
                // as in Hall(1),Kitchen(2).
                if(_importData.ImportAgent.TryGetBimSpaceInfo(id, out info))
                {
                    objectList += (objectList.Length == 0 ? "" : ",") + info.Name + "(" + info.Number + ")";
                }
            }
            e.Row.Cells[ObjectColumn].Value = objectList;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageGridListUserControl));
            levelImageList = new System.Windows.Forms.ImageList(components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            // 
            // imageList
            // 
            levelImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("levelImageList.ImageStream")));
            levelImageList.TransparentColor = System.Drawing.Color.Transparent;
            levelImageList.Images.SetKeyName(0, "Check Errors.ico");
            levelImageList.Images.SetKeyName(1, "Check Info.ico");
            levelImageList.Images.SetKeyName(2, "Check warning.ico");
            // 
            // GrdList
            // 
            DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            DisplayLayout.MaxRowScrollRegions = 1;
            DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            DisplayLayout.Override.SelectTypeCell = SelectType.None;
            DisplayLayout.Override.SelectTypeCol = SelectType.None;
            DisplayLayout.Override.SelectTypeRow = SelectType.SingleAutoDrag;
            DisplayLayout.ViewStyle = ViewStyle.SingleBand;
            Dock = System.Windows.Forms.DockStyle.Fill;
            Size = new System.Drawing.Size(721, 149);
            InitializeLayout += GrdListInitializeLayout;
            InitializeRow += GrdListInitializeRow;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);

        }
        #endregion
        private IContainer components;
        private System.Windows.Forms.ImageList levelImageList;
    }
}
