/*
 * A WinForms user control that shows a text report in a read-only TX Text Control and lets the
 * user print it or export it. Outside design mode, the constructor resolves services, builds a
 * TextReportOutputPresenter with this control as its view, and stores it in Presenter. Print and
 * Export toolbar clicks are sent to that presenter. The public methods below implement
 * ITextReportOutputView. Printing copies the control's text into _textToPrint, and the PrintPage
 * handler uses it up page by page. The font read from the text control at construction is shared
 * by printing, PDF saving and restoring the screen view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinToolbars;
using TXTextControl;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView {
    public sealed class TextReportOutputUserControl : UserControlBase, ITextReportOutputView {
        /// <summary>
        /// Point sizes: SaveFontSize is used only for PDF export and PrintFontSize only for paper
        /// printing; the screen keeps _viewFont.
        /// </summary>
        private const float SaveFontSize = 6.5f;
        private const float PrintFontSize = 8.0f;

        /// <summary>
        /// Text still waiting to be printed. It is filled only after the print dialog returns OK,
        /// and each PrintPage call cuts off the part already drawn.
        /// </summary>
        private string _textToPrint;
        /// <summary>
        /// Assigned only outside design mode. The PDF and print paths read its FontFamily, so they
        /// depend on the constructor having taken that branch.
        /// </summary>
        private readonly Font _viewFont;
        private const string DefaultPrinter = "Display";

        static TextReportOutputUserControl() {
            // A static constructor, so the library-wide default formatting printer is set before
            // the first instance is built.
            TextControl.DefaultFormattingPrinter = TextReportOutputUserControl.DefaultPrinter;
        }

        public TextReportOutputUserControl() {
            InitializeComponent();

            // The service lookups are skipped in design mode, so the designer can host the control
            // without a container.
            if (!OperationInfoBase.IsInDesignMode) {
                EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                PluginModuleInfoContainer moduleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                ProjectVersion projectVersion = projectManager.CurrentProjectVersion;
                ReportResultContainerFacade resultContainer = new ReportResultContainerFacade(projectVersion, moduleInfoContainer);
                UndoRedoArea undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
                Gardavik.Elements.Config.ApplicationSettings applicationSettings = ServiceLocator.Container.Resolve<Gardavik.Elements.Config.ApplicationSettings>();

                Presenter = new TextReportOutputPresenter(
                    this, eventAggregator, moduleInfoContainer, projectVersion, resultContainer, undoRedoArea, applicationSettings);

                // The font is captured before the view mode changes, and SaveDocumentAsPdf later
                // restores this exact instance.
                _viewFont = textControl.Font;
                textControl.ViewMode = ViewMode.Draft;
                // InitializeComponent has already set "Standard" on the instance, so this line
                // overrides it.
                textControl.FormattingPrinter = TextReportOutputUserControl.DefaultPrinter;
            }
        }

        #region View Implementation

        public void ShowTextReportOutput(string textReportOutput) {
            // For null or empty output, a resource message is shown instead and Print and Export
            // are disabled, so those tools never act on that message.
            bool outputIsValid = !string.IsNullOrEmpty(textReportOutput);
            textControl.Text = outputIsValid ? textReportOutput : TextReportOutputUserControlResources.OutputNotFound;
            ultraToolbarsManager.Tools["Print"].SharedProps.Enabled = outputIsValid;
            ultraToolbarsManager.Tools["Export"].SharedProps.Enabled = outputIsValid;
        }

        public void SetTitleMdiChild(string text) {
            // Only an MDI child form gets the title; in any other host this does nothing.
            if (ParentForm != null && ParentForm.IsMdiChild) {
                ParentForm.Text = text;
            }
        }

        public void PrintDocument(string documentName) {
            ultraPrintDocument.DocumentName = documentName;
            // PageSettings margins are in hundredths of an inch, so 33 is about a third of an inch
            // and 67 about two thirds.
            ultraPrintDocument.DefaultPageSettings = new System.Drawing.Printing.PageSettings() {
                Margins = new System.Drawing.Printing.Margins() {
                    Left = 33,
                    Right = 33,
                    Top = 67,
                    Bottom = 67
                }
            };

            ultraPrintDocument.Header.TextLeft = documentName;
            ultraPrintDocument.Header.TextCenter = DateTime.Now.Date.ToString("dd-MM-yyyy");
            ultraPrintDocument.Header.TextRight = "[Page #]";
            ultraPrintDocument.Header.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraPrintDocument.Header.BorderSides = Border3DSide.Bottom;
            ultraPrintDocument.PageBody.Margins.Top = 15;

            PrintDialog printDialog = new PrintDialog { Document = ultraPrintDocument };
            DialogResult result = printDialog.ShowDialog();
            // Cancelling leaves _textToPrint untouched; on OK it is set just before Print, so the
            // first PrintPage call starts with the full text.
            if (result == DialogResult.OK) {
                _textToPrint = textControl.Text;
                ultraPrintDocument.Print();
            }
        }

        public void SaveDocumentAsPdf(string reportFilePath) {
            // An empty path is rejected with the same exception as null.
            if (string.IsNullOrEmpty(reportFilePath)) {
                throw new ArgumentNullException("reportFilePath");
            }
            // The PDF is saved at a smaller font in Preview mode, then Draft mode and the view
            // font are put back, so the on-screen report looks the same afterwards. If Save
            // throws, the restore lines still run before the using block disposes the
            // temporary font.
            using (Font saveFont = new Font(_viewFont.FontFamily.Name, SaveFontSize)) {
                try {
                    textControl.ViewMode = ViewMode.Preview;
                    textControl.Font = saveFont;
                    textControl.Save(reportFilePath, StreamType.AdobePDFFormat);
                } finally {
                    textControl.ViewMode = ViewMode.Draft;
                    textControl.Font = _viewFont;
                }
            }
        }

        /// <summary>
        /// Returns false and a null path when the dialog is cancelled. The suggested name joins
        /// both parts, so "Report" and "A" become "Report - A".
        /// </summary>
        public bool TryGetDocumentFilePathForSaving(string suggestedDocumentName, string variantName, out string documentFilePath) {
            using (SaveFileDialog dialog = new SaveFileDialog()) {
                dialog.Filter = TextReportOutputUserControlResources.GetDocumentFilePathForSaving_TxtFilter;
                dialog.Title = TextReportOutputUserControlResources.GetDocumentFilePathForSaving_Title;
                dialog.RestoreDirectory = true;
                dialog.OverwritePrompt = true;
                dialog.FileName = suggestedDocumentName + " - " + variantName;
                bool documentFilePathSpecified = dialog.ShowDialog() == DialogResult.OK;
                documentFilePath = documentFilePathSpecified ? dialog.FileName : null;
                return documentFilePathSpecified;
            }
        }

        public void SaveDocument(string documentText, string documentFilePath) {
            // Only null is checked here; File.WriteAllText itself throws ArgumentException for an
            // empty path.
            if (documentFilePath == null) {
                throw new ArgumentNullException("documentFilePath");
            }
            // Any existing file is replaced; the save dialog's OverwritePrompt already asked the
            // user.
            File.WriteAllText(documentFilePath, documentText);

            OpenDocumentOnRequest(documentFilePath);
        }

        #endregion

        private void OpenDocumentOnRequest(string documentFilePath) {
            // The right-to-left options are added only when the control is right-to-left; 0 means
            // no extra options.
            if (MessageBox.Show(TextReportOutputUserControlResources.OpenFileQuestion,
                                TextReportOutputUserControlResources.OpenFileTitle,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1,
                                (RightToLeft == RightToLeft.Yes ? MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign : 0)) ==
                DialogResult.Yes)
            {
                // With a file path, Process.Start opens the file in the application the shell
                // associates with it.
                System.Diagnostics.Process.Start(documentFilePath);
            }
        }

        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e) {
            // The keys match the ButtonTool keys created in InitializeComponent; any other key
            // falls through and does nothing.
            String toolTag = e.Tool.Key;
            switch (toolTag) {
                case "Print":
                    ((TextReportOutputPresenter) Presenter).PrintTextReportOutput();
                    break;
                case "Export":
                    ((TextReportOutputPresenter) Presenter).ExportToFile();
                    break;
            }
        }

        /// <summary>
        /// Each call prints as much of the remaining text as fits inside the margins and keeps the
        /// rest for the next page.
        /// </summary>
        private void UltraPrintDocumentPrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            using (Font printFont = new Font(_viewFont.FontFamily.Name, PrintFontSize)) {
                int chars, lines;
                // Measuring and drawing use the same font, format and bounds, so chars matches the
                // text DrawString fits in the rectangle. Example: with 5000 characters left and
                // 3200 fitting, 1800 remain and another page follows.
                e.Graphics.MeasureString(_textToPrint, printFont,
                                         e.MarginBounds.Size, StringFormat.GenericTypographic,
                                         out chars, out lines);

                e.Graphics.DrawString(
                    _textToPrint, printFont, Brushes.Black,
                    e.MarginBounds, StringFormat.GenericTypographic);

                _textToPrint = _textToPrint.Substring(chars);

                // printDocument must receive signal whether there were more pages to print
                // best is to say more pages are available as long as there is text left to print
                // the last page will detect when there is nothing more to print and thus print nothing
                e.HasMorePages = _textToPrint.Length > 0;
            }
        }

        #region Member data

        /// <summary>
        /// Holds the non-control components (print document, image lists, toolbars manager), which
        /// Dispose releases.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel tblTextReportOutput;
        private Infragistics.Win.Printing.UltraPrintDocument ultraPrintDocument;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.ImageList imageListSmall;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Bottom;
        private TXTextControl.TextControl textControl;

        #endregion // Member data
        
        #region Base overrides

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Toolbar buttons and manager-level tools share the keys "Print" and
        /// "Export", which is how Tools["Print"] in ShowTextReportOutput reaches the shared
        /// properties, images and Ctrl+P or Ctrl+E shortcuts. BeginInit/EndInit and
        /// Suspend/ResumeLayout wrap the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new ComponentResourceManager(typeof(TextReportOutputUserControl));
            Infragistics.Win.UltraWinToolbars.UltraToolbar TextReportOutputToolBar = new UltraToolbar("TextReportOutputToolBar");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolStripButtonPrint = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolStripButtonSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.tblTextReportOutput = new System.Windows.Forms.TableLayoutPanel();
            this.textControl = new TXTextControl.TextControl();
            this.ultraPrintDocument = new Infragistics.Win.Printing.UltraPrintDocument(this.components);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._MvpUserControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MvpUserControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MvpUserControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Print");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Export");
            this.tblTextReportOutput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // tblTextReportOutput
            // 
            resources.ApplyResources(this.tblTextReportOutput, "tblTextReportOutput");
            this.tblTextReportOutput.Controls.Add(this.textControl, 0, 0);
            this.tblTextReportOutput.Name = "tblTextReportOutput";
            // 
            // textControl
            // 
            resources.ApplyResources(this.textControl, "textControl");
            this.textControl.EditMode = TXTextControl.EditMode.ReadOnly;
            this.textControl.FormattingPrinter = "Standard";
            this.textControl.Name = "textControl";
            this.textControl.PageMargins.Bottom = 67.01D;
            this.textControl.PageMargins.Left = 32.99D;
            this.textControl.PageMargins.Right = 32.99D;
            this.textControl.PageMargins.Top = 67.01D;
            this.textControl.PageSize.Height = 1169.03D;
            this.textControl.PageSize.Width = 827.01D;
            this.textControl.UserNames = null;
            // 
            // ultraPrintDocument
            // 
            this.ultraPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.UltraPrintDocumentPrintPage);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Print.ico");
            this.imageListLarge.Images.SetKeyName(1, "Save.ico");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "Print.ico");
            this.imageListSmall.Images.SetKeyName(1, "Save.ico");
            // 
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageListLarge = this.imageListLarge;
            this.ultraToolbarsManager.ImageListSmall = this.imageListSmall;
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ShowQuickCustomizeButton = false;

            TextReportOutputToolBar.DockedColumn = 0;
            TextReportOutputToolBar.DockedRow = 0;
            TextReportOutputToolBar.NonInheritedTools.AddRange(new ToolBase[] {
            toolStripButtonPrint,
            toolStripButtonSave});
            resources.ApplyResources(TextReportOutputToolBar, "ultraToolbar1");
            this.ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] {
            TextReportOutputToolBar});
            // 
            // buttonTool3
            // 
            appearance1.Image = "Print.ico";
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = "Print.ico";
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            // 
            // buttonTool4
            // 
            appearance3.Image = "Save.ico";
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = "Save.ico";
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerToolClick);
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Left
            // 
            this._MvpUserControlBase_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MvpUserControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._MvpUserControlBase_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._MvpUserControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MvpUserControlBase_Toolbars_Dock_Area_Left, "_MvpUserControlBase_Toolbars_Dock_Area_Left");
            this._MvpUserControlBase_Toolbars_Dock_Area_Left.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Left";
            this._MvpUserControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Right
            // 
            this._MvpUserControlBase_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MvpUserControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._MvpUserControlBase_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._MvpUserControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MvpUserControlBase_Toolbars_Dock_Area_Right, "_MvpUserControlBase_Toolbars_Dock_Area_Right");
            this._MvpUserControlBase_Toolbars_Dock_Area_Right.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Right";
            this._MvpUserControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Top
            // 
            this._MvpUserControlBase_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MvpUserControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._MvpUserControlBase_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._MvpUserControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MvpUserControlBase_Toolbars_Dock_Area_Top, "_MvpUserControlBase_Toolbars_Dock_Area_Top");
            this._MvpUserControlBase_Toolbars_Dock_Area_Top.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Top";
            this._MvpUserControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Bottom
            // 
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._MvpUserControlBase_Toolbars_Dock_Area_Bottom, "_MvpUserControlBase_Toolbars_Dock_Area_Bottom");
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Bottom";
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // 
            // TextReportOutputUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblTextReportOutput);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Top);
            this.Name = "TextReportOutputUserControl";
            this.tblTextReportOutput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
