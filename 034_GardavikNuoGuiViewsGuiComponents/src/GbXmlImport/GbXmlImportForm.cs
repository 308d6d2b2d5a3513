/*
 * Dialog that lets the user pick a gbXML file, shows its space count and building spaces, and
 * imports it on a background thread. On load it opens a file dialog; if the presenter accepts the
 * file, the text box, count and grid are filled from the presenter, otherwise the form closes with
 * Cancel. Clicking Ok runs the presenter's Process synchronously, then its DoImport on a
 * BackgroundWorker while the parent view shows a progress bar, which the worker's completion
 * handler closes.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Gardavik.NuoGui.Presenters.GuiComponents.GbXmlImport;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.GbXmlImport
{
    public class GbXmlImportForm : Form, IGbXmlImportView
    {
        GbXmlImportPresenter presenter;

        /// <summary>
        /// Parent window that owns the progress bar shown during the import; set once in the
        /// constructor.
        /// </summary>
        IMdiParentView Parentview;

        private IContainer components;
        private OpenFileDialog openFileDialog;
        private UltraPanel pnlButtons;
        private UltraPanel pnlFileName;
        private UltraTextEditor txtFileName;
        private UltraButton btnCancel;
        private UltraButton btnOk;
        private UltraLabel lblFileName;
        private UltraLabel ultraLabel1;
        private UltraNumericEditor numCellCount;
        private GroupBox gbSpaces;
        private UltraGrid grdBuildingSpaces;
        private UltraDataSource ultraDataSource1;
        private UltraDataSource ultraDataSource2;

        public GbXmlImportForm(IMdiParentView parentview)
        {
            // Controls must exist before the presenter is created and initialized against this
            // view.
            InitializeComponent();
            this.Parentview = parentview;

            this.presenter = new GbXmlImportPresenter(this);
            presenter.Init();
        }
        #region IView Implementation

        public PresenterBase ViewPresenter
        {
            get { return presenter; }
            // A presenter of any other type is stored as null.
            set { presenter = value as GbXmlImportPresenter; }
        }

        public string Title
        {
            set { Text = value; }
            get { return Text; }
        }

        #endregion

        public void Init()
        {
        }

        public void DeInit()
        {
        }

        public void DoImport()
        {
            bool importCancelled = true;

            presenter.Process();

            if (importCancelled)
            {
                var bw = new BackgroundWorker();
                bw.DoWork += BwImportDoWork;
                bw.RunWorkerCompleted += BwImportRunWorkerCompleted;

                bw.RunWorkerAsync();

                // A false result from the progress bar is forwarded to the presenter as a cancel
                // request.
                if (!Parentview.ShowProgressBar("gbXML import"))
                {
                    presenter.CancelImport();
                }


                // Setting DialogResult closes the form when it is shown modally.
                DialogResult = DialogResult.OK;
            }
        }

        private void BwImportDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Runs on a thread-pool thread, not the UI thread.
            presenter.DoImport();
        }
        private void BwImportRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            Parentview.CloseProgressBar();
        }
        public void UpdateProgressBar(string caption, int percentage)
        {
            // The parent takes the percentage before the caption, so the arguments are swapped
            // here.
            Parentview.UpdateProgressBar(percentage, caption);
        }

        private void AskFileName()
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                if (presenter.OpenFile(openFileDialog.FileName))
                {
                    txtFileName.Text = openFileDialog.FileName;
                    numCellCount.Value = presenter.CellCount;
                    // Replaces the design-time ultraDataSource2 binding with the presenter's
                    // spaces.
                    grdBuildingSpaces.DataSource = presenter.Spaces;
                }
            }
        }

        private void GbXMLImportFormLoad(object sender, System.EventArgs e)
        {
            AskFileName();
            // An empty path means the file dialog was cancelled or the presenter rejected the
            // file, so the form closes with Cancel.
            if (txtFileName.Text == string.Empty)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            DoImport();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Enter triggers Ok, while Escape or the Annuleer button closes the form with Cancel
        /// through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            UltraGridBand ultraGridBand1 = new UltraGridBand("BuildingSpaces", -1);
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("Building");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("Space");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            UltraDataColumn ultraDataColumn1 = new UltraDataColumn("Building");
            UltraDataColumn ultraDataColumn2 = new UltraDataColumn("Space");
            UltraDataColumn ultraDataColumn3 = new UltraDataColumn("BuildingName");
            UltraDataColumn ultraDataColumn4 = new UltraDataColumn("SpaceName");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GbXmlImportForm));
            this.openFileDialog = new OpenFileDialog();
            this.pnlButtons = new UltraPanel();
            this.btnCancel = new UltraButton();
            this.btnOk = new UltraButton();
            this.pnlFileName = new UltraPanel();
            this.numCellCount = new UltraNumericEditor();
            this.ultraLabel1 = new UltraLabel();
            this.lblFileName = new UltraLabel();
            this.txtFileName = new UltraTextEditor();
            this.gbSpaces = new GroupBox();
            this.grdBuildingSpaces = new UltraGrid();
            this.ultraDataSource2 = new UltraDataSource(this.components);
            this.ultraDataSource1 = new UltraDataSource(this.components);
            this.pnlButtons.ClientArea.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlFileName.ClientArea.SuspendLayout();
            this.pnlFileName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCellCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName)).BeginInit();
            this.gbSpaces.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBuildingSpaces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "gbXML file|*.xml|All Files|*.*";
            // 
            // pnlButtons
            // 
            this.pnlButtons.ClientArea.Controls.Add(this.btnCancel);
            this.pnlButtons.ClientArea.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 350);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(700, 45);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(613, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Annuleer";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(532, 10);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Ok";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // pnlFileName
            // 
            this.pnlFileName.ClientArea.Controls.Add(this.numCellCount);
            this.pnlFileName.ClientArea.Controls.Add(this.ultraLabel1);
            this.pnlFileName.ClientArea.Controls.Add(this.lblFileName);
            this.pnlFileName.ClientArea.Controls.Add(this.txtFileName);
            this.pnlFileName.Dock = DockStyle.Top;
            this.pnlFileName.Location = new System.Drawing.Point(0, 0);
            this.pnlFileName.Name = "pnlFileName";
            this.pnlFileName.Size = new System.Drawing.Size(700, 79);
            this.pnlFileName.TabIndex = 3;
            // 
            // numCellCount
            // 
            this.numCellCount.Location = new System.Drawing.Point(95, 39);
            this.numCellCount.Name = "numCellCount";
            this.numCellCount.PromptChar = ' ';
            this.numCellCount.ReadOnly = true;
            this.numCellCount.Size = new System.Drawing.Size(69, 21);
            this.numCellCount.TabIndex = 15;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(12, 43);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(80, 14);
            this.ultraLabel1.TabIndex = 14;
            this.ultraLabel1.Text = "Aantal ruimten:";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 16);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(53, 14);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = "FileName";
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtFileName.Location = new System.Drawing.Point(95, 12);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(593, 21);
            this.txtFileName.TabIndex = 2;
            // 
            // gbSpaces
            // 
            this.gbSpaces.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbSpaces.Controls.Add(this.grdBuildingSpaces);
            this.gbSpaces.Location = new System.Drawing.Point(0, 85);
            this.gbSpaces.Name = "gbSpaces";
            this.gbSpaces.Size = new System.Drawing.Size(700, 269);
            this.gbSpaces.TabIndex = 4;
            this.gbSpaces.TabStop = false;
            this.gbSpaces.Text = "Ruimten";
            // 
            // grdBuildingSpaces
            // 
            this.grdBuildingSpaces.DataMember = null;
            this.grdBuildingSpaces.DataSource = this.ultraDataSource2;
            this.grdBuildingSpaces.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridBand1.AddButtonCaption = "Spaces";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.RowLayoutStyle = RowLayoutStyle.ColumnLayout;
            this.grdBuildingSpaces.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.grdBuildingSpaces.DisplayLayout.BorderStyle = UIElementBorderStyle.Solid;
            this.grdBuildingSpaces.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.grdBuildingSpaces.DisplayLayout.EmptyRowSettings.ShowEmptyRows = true;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = GradientStyle.Vertical;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.grdBuildingSpaces.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdBuildingSpaces.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.grdBuildingSpaces.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = GradientStyle.Horizontal;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.grdBuildingSpaces.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.grdBuildingSpaces.DisplayLayout.MaxColScrollRegions = 1;
            this.grdBuildingSpaces.DisplayLayout.MaxRowScrollRegions = 1;
            this.grdBuildingSpaces.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.grdBuildingSpaces.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.grdBuildingSpaces.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            this.grdBuildingSpaces.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Dotted;
            this.grdBuildingSpaces.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Dotted;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            this.grdBuildingSpaces.DisplayLayout.Override.CardAreaAppearance = appearance4;
            appearance5.BorderColor = System.Drawing.Color.Silver;
            appearance5.TextTrimming = TextTrimming.EllipsisCharacter;
            this.grdBuildingSpaces.DisplayLayout.Override.CellAppearance = appearance5;
            this.grdBuildingSpaces.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
            this.grdBuildingSpaces.DisplayLayout.Override.CellPadding = 0;
            appearance6.BackColor = System.Drawing.SystemColors.Control;
            appearance6.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance6.BackGradientAlignment = GradientAlignment.Element;
            appearance6.BackGradientStyle = GradientStyle.Horizontal;
            appearance6.BorderColor = System.Drawing.SystemColors.Window;
            this.grdBuildingSpaces.DisplayLayout.Override.GroupByRowAppearance = appearance6;
            appearance7.TextHAlignAsString = "Left";
            this.grdBuildingSpaces.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.grdBuildingSpaces.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            this.grdBuildingSpaces.DisplayLayout.Override.HeaderStyle = HeaderStyle.WindowsXPCommand;
            this.grdBuildingSpaces.DisplayLayout.Override.MergedCellStyle = MergedCellStyle.Always;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            this.grdBuildingSpaces.DisplayLayout.Override.RowAppearance = appearance8;
            this.grdBuildingSpaces.DisplayLayout.Override.RowSelectors = DefaultableBoolean.False;
            this.grdBuildingSpaces.DisplayLayout.Override.SelectTypeCell = SelectType.None;
            this.grdBuildingSpaces.DisplayLayout.Override.SelectTypeCol = SelectType.None;
            this.grdBuildingSpaces.DisplayLayout.Override.SelectTypeRow = SelectType.None;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLight;
            this.grdBuildingSpaces.DisplayLayout.Override.TemplateAddRowAppearance = appearance9;
            this.grdBuildingSpaces.DisplayLayout.ScrollBounds = ScrollBounds.ScrollToLastItem;
            this.grdBuildingSpaces.DisplayLayout.ScrollStyle = ScrollStyle.Immediate;
            this.grdBuildingSpaces.Dock = DockStyle.Fill;
            this.grdBuildingSpaces.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grdBuildingSpaces.Location = new System.Drawing.Point(3, 16);
            this.grdBuildingSpaces.Name = "grdBuildingSpaces";
            this.grdBuildingSpaces.Size = new System.Drawing.Size(694, 250);
            this.grdBuildingSpaces.TabIndex = 3;
            this.grdBuildingSpaces.Text = "ultraGrid1";
            // 
            // ultraDataSource2
            // 
            this.ultraDataSource2.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2});
            this.ultraDataSource2.Band.Key = "BuildingSpaces";
            // 
            // ultraDataSource1
            // 
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn3,
            ultraDataColumn4});
            this.ultraDataSource1.Band.Key = "BuildingSpace";
            // 
            // GbXmlImportForm
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(700, 395);
            this.Controls.Add(this.gbSpaces);
            this.Controls.Add(this.pnlFileName);
            this.Controls.Add(this.pnlButtons);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GbXmlImportForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "gbXML Import";
            this.Load += new System.EventHandler(this.GbXMLImportFormLoad);
            this.pnlButtons.ClientArea.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlFileName.ClientArea.ResumeLayout(false);
            this.pnlFileName.ClientArea.PerformLayout();
            this.pnlFileName.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numCellCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFileName)).EndInit();
            this.gbSpaces.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdBuildingSpaces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
