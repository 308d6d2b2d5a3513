/*
 * Shows a calculation report, passed in as an RTF string, in a read-only TX Text Control and
 * exposes it to a presenter through IWordReportOutputView. The constructor resolves services and
 * creates the WordReportOutputPresenter. Print, export and report-version changes go back to that
 * presenter, while zoom, view mode, paging, search and navigation are handled locally on the text
 * control. A navigation tree is rebuilt from the paragraph styles each time a document loads. A
 * static Settings instance is shared by every instance of the control. It keeps the chosen report
 * version per calculation module type and the collapsed state of the navigation pane.
 * InitializeUserControlSettings must run after the presenter exists, because it reads the module
 * type from it and wires ToolValueChanged only at its end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using TXTextControl;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Views.Forms;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared;
using Gardavik.NuoGui.Presenters.GuiComponents.ResultsView;
using Gardavik.NuoGui.Presenters.Library.DisplayControl;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
    /// <summary>
    /// Toolbar tools are looked up by string key, so every key constant must equal a key given to a
    /// tool in InitializeComponent, or the lookups and switch cases stop matching.
    /// </summary>
    public sealed class WordReportOutputUserControl : UserControlBase, IWordReportOutputView
    {
        private const string PrintKey = "Print";
        private const string ExportKey = "Export";
        private const string ZoomOutKey = "ZoomOut";
        private const string ZoomInKey = "ZoomIn";
        /// <summary>
        /// These two are used as tool keys exactly like the constants ending in Key.
        /// </summary>
        private const string ZoomPage = "ZoomPage";
        private const string ZoomPageWidth = "ZoomPageWidth";
        private const string PageViewKey = "PageView";
        private const string NormalViewKey = "NormalView";
        private const string NavigationViewKey = "NavigationView";
        private const string PreviousPageKey = "PreviousPage";
        private const string NextPageKey = "NextPage";
        private const string GoToPageKey = "GoToPage";
        private const string TotalPagesKey = "TotalPages";
        private const string SearchTextKey = "SearchText";
        private const string SearchKey = "Search";
        private const string ReportToolbarKey = "ReportToolbar";
        private const string ReportVersionKey = "ReportVersion";
        private const string CompleteReportKey = "CompleteReport";

        /// <summary>
        /// The same printer name is set on the class-wide TextControl default and on each
        /// instance's FormattingPrinter.
        /// </summary>
        private const string DefaultPrinter = "Display";
        /// <summary>
        /// Zoom limits and step are in percent. Each zoom button checks the limit before applying
        /// one step, so from 20 Zoom Out gives 10, and a further click does nothing because 10 is
        /// not above ZoomMin.
        /// </summary>
        private const int ZoomMax = 500;
        private const int ZoomMin = 10;
        private const int ZoomStep = 10;

        /// <summary>
        /// Static, so one instance lives for the whole process and every instance of this control
        /// reads and writes it. A newly opened report therefore starts with the version and
        /// navigation state last chosen.
        /// </summary>
        private static readonly Settings DefaultSettings = new Settings();

        private IContainer components;
        private UltraToolbarsManager ultraToolbarsManager;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Bottom;
        private ImageList imageListSmall;
        private ImageList imageListLarge;
        private UltraPanel pnlReportOutput;
        private UltraSplitter splitter;
        private UltraPanel pnlRight;
        private UltraPanel pnlLeft;
        private Infragistics.Win.UltraWinTree.UltraTree navigationTreeView;
        private TextControl textControl;

        /// <summary>
        /// One-based page shown in the GoToPage box. Only GoToPage(int) changes it, and only with a
        /// page inside the document. Loading a new document does not reset it.
        /// </summary>
        private int _goToPage = 1;

        /// <summary>
        /// A static constructor runs once, before the first instance is built, so the default is in
        /// place before InitializeComponent creates the TextControl.
        /// </summary>
        static WordReportOutputUserControl()
        {
            // DO NOT remove this line. Apparently TX tries to communicate with an installed printer,
            // when this line is removed the application may crash.
            TextControl.DefaultFormattingPrinter = DefaultPrinter;
        }

        public WordReportOutputUserControl()
        {
            InitializeComponent();

            // Design mode skips service resolution and presenter creation, so the designer can
            // construct the control on its own.
            if (!OperationInfoBase.IsInDesignMode)
            {
                EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                PluginModuleInfoContainer pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                ProjectVersion projectVersion = projectManager.CurrentProjectVersion;
                IImageProducerFactory imageProducerFactory = ServiceLocator.Container.Resolve<IImageProducerFactory>();
                // The facade is built from the project version that is current at construction
                // time, and the presenter receives that same version.
                ReportResultContainerFacade reportResultContainerFacade = new ReportResultContainerFacade(projectVersion, pluginModuleInfoContainer);
                UndoRedoArea undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
                Presenter = new WordReportOutputPresenter(this, eventAggregator,
                                                          pluginModuleInfoContainer, projectVersion, imageProducerFactory,
                                                          reportResultContainerFacade, undoRedoArea);

                textControl.FormattingPrinter = DefaultPrinter;
            }
        }

        /// <summary>
        /// Reads CalculationModuleType from the presenter, so Presenter must already be set. The
        /// first time a module type is seen it is stored with index 0, which is the CompleteReport
        /// item in the combo's value list.
        /// </summary>
        public void InitializeUserControlSettings()
        {
            CalculationModuleType calculationModuleType = ((WordReportOutputPresenter) Presenter).CalculationModuleType;
            if (!DefaultSettings.ReportVersionIndex.ContainsKey(calculationModuleType))
            {
                DefaultSettings.ReportVersionIndex.Add(calculationModuleType, 0);
            }
            ((ComboBoxTool)ultraToolbarsManager.Tools[ReportVersionKey]).SelectedIndex = DefaultSettings.ReportVersionIndex[calculationModuleType];

            // Setting splitter.Collapsed can raise CollapsedChanged. That handler writes the same
            // value back to the button and to the settings, so the state stays consistent either
            // way.
            bool navigationViewCollapsed = DefaultSettings.NavigationViewCollapsed;
            splitter.Collapsed = navigationViewCollapsed;
            ((StateButtonTool)ultraToolbarsManager.Tools[NavigationViewKey]).Checked = !navigationViewCollapsed;

            // Important to wire this after loading, otherwise a variant will be loaded (dirtying document) when user changes the report version
            ultraToolbarsManager.ToolValueChanged += UltraToolbarsManagerToolValueChanged;
        }

        /// <summary>
        /// Print and export are enabled only when there is text to show. Loading then falls back in
        /// three steps: parse as RTF, else assign the raw string as plain text, else show a fixed
        /// format-error message. Empty or null input shows the not-found message instead.
        /// </summary>
        public void ShowDocument(string rtfText)
        {
            bool byteArrayNotEmpty = !string.IsNullOrEmpty(rtfText);
            ultraToolbarsManager.Tools[PrintKey].SharedProps.Enabled = byteArrayNotEmpty;
            ultraToolbarsManager.Tools[ExportKey].SharedProps.Enabled = byteArrayNotEmpty;

            StateButtonTool viewItem = (StateButtonTool)ultraToolbarsManager.Tools[PageViewKey];
            viewItem.Checked = true;

            if (byteArrayNotEmpty)
            {
                try
                {
                    LoadDocument(rtfText);
                }
                catch (Exception)
                {
                    // Reached when RTF parsing or any later step in LoadDocument throws. The
                    // partly processed document is replaced by the raw string.
                    try
                    {
                        textControl.Text = rtfText;
                    }
                    catch (Exception)
                    {
                        textControl.Text = WordReportOutputUserControlResources.RtfOutputIncorrectFormat;
                    }
                }
            }
            else
            {
                textControl.Text = WordReportOutputUserControlResources.OutputNotFound;
            }
        }

        /// <summary>
        /// Order matters: the control is cleared and loaded first, because the page count and the
        /// navigation tree are both read from the loaded content.
        /// </summary>
        private void LoadDocument(string rtfText)
        {
            textControl.Clear();
            textControl.Load(rtfText, StringStreamType.RichTextFormat);
            AdaptLoadedDocument();
            UpdatePageNumbers();
            FillNavigationTreeView();
        }

        private void AdaptLoadedDocument()
        {
            // Read-only mode and hidden grid lines are applied again after every load, since
            // loading can bring in the document's own settings.
            textControl.EditMode = EditMode.ReadOnly;
            textControl.Tables.GridLines = false;

            IList<TXTextControl.Image> notEmbeddedImages;
            // TryEmbedImages returns false together with the images it could not embed. The user
            // is then warned but the document stays shown.
            if (!TextControlExtensions.TryEmbedImages(textControl, out notEmbeddedImages))
            {
                ShowNotEmbeddedImagesMessage(notEmbeddedImages);
            }
        }

        private void ShowNotEmbeddedImagesMessage(IEnumerable<TXTextControl.Image> notEmbeddedImages)
        {
            // The message starts with the resource header, followed by one line per image file
            // name.
            var stringBuilder = new StringBuilder(WordReportOutputUserControlResources.FollowingImagesCouldNotBeSaved);
            foreach (TXTextControl.Image image in notEmbeddedImages)
            {
                stringBuilder.AppendLine().Append(image.FileName);
            }
            ShowWarning(stringBuilder.ToString(), WordReportOutputUserControlResources.ImagesNotSaved);
        }

        /// <summary>
        /// Refreshes both page boxes: the current page from _goToPage and the total from
        /// textControl.Pages, formatted for the current culture.
        /// </summary>
        private void UpdatePageNumbers()
        {
            ((TextBoxTool) ultraToolbarsManager.Tools[GoToPageKey]).Text = _goToPage.ToString(CultureInfo.CurrentCulture);
            ((TextBoxTool) ultraToolbarsManager.Tools[TotalPagesKey]).Text = textControl.Pages.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Renames the hosting form only when the control sits in an MDI child; in any other host
        /// the call does nothing.
        /// </summary>
        public void SetTitleMdiChild(string text)
        {
            if (ParentForm != null && ParentForm.IsMdiChild)
            {
                ParentForm.Text = text;
            }
        }

        /// <summary>
        /// Shows or hides the whole ReportToolbar, whose only tool is the ReportVersion combo.
        /// </summary>
        public bool ReportVersionVisible
        {
            get { return ultraToolbarsManager.Toolbars[ReportToolbarKey].Visible; }
            set { ultraToolbarsManager.Toolbars[ReportToolbarKey].Visible = value; }
        }

        /// <summary>
        /// True when the selected combo item's DataValue is CompleteReport; BriefReport gives
        /// false.
        /// </summary>
        public bool ReportVersionComplete
        {
            get { return ((ComboBoxTool) ultraToolbarsManager.Tools[ReportVersionKey]).Value.ToString() == CompleteReportKey; }
        }

        public void PrintDocument(string documentName)
        {
            textControl.Print(documentName);
        }

        /// <summary>
        /// Returns an empty string when the dialog is cancelled. The default name joins both parts
        /// with " - ", so "Beam" and "V1" suggest "Beam - V1".
        /// </summary>
        public string GetDocumentFilePathForSaving(string suggestedDocumentName, string variantName)
        {
            var saveFileDialog = new SaveFileDialog
                                     {
                                         Filter = WordReportOutputUserControlResources.WordReportOutputUserControl_GetDocumentFilePathForSaving_Filter,
                                         Title = WordReportOutputUserControlResources.WordReportOutputUserControl_GetDocumentFilePathForSaving_Title,
                                         RestoreDirectory = true,
                                         OverwritePrompt = true,
                                         FileName = suggestedDocumentName + " - " + variantName
                                     };

            if (saveFileDialog.ShowDialog() != DialogResult.OK)
                return string.Empty;

            return saveFileDialog.FileName;
        }

        /// <summary>
        /// A null or empty path throws, so callers must check for the empty string that a cancelled
        /// save dialog returns. After saving, the user may open the file with the application the
        /// shell associates with its extension.
        /// </summary>
        public void SaveDocument(string reportFilePath)
        {
            if (string.IsNullOrEmpty(reportFilePath))
                throw new ArgumentNullException("reportFilePath");

            var streamType = DeriveStreamTypeFromExtension(reportFilePath);
            textControl.Save(reportFilePath, streamType);

            if (MessageBox.Show(WordReportOutputUserControlResources.OpenFileQuestion, WordReportOutputUserControlResources.OpenFileTitle, 
                MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Process.Start(reportFilePath);
            }
        }

        /// <summary>
        /// Maps the extension case-insensitively, so "Out.PDF" gives AdobePDF. A missing or
        /// unlisted extension, such as ".docx", falls back to TX's internal Unicode format.
        /// </summary>
        private TXTextControl.StreamType DeriveStreamTypeFromExtension(string reportFilePath)
        {
            string extension = Path.GetExtension(reportFilePath) ?? string.Empty;
            var streamType = StreamType.InternalUnicodeFormat;
            switch (extension.ToLowerInvariant())
            {
                case ".doc":
                    streamType = StreamType.MSWord;
                    break;
                case ".pdf":
                    streamType = StreamType.AdobePDF;
                    break;
                case ".rtf":
                    streamType = StreamType.RichTextFormat;
                    break;
                case ".txt":
                    streamType = StreamType.PlainText;
                    break;
            }

            return streamType;
        }

        /// <summary>
        /// Modal warning box; also used for the list of images that could not be embedded.
        /// </summary>
        public void ShowWarning(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Print and Export are delegated to the presenter. Every other key acts directly on the
        /// text control, the splitter or the page state, and unknown keys are ignored.
        /// </summary>
        private void UltraToolbarsManagerToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case PrintKey:
                    ((WordReportOutputPresenter) Presenter).PrintDocument();
                    break;
                case ExportKey:
                    ((WordReportOutputPresenter) Presenter).ExportToDocument();
                    break;
                case ZoomOutKey:
                    if (textControl.ZoomFactor > ZoomMin)
                    {
                        textControl.ZoomFactor -= ZoomStep;
                    }
                    break;
                case ZoomInKey:
                    if (textControl.ZoomFactor < ZoomMax)
                    {
                        textControl.ZoomFactor += ZoomStep;
                    }
                    break;
                case ZoomPage:
                    FitToWindow();
                    break;
                case ZoomPageWidth:
                    FitToWidth();
                    break;
                case PageViewKey:
                    ViewMode(TXTextControl.ViewMode.PageView);
                    break;
                case NormalViewKey:
                    ViewMode(TXTextControl.ViewMode.NormalView);
                    break;
                case NavigationViewKey:
                    // By the time the click arrives the state button has already toggled, so
                    // collapsed is the negation of its new Checked value. The result is stored in
                    // the shared settings.
                    bool viewCollapsed = !((StateButtonTool)e.Tool).Checked;
                    splitter.Collapsed = viewCollapsed;
                    DefaultSettings.NavigationViewCollapsed = viewCollapsed;
                    break;
                // Previous and Next only pass the current page plus or minus one. GoToPage(int)
                // rejects pages outside the document and just redisplays the current number.
                case PreviousPageKey:
                    GoToPage(_goToPage - 1);
                    break;
                case NextPageKey:
                    GoToPage(_goToPage + 1);
                    break;
                // Typed text is parsed; anything that is not an integer restores the current page
                // number in the box.
                case GoToPageKey:
                    GoToPage(((TextBoxTool)e.Tool).Text);
                    break;
                case SearchKey:
                    SearchText(((TextBoxTool) ultraToolbarsManager.Tools[SearchTextKey]).Text);
                    break;
            }
        }

        /// <summary>
        /// Wired only at the end of InitializeUserControlSettings. The new combo index is stored
        /// for the current module type before the presenter rebuilds the report. The using block
        /// keeps the wait cursor for the length of that rebuild.
        /// </summary>
        private void UltraToolbarsManagerToolValueChanged(object sender, ToolEventArgs e)
        {
            string key = e.Tool.Key;
            switch (key)
            {
                case ReportVersionKey:
                    DefaultSettings.ReportVersionIndex[((WordReportOutputPresenter) Presenter).CalculationModuleType] =
                        ((ComboBoxTool) ultraToolbarsManager.Tools[ReportVersionKey]).SelectedIndex;

                    using (Cursors.WaitCursor.AsCurrent())
                    {
                        ((WordReportOutputPresenter)Presenter).ClearAndShowNewReport();
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves the caret to the line number stored in the selected node, given with page 1 and
        /// column 0.
        /// </summary>
        private void NavigationTreeViewAfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e)
        {
            if (e.NewSelections.Count > 0)
            {
                // The text control is focused before the caret moves. The tree is refocused
                // afterwards so keyboard navigation in the tree keeps working.
                FocusTextControl();

                var navigationTreeNode = (NavigationTreeNode) e.NewSelections.GetItem(0);
                textControl.InputPosition = new InputPosition(1, navigationTreeNode.LineNumber, 0);

                // After setting position to new line focus is automatically back at textControl, force it back on tree
                FocusNavigationTreeView();
            }
        }

        /// <summary>
        /// Keeps the NavigationView button and the shared settings in step when the user collapses
        /// or restores the pane with the splitter itself.
        /// </summary>
        private void SplitterCollapsedChanged(object sender, EventArgs e)
        {
            bool collapsed = splitter.Collapsed;

            ((StateButtonTool)(ultraToolbarsManager.Tools[NavigationViewKey])).Checked = !collapsed;
            DefaultSettings.NavigationViewCollapsed = collapsed;
        }

        private void FillNavigationTreeView()
        {
            navigationTreeView.Nodes.Clear();

            var rootNode = new NavigationTreeNode(NavigationViewKey, WordReportOutputUserControlResources.Document, 1);
            navigationTreeView.Nodes.Add(rootNode);

            // Iterate over all paragraphs in document
            foreach (Paragraph paragraph in textControl.Paragraphs)
            {
                string formattingStyle = paragraph.FormattingStyle;
                if (formattingStyle != "Normal")
                {
                    NavigationTreeNode parentNode;

                    // If this style is an extension of the last made node, then parent is the last made nodes parent
                    if (rootNode.StyleInKeyName(formattingStyle))
                    {
                        parentNode = (NavigationTreeNode) rootNode.Parent;
                    }
                    else
                    {
                        // Check if node already occurs in tree and make parent, else make parent the last made node
                        parentNode = rootNode.StyleOccursInParentTree(formattingStyle);
                        if (parentNode != null)
                        {
                            parentNode = (NavigationTreeNode) parentNode.Parent;
                        }
                        else
                        {
                            parentNode = rootNode;
                        }
                    }

                    // Insert new root node
                    rootNode = new NavigationTreeNode(formattingStyle, paragraph.Text.Replace("\r\n", string.Empty), paragraph.StartLine);
                    parentNode.Nodes.Add(rootNode);
                }
            }

            navigationTreeView.ExpandAll();
        }

        /// <summary>
        /// screenDpiX holds twips per pixel (1440 / DpiX, which is 15 at 96 DPI). Page sizes in
        /// twips are divided by it to get pixels, and 65 pixels of margin are added. For example,
        /// an 11906-twip page width with a 1000-pixel control gives 100*1000/(793.7+65) ≈ 116. A
        /// 16838-twip height with a 700-pixel control gives 700*100/(1122.5+65) ≈ 58. The smaller
        /// value, 58, is used so the whole page fits.
        /// </summary>
        private void FitToWindow()
        {
            textControl.PageUnit = MeasuringUnit.Twips;

            // screen DPI
            Graphics g = textControl.CreateGraphics();
            int screenDpiX = (int) (1440/g.DpiX);

            // section format of first section in pixel at 96 DPI 
            SectionFormat sectionFormat = textControl.Sections.GetItem().Format;

            // calculate zoom factor using page width
            double factorWidth = ((100*textControl.Width)/((double) sectionFormat.PageSize.Width/screenDpiX + 65));

            // calculate zoom factor using page height
            double factorHeight = ((100*textControl.Height)/((double) sectionFormat.PageSize.Height/screenDpiX + 65));

            // which factor is smaller?
            if (factorWidth < factorHeight)
            {
                // then set factor width
                textControl.ZoomFactor = (int) factorWidth;
            }
            else
            {
                // set factor height
                textControl.ZoomFactor = (int) factorHeight;
            }
        }

        /// <summary>
        /// Same calculation as FitToWindow, but only for width and with an 80-pixel margin. An
        /// 11906-twip page with a 1000-pixel-wide control gives 100*1000/(793.7+80) ≈ 114.
        /// </summary>
        private void FitToWidth()
        {
            textControl.PageUnit = MeasuringUnit.Twips;

            // screen DPI
            Graphics g = textControl.CreateGraphics();
            int screenDpiX = (int) (1440/g.DpiX);

            // section format of first section in pixel at 96 DPI 
            SectionFormat sectionFormat = textControl.Sections.GetItem().Format;

            // calculate zoom factor using page width
            var factorWidth = (100 * textControl.Width) / ((double)sectionFormat.PageSize.Width / screenDpiX + 80);

            // set width factor
            textControl.ZoomFactor = (int)factorWidth;
        }

        /// <summary>
        /// Returns early when the mode is unchanged. Otherwise the previous, next and go-to tools
        /// are enabled only in page view.
        /// </summary>
        private void ViewMode(ViewMode viewMode)
        {
            if (textControl.ViewMode == viewMode)
                return;

            textControl.ViewMode = viewMode;

            // Enable page toolbar buttons only in page-mode
            bool pageMode = viewMode == TXTextControl.ViewMode.PageView;
            ultraToolbarsManager.Tools[PreviousPageKey].SharedPropsInternal.Enabled = pageMode;
            ultraToolbarsManager.Tools[NextPageKey].SharedPropsInternal.Enabled = pageMode;
            ultraToolbarsManager.Tools[GoToPageKey].SharedPropsInternal.Enabled = pageMode;
        }

        private void GoToPage(string value)
        {
            int pageValue;
            if (int.TryParse(value, out pageValue))
            {
                GoToPage(pageValue);
            }
            else
            {
                ((TextBoxTool)ultraToolbarsManager.Tools[GoToPageKey]).Text = 
                    _goToPage.ToString(CultureInfo.CurrentCulture);
            }
        }

        /// <summary>
        /// Valid pages are 1 to textControl.Pages. A valid page moves the caret to the first line
        /// of that page. The box is rewritten in every case, so in a 5-page document pressing Next
        /// on page 5 leaves the box showing 5.
        /// </summary>
        private void GoToPage(int page)
        {
            if (page > 0 && page <= textControl.Pages)
            {
                FocusTextControl();
                _goToPage = page;
                textControl.InputPosition = new InputPosition(_goToPage, 1, 0);
            }
            
            ((TextBoxTool)ultraToolbarsManager.Tools[GoToPageKey]).Text = _goToPage.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Focuses the text control first, then passes the search text to Find.
        /// </summary>
        private void SearchText(string text)
        {
            FocusTextControl();
            textControl.Find(text);
        }

        /// <summary>
        /// The panel is focused before the control inside it; FocusNavigationTreeView uses the same
        /// order for the left side.
        /// </summary>
        private void FocusTextControl()
        {
            pnlRight.Focus();
            textControl.Focus();
        }

        private void FocusNavigationTreeView()
        {
            pnlLeft.Focus();
            navigationTreeView.Focus();
        }

        /// <summary>
        /// components owns the image lists and the toolbars manager, since they were created with
        /// it, so disposing it releases them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a splitter between the navigation tree on the left and the text
        /// control on the right, plus five toolbars. Each toolbar tool is created twice, once as
        /// the toolbar instance and once as the manager's root tool, and the keys must match the
        /// constants above. The ReportVersion value list holds CompleteReport at index 0 and
        /// BriefReport at index 1. Both ReportVersionComplete and the stored indexes rely on that
        /// order.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(WordReportOutputUserControl));
            var optionSet1 = new OptionSet("ViewModeOptionSet");
            var ultraToolbar1 = new UltraToolbar("ExportToolbar");
            var buttonTool1 = new ButtonTool("Print");
            var buttonTool2 = new ButtonTool("Export");
            var ultraToolbar2 = new UltraToolbar("ZoomToolbar");
            var buttonTool5 = new ButtonTool("ZoomOut");
            var buttonTool6 = new ButtonTool("ZoomIn");
            var buttonTool7 = new ButtonTool("ZoomPage");
            var buttonTool8 = new ButtonTool("ZoomPageWidth");
            var ultraToolbar3 = new UltraToolbar("NavigationToolbar");
            var stateButtonTool1 = new StateButtonTool("NavigationView", "");
            var buttonTool13 = new ButtonTool("PreviousPage");
            var buttonTool14 = new ButtonTool("NextPage");
            var textBoxTool1 = new TextBoxTool("GoToPage");
            var labelTool1 = new LabelTool("Slash");
            var textBoxTool2 = new TextBoxTool("TotalPages");
            var labelTool3 = new LabelTool("EmptySpace");
            var textBoxTool5 = new TextBoxTool("SearchText");
            var buttonTool15 = new ButtonTool("Search");
            var ultraToolbar4 = new UltraToolbar("ViewModeToolbar");
            var stateButtonTool3 = new StateButtonTool("PageView", "ViewModeOptionSet");
            var stateButtonTool4 = new StateButtonTool("NormalView", "ViewModeOptionSet");
            var ultraToolbar5 = new UltraToolbar("ReportToolbar");
            var comboBoxTool1 = new ComboBoxTool("ReportVersion");
            var buttonTool3 = new ButtonTool("Print");
            var appearance1 = new Infragistics.Win.Appearance();
            var appearance2 = new Infragistics.Win.Appearance();
            var buttonTool4 = new ButtonTool("Export");
            var appearance3 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            var buttonTool9 = new ButtonTool("ZoomOut");
            var appearance5 = new Infragistics.Win.Appearance();
            var appearance6 = new Infragistics.Win.Appearance();
            var buttonTool10 = new ButtonTool("ZoomIn");
            var appearance7 = new Infragistics.Win.Appearance();
            var appearance8 = new Infragistics.Win.Appearance();
            var buttonTool17 = new ButtonTool("PreviousPage");
            var appearance9 = new Infragistics.Win.Appearance();
            var appearance10 = new Infragistics.Win.Appearance();
            var buttonTool18 = new ButtonTool("NextPage");
            var appearance11 = new Infragistics.Win.Appearance();
            var appearance12 = new Infragistics.Win.Appearance();
            var textBoxTool3 = new TextBoxTool("GoToPage");
            var labelTool2 = new LabelTool("Slash");
            var appearance13 = new Infragistics.Win.Appearance();
            var textBoxTool4 = new TextBoxTool("TotalPages");
            var buttonTool20 = new ButtonTool("Search");
            var appearance14 = new Infragistics.Win.Appearance();
            var appearance15 = new Infragistics.Win.Appearance();
            var stateButtonTool2 = new StateButtonTool("NormalView", "ViewModeOptionSet");
            var appearance16 = new Infragistics.Win.Appearance();
            var appearance17 = new Infragistics.Win.Appearance();
            var stateButtonTool5 = new StateButtonTool("PageView", "ViewModeOptionSet");
            var appearance18 = new Infragistics.Win.Appearance();
            var appearance19 = new Infragistics.Win.Appearance();
            var stateButtonTool7 = new StateButtonTool("NavigationView", "");
            var appearance20 = new Infragistics.Win.Appearance();
            var appearance21 = new Infragistics.Win.Appearance();
            var textBoxTool6 = new TextBoxTool("SearchText");
            var buttonTool11 = new ButtonTool("ZoomPage");
            var appearance22 = new Infragistics.Win.Appearance();
            var appearance23 = new Infragistics.Win.Appearance();
            var buttonTool12 = new ButtonTool("ZoomPageWidth");
            var appearance24 = new Infragistics.Win.Appearance();
            var appearance25 = new Infragistics.Win.Appearance();
            var labelTool4 = new LabelTool("EmptySpace");
            var comboBoxTool2 = new ComboBoxTool("ReportVersion");
            var valueList1 = new Infragistics.Win.ValueList(0);
            var valueListItem1 = new Infragistics.Win.ValueListItem();
            var valueListItem2 = new Infragistics.Win.ValueListItem();
            pnlReportOutput = new UltraPanel();
            splitter = new UltraSplitter();
            pnlRight = new UltraPanel();
            textControl = new TextControl();
            pnlLeft = new UltraPanel();
            navigationTreeView = new Infragistics.Win.UltraWinTree.UltraTree();
            imageListLarge = new ImageList(components);
            imageListSmall = new ImageList(components);
            _MvpUserControlBase_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            ultraToolbarsManager = new UltraToolbarsManager(components);
            _MvpUserControlBase_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            _MvpUserControlBase_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            _MvpUserControlBase_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            pnlReportOutput.ClientArea.SuspendLayout();
            pnlReportOutput.SuspendLayout();
            pnlRight.ClientArea.SuspendLayout();
            pnlRight.SuspendLayout();
            pnlLeft.ClientArea.SuspendLayout();
            pnlLeft.SuspendLayout();
            ((ISupportInitialize)navigationTreeView).BeginInit();
            ((ISupportInitialize)ultraToolbarsManager).BeginInit();
            SuspendLayout();
            // 
            // pnlReportOutput
            // 
            resources.ApplyResources(pnlReportOutput, "pnlReportOutput");
            // 
            // pnlReportOutput.ClientArea
            // 
            resources.ApplyResources(pnlReportOutput.ClientArea, "pnlReportOutput.ClientArea");
            pnlReportOutput.ClientArea.Controls.Add(splitter);
            pnlReportOutput.ClientArea.Controls.Add(pnlRight);
            pnlReportOutput.ClientArea.Controls.Add(pnlLeft);
            pnlReportOutput.Name = "pnlReportOutput";
            // 
            // splitter
            // 
            resources.ApplyResources(splitter, "splitter");
            splitter.BackColor = System.Drawing.SystemColors.Control;
            splitter.Name = "splitter";
            splitter.RestoreExtent = 269;
            splitter.CollapsedChanged += SplitterCollapsedChanged;
            // 
            // pnlRight
            // 
            resources.ApplyResources(pnlRight, "pnlRight");
            pnlRight.BorderStyle = UIElementBorderStyle.InsetSoft;
            // 
            // pnlRight.ClientArea
            // 
            resources.ApplyResources(pnlRight.ClientArea, "pnlRight.ClientArea");
            pnlRight.ClientArea.Controls.Add(textControl);
            pnlRight.Name = "pnlRight";
            // 
            // textControl
            // 
            resources.ApplyResources(textControl, "textControl");
            textControl.EditMode = EditMode.ReadOnly;
            textControl.Name = "textControl";
            textControl.PageMargins.Bottom = 79.03;
            textControl.PageMargins.Left = 79.03;
            textControl.PageMargins.Right = 79.03;
            textControl.PageMargins.Top = 79.03;
            textControl.UserNames = null;
            // 
            // pnlLeft
            // 
            resources.ApplyResources(pnlLeft, "pnlLeft");
            pnlLeft.BorderStyle = UIElementBorderStyle.InsetSoft;
            // 
            // pnlLeft.ClientArea
            // 
            resources.ApplyResources(pnlLeft.ClientArea, "pnlLeft.ClientArea");
            pnlLeft.ClientArea.Controls.Add(navigationTreeView);
            pnlLeft.Name = "pnlLeft";
            // 
            // navigationTreeView
            // 
            resources.ApplyResources(navigationTreeView, "navigationTreeView");
            navigationTreeView.Name = "navigationTreeView";
            navigationTreeView.AfterSelect += NavigationTreeViewAfterSelect;
            // 
            // imageListLarge
            // 
            imageListLarge.ImageStream = (ImageListStreamer)resources.GetObject("imageListLarge.ImageStream");
            imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            imageListLarge.Images.SetKeyName(0, "nav_down.ico");
            imageListLarge.Images.SetKeyName(1, "nav_up.ico");
            imageListLarge.Images.SetKeyName(2, "Print.ico");
            imageListLarge.Images.SetKeyName(3, "Tree flat.ico");
            imageListLarge.Images.SetKeyName(4, "Zoom in.ico");
            imageListLarge.Images.SetKeyName(5, "Zoom out.ico");
            imageListLarge.Images.SetKeyName(6, "Zoom page width.ico");
            imageListLarge.Images.SetKeyName(7, "Zoom page.ico");
            imageListLarge.Images.SetKeyName(8, "ViewDraft.ico");
            imageListLarge.Images.SetKeyName(9, "ViewPrint.ico");
            imageListLarge.Images.SetKeyName(10, "Search1.ico");
            imageListLarge.Images.SetKeyName(11, "Export DOC.ico");
            // 
            // imageListSmall
            // 
            imageListSmall.ImageStream = (ImageListStreamer)resources.GetObject("imageListSmall.ImageStream");
            imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            imageListSmall.Images.SetKeyName(0, "nav_down.ico");
            imageListSmall.Images.SetKeyName(1, "nav_up.ico");
            imageListSmall.Images.SetKeyName(2, "Print.ico");
            imageListSmall.Images.SetKeyName(3, "Tree flat.ico");
            imageListSmall.Images.SetKeyName(4, "Zoom in.ico");
            imageListSmall.Images.SetKeyName(5, "Zoom out.ico");
            imageListSmall.Images.SetKeyName(6, "Zoom page width.ico");
            imageListSmall.Images.SetKeyName(7, "Zoom page.ico");
            imageListSmall.Images.SetKeyName(8, "ViewDraft.ico");
            imageListSmall.Images.SetKeyName(9, "ViewPrint.ico");
            imageListSmall.Images.SetKeyName(10, "Search1.ico");
            imageListSmall.Images.SetKeyName(11, "Export DOC.ico");
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Left, "_MvpUserControlBase_Toolbars_Dock_Area_Left");
            _MvpUserControlBase_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _MvpUserControlBase_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            _MvpUserControlBase_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            _MvpUserControlBase_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            _MvpUserControlBase_Toolbars_Dock_Area_Left.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Left";
            _MvpUserControlBase_Toolbars_Dock_Area_Left.ToolbarsManager = ultraToolbarsManager;
            // 
            // ultraToolbarsManager
            // 
            ultraToolbarsManager.DesignerFlags = 1;
            ultraToolbarsManager.DockWithinContainer = this;
            ultraToolbarsManager.ImageListLarge = imageListLarge;
            ultraToolbarsManager.ImageListSmall = imageListSmall;
            ultraToolbarsManager.ImageSizeLarge = new System.Drawing.Size(24, 24);
            optionSet1.AllowAllUp = false;
            ultraToolbarsManager.OptionSets.Add(optionSet1);
            ultraToolbarsManager.ShowFullMenusDelay = 500;
            ultraToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 1;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(1386, 123);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(159, 26);
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar1.NonInheritedTools.AddRange(new ToolBase[] { buttonTool1, buttonTool2 });
            ultraToolbar2.DockedColumn = 2;
            ultraToolbar2.DockedRow = 0;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar2.NonInheritedTools.AddRange(new ToolBase[] { buttonTool5, buttonTool6, buttonTool7, buttonTool8 });
            ultraToolbar3.DockedColumn = 4;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.FloatingLocation = new System.Drawing.Point(42, 166);
            ultraToolbar3.FloatingSize = new System.Drawing.Size(645, 42);
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            ultraToolbar3.NonInheritedTools.AddRange(new ToolBase[] { stateButtonTool1, buttonTool13, buttonTool14, textBoxTool1, labelTool1, textBoxTool2, labelTool3, textBoxTool5, buttonTool15 });
            ultraToolbar4.DockedColumn = 3;
            ultraToolbar4.DockedRow = 0;
            resources.ApplyResources(ultraToolbar4, "ultraToolbar4");
            ultraToolbar4.NonInheritedTools.AddRange(new ToolBase[] { stateButtonTool3, stateButtonTool4 });
            ultraToolbar5.DockedColumn = 0;
            ultraToolbar5.DockedRow = 0;
            resources.ApplyResources(ultraToolbar5, "ultraToolbar5");
            ultraToolbar5.NonInheritedTools.AddRange(new ToolBase[] { comboBoxTool1 });
            ultraToolbarsManager.Toolbars.AddRange(new UltraToolbar[] { ultraToolbar1, ultraToolbar2, ultraToolbar3, ultraToolbar4, ultraToolbar5 });
            appearance1.Image = 2;
            resources.ApplyResources(appearance1, "appearance1");
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            appearance2.Image = 2;
            resources.ApplyResources(appearance2, "appearance2");
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.SharedPropsInternal.Shortcut = Shortcut.CtrlP;
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = 11;
            resources.ApplyResources(appearance3, "appearance3");
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            appearance4.Image = 11;
            resources.ApplyResources(appearance4, "appearance4");
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.SharedPropsInternal.Shortcut = Shortcut.CtrlE;
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = 5;
            resources.ApplyResources(appearance5, "appearance5");
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            appearance6.Image = 5;
            resources.ApplyResources(appearance6, "appearance6");
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = 4;
            resources.ApplyResources(appearance7, "appearance7");
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            appearance8.Image = 4;
            resources.ApplyResources(appearance8, "appearance8");
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = 1;
            resources.ApplyResources(appearance9, "appearance9");
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            appearance10.Image = 1;
            resources.ApplyResources(appearance10, "appearance10");
            buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = 0;
            resources.ApplyResources(appearance11, "appearance11");
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            appearance12.Image = 0;
            resources.ApplyResources(appearance12, "appearance12");
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(textBoxTool3.SharedPropsInternal, "textBoxTool3.SharedPropsInternal");
            textBoxTool3.SharedPropsInternal.Width = 40;
            textBoxTool3.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance13, "appearance13");
            labelTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            resources.ApplyResources(labelTool2.SharedPropsInternal, "labelTool2.SharedPropsInternal");
            labelTool2.SharedPropsInternal.Width = 2;
            labelTool2.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(textBoxTool4.SharedPropsInternal, "textBoxTool4.SharedPropsInternal");
            textBoxTool4.SharedPropsInternal.Enabled = false;
            textBoxTool4.SharedPropsInternal.Width = 40;
            textBoxTool4.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = 10;
            resources.ApplyResources(appearance14, "appearance14");
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            appearance15.Image = 10;
            resources.ApplyResources(appearance15, "appearance15");
            buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool2.OptionSetKey = "ViewModeOptionSet";
            appearance16.Image = 9;
            resources.ApplyResources(appearance16, "appearance16");
            stateButtonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            appearance17.Image = 9;
            resources.ApplyResources(appearance17, "appearance17");
            stateButtonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
            resources.ApplyResources(stateButtonTool2.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool5.OptionSetKey = "ViewModeOptionSet";
            appearance18.Image = 8;
            resources.ApplyResources(appearance18, "appearance18");
            stateButtonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
            appearance19.Image = 8;
            resources.ApplyResources(appearance19, "appearance19");
            stateButtonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            resources.ApplyResources(stateButtonTool5.SharedPropsInternal, "stateButtonTool5.SharedPropsInternal");
            stateButtonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance20.Image = 3;
            resources.ApplyResources(appearance20, "appearance20");
            stateButtonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance20;
            appearance21.Image = 3;
            resources.ApplyResources(appearance21, "appearance21");
            stateButtonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            resources.ApplyResources(stateButtonTool7.SharedPropsInternal, "stateButtonTool7.SharedPropsInternal");
            stateButtonTool7.ForceApplyResources = "SharedPropsInternal";
            textBoxTool6.SharedPropsInternal.Width = 200;
            appearance22.Image = 7;
            resources.ApplyResources(appearance22, "appearance22");
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance22;
            appearance23.Image = 7;
            resources.ApplyResources(appearance23, "appearance23");
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            appearance24.Image = 6;
            resources.ApplyResources(appearance24, "appearance24");
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = 6;
            resources.ApplyResources(appearance25, "appearance25");
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            labelTool4.SharedPropsInternal.Width = 10;
            resources.ApplyResources(comboBoxTool2.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
            comboBoxTool2.SharedPropsInternal.Width = 150;
            valueListItem1.DataValue = "CompleteReport";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "BriefReport";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] { valueListItem1, valueListItem2 });
            comboBoxTool2.ValueList = valueList1;
            comboBoxTool2.ForceApplyResources = "SharedPropsInternal";
            ultraToolbarsManager.Tools.AddRange(new ToolBase[] { buttonTool3, buttonTool4, buttonTool9, buttonTool10, buttonTool17, buttonTool18, textBoxTool3, labelTool2, textBoxTool4, buttonTool20, stateButtonTool2, stateButtonTool5, stateButtonTool7, textBoxTool6, buttonTool11, buttonTool12, labelTool4, comboBoxTool2 });
            ultraToolbarsManager.UseLargeImagesOnToolbar = true;
            ultraToolbarsManager.ToolClick += UltraToolbarsManagerToolClick;
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Right, "_MvpUserControlBase_Toolbars_Dock_Area_Right");
            _MvpUserControlBase_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _MvpUserControlBase_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            _MvpUserControlBase_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            _MvpUserControlBase_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            _MvpUserControlBase_Toolbars_Dock_Area_Right.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Right";
            _MvpUserControlBase_Toolbars_Dock_Area_Right.ToolbarsManager = ultraToolbarsManager;
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Top, "_MvpUserControlBase_Toolbars_Dock_Area_Top");
            _MvpUserControlBase_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _MvpUserControlBase_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            _MvpUserControlBase_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            _MvpUserControlBase_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            _MvpUserControlBase_Toolbars_Dock_Area_Top.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Top";
            _MvpUserControlBase_Toolbars_Dock_Area_Top.ToolbarsManager = ultraToolbarsManager;
            // 
            // _MvpUserControlBase_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(_MvpUserControlBase_Toolbars_Dock_Area_Bottom, "_MvpUserControlBase_Toolbars_Dock_Area_Bottom");
            _MvpUserControlBase_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _MvpUserControlBase_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            _MvpUserControlBase_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            _MvpUserControlBase_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            _MvpUserControlBase_Toolbars_Dock_Area_Bottom.Name = "_MvpUserControlBase_Toolbars_Dock_Area_Bottom";
            _MvpUserControlBase_Toolbars_Dock_Area_Bottom.ToolbarsManager = ultraToolbarsManager;
            // 
            // WordReportOutputUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlReportOutput);
            Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Left);
            Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Right);
            Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Bottom);
            Controls.Add(_MvpUserControlBase_Toolbars_Dock_Area_Top);
            Name = "WordReportOutputUserControl";
            pnlReportOutput.ClientArea.ResumeLayout(false);
            pnlReportOutput.ResumeLayout(false);
            pnlRight.ClientArea.ResumeLayout(false);
            pnlRight.ResumeLayout(false);
            pnlLeft.ClientArea.ResumeLayout(false);
            pnlLeft.ResumeLayout(false);
            ((ISupportInitialize)navigationTreeView).EndInit();
            ((ISupportInitialize)ultraToolbarsManager).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Holds the view state shared by all instances through the static DefaultSettings field.
        /// </summary>
        private sealed class Settings
        {
            internal bool NavigationViewCollapsed { get; set; }
            /// <summary>
            /// Maps each calculation module type to a ReportVersion combo index. Entries are added
            /// when InitializeUserControlSettings first meets a type and are overwritten on each
            /// version change.
            /// </summary>
            internal readonly Dictionary<CalculationModuleType, int> ReportVersionIndex = new Dictionary<CalculationModuleType, int>();

            internal Settings()
            {
                NavigationViewCollapsed = false;
            }
        }
    }
}
