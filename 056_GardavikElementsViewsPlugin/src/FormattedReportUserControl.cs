namespace Gardavik.Elements.Views.Plugin
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinToolbars;

    using TXTextControl;

    using Gardavik.Elements.Common;
    using Gardavik.Elements.Config;
    using Gardavik.Elements.Operations;
    using Gardavik.Elements.Presenters;
    using Gardavik.Elements.Presenters.Plugin;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Elements.Views.Mvp;
    using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;

    using Appearance = Infragistics.Win.Appearance;

    /// <summary>
    /// WinForms user control that displays a formatted report.
    /// </summary>
    public class FormattedReportUserControl : UserControlBase, IModuleChildControl, IFormattedReportView
    {
        #region Static fields

        static FormattedReportUserControl()
        {
            // We always want to use the default printer, because it has the best chance of reproducing the same output,
            // because it's unlikely that certain kinds of required system resources (e.g. fonts) are missing.
            // Note that we hard-code the string, because the TextControl.DefaultFormattingPrinter property has no getter.
            TextControl.DefaultFormattingPrinter = DefaultPrinter;
        }

        #endregion

        #region Non-static fields

        private bool _disposed;

        private FormattedReportItem _item;

        private int _currentPageNumber;

        private System.ComponentModel.IContainer components;

        private Infragistics.Win.Misc.UltraPanel MvpUserControlBase_Fill_Panel;

        private Infragistics.Win.Misc.UltraSplitter ultraSplitter;

        private Infragistics.Win.Misc.UltraPanel ultraPanelNavigation;

        private Infragistics.Win.Misc.UltraPanel ultraPanelDocument;

        private TXTextControl.TextControl textControl;

        private FormattedReportNavigationUserControl formattedReportNavigationUserControl;

        private System.Windows.Forms.ImageList imageListLarge;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Top;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Left;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Right;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _MvpUserControlBase_Toolbars_Dock_Area_Bottom;

        private System.Windows.Forms.ImageList imageListSmall;

        private ReportGeneratorView reportGeneratorView;

        #endregion

        #region Constructors and destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormattedReportUserControl"/> class.
        /// </summary>
        public FormattedReportUserControl()
        {
            this.InitializeComponent();
            if (!OperationInfoBase.IsInDesignMode)
            {
                var reportDefinitionFilter = ServiceLocator.Container.Resolve<ReportDefinitionFilter>();
                var userSettings = ServiceLocator.Container.Resolve<UserSettings>();
                var applicationSettings = ServiceLocator.Container.Resolve<ApplicationSettings>();
                var currentVariantChangedEvent = ServiceLocator.Container.Resolve<EventAggregator>().GetEvent<CurrentVariantChangedEvent>();
                base.Presenter = new FormattedReportPresenter(this, currentVariantChangedEvent, reportDefinitionFilter, userSettings, applicationSettings);

                this.reportGeneratorView.Initialize();

                this.textControl.FormattingPrinter = DefaultPrinter;
                this.textControl.AllowUndo = false;
            }
        }

        #endregion

        #region Properties

        private bool NavigationViewChecked
        {
            get
            {
                return ((StateButtonTool)this.ultraToolbarsManager.Tools[NavigationViewKey]).Checked;
            }

            set
            {
                ((StateButtonTool)this.ultraToolbarsManager.Tools[NavigationViewKey]).Checked = value;
            }
        }

        private bool PageViewChecked
        {
            get
            {
                return ((StateButtonTool)this.ultraToolbarsManager.Tools[PageViewKey]).Checked;
            }

            set
            {
                ((StateButtonTool)this.ultraToolbarsManager.Tools[PageViewKey]).Checked = value;
                ((StateButtonTool)this.ultraToolbarsManager.Tools[NormalViewKey]).Checked = !value;
            }
        }

        private string GetGotoPage()
        {
            return ((TextBoxTool)this.ultraToolbarsManager.Tools[GoToPageKey]).Text;
        }

        private void SetGotoPage(int pageNumber)
        {
            ((TextBoxTool)this.ultraToolbarsManager.Tools[GoToPageKey]).Text = pageNumber.ToString(CultureInfo.CurrentCulture);
        }

        private string SearchText => ((TextBoxTool)this.ultraToolbarsManager.Tools[SearchTextKey]).Text;

        /// <summary>
        /// Gets the presenter.
        /// </summary>
        protected new FormattedReportPresenter Presenter
        {
            get
            {
                return (FormattedReportPresenter)base.Presenter;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        ///   <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        [SuppressMessage(
            "Microsoft.Usage",
            "CA2213:DisposableFieldsShouldBeDisposed",
            MessageId = "components",
            Justification = "components is properly disposed, but CA does not recognize the new C# 6.0 Elvis operator syntax.")]
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    this.textControl.Dispose();
                    this.reportGeneratorView.Dispose();

                    this.components?.Dispose();
                }

                this._disposed = true;
            }

            base.Dispose(disposing);
        }

        #endregion

        #region IModuleChildControl implementation

        /// <summary>
        /// Gets the activation type.
        /// </summary>
        public ActivationType ActivationType
        {
            get
            {
                return ActivationType.FormattedReport;
            }
        }

        /// <summary>
        /// Gets the framework item.
        /// </summary>
        public IFrameworkItem FrameworkItem
        {
            get
            {
                return this._item;
            }
        }

        /// <summary>
        /// Sets the variant.
        /// </summary>
        /// <param name="payload">The variant data.</param>
        public void SetPayload(IActivationPayload payload)
        {
            if (payload == null || payload.Item.ActivationType != this.ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }

            this._item = (FormattedReportItem)payload.Item;
            this.SetData();
        }

        /// <summary>
        /// Gets a value indicating whether this user control shows external data, and is not a plugin generator.
        /// </summary>
        public bool IsOutputRelated
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Adds the contents of this user control to an Excel workbook.
        /// </summary>
        /// <param name="workbook">The workbook.</param>
        /// <returns>
        /// A value indicating whether contents were added.
        /// </returns>
        public bool AddToExcel(Workbook workbook)
        {
            // NB As far as I can tell, it is not currently possible to export a Report to Excel
            return false;
        }

        private void SetData()
        {
            this.Presenter.ReportDefinition = this._item.Definition;
        }

        /// <summary>
        /// Show the document.
        /// </summary>
        /// <param name="documentAsDocx">Bytes that represent the docx document.</param>
        public void ShowDocument(byte[] documentAsDocx)
        {
            this.textControl.Load(documentAsDocx, BinaryStreamType.WordprocessingML);
            this.textControl.EditMode = EditMode.ReadOnly;
            this.textControl.Tables.GridLines = false;
        }

        /// <summary>
        /// Enables the user to export the document.
        /// </summary>
        /// <param name="enable">Indication whether export must be enabled or disabled.</param>
        public void EnableDocumentExport(bool enable)
        {
            this.ultraToolbarsManager.Tools[PrintKey].SharedProps.Enabled = enable;
            this.ultraToolbarsManager.Tools[ExportKey].SharedProps.Enabled = enable;
        }

        /// <summary>
        /// Shows the navigation panel.
        /// </summary>
        /// <param name="show">Value indicating whether navigation panel must be visible or not.</param>
        public void ShowNavigationPanel(bool show)
        {
            this.NavigationViewChecked = show;
            this.ultraSplitter.Collapsed = !show;
        }

        /// <summary>
        /// Gets or sets a value indicating whether document is in page view mode or normal view mode.
        /// </summary>
        public bool PageViewMode
        {
            get
            {
                return this.PageViewChecked;
            }

            set
            {
                this.PageViewChecked = value;
                this.textControl.ViewMode = value ? ViewMode.PageView : ViewMode.NormalView;
            }
        }

        /// <summary>
        /// Enables the user to scroll to the previous page.
        /// </summary>
        /// <param name="enable">Indication whether scrolling to previous page must be enabled or disabled.</param>
        public void EnableScrollToPreviousPage(bool enable)
        {
            this.ultraToolbarsManager.Tools[PreviousPageKey].SharedProps.Enabled = enable;
        }

        /// <summary>
        /// Enables the user to scroll to the next page.
        /// </summary>
        /// <param name="enable">Inidcation whether scrolling to next page must be enabled or disabled.</param>
        public void EnableScrollToNextPage(bool enable)
        {
            this.ultraToolbarsManager.Tools[NextPageKey].SharedProps.Enabled = enable;
        }

        /// <summary>
        /// Shows the 'goto page' feature.
        /// </summary>
        /// <param name="show">Value indicating whether button for 'goto page' must be visible or not.</param>
        public void ShowGotoPage(bool show)
        {
            this.ultraToolbarsManager.Tools[GoToPageKey].SharedProps.Visible = show;
            this.ultraToolbarsManager.Tools[SlashKey].SharedProps.Visible = show;
        }

        /// <summary>
        /// Enables the 'goto page' feature.
        /// </summary>
        /// <param name="enable">Value indicating whether 'goto page' must be enabled or not.</param>
        public void EnableGotoPage(bool enable)
        {
            this.ultraToolbarsManager.Tools[GoToPageKey].SharedProps.Enabled = enable;
        }

        /// <summary>
        /// Shows the number of pages.
        /// </summary>
        /// <param name="numberOfPages">The number of pages.</param>
        public void ShowNumberOfPages(int numberOfPages)
        {
            ((TextBoxTool)this.ultraToolbarsManager.Tools[TotalPagesKey]).Text = numberOfPages.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Gets or sets the document zoom factor.
        /// </summary>
        public int DocumentZoomFactor
        {
            get
            {
                return this.textControl.ZoomFactor;
            }

            set
            {
                this.textControl.ZoomFactor = value;
            }
        }

        /// <summary>
        /// Gets or sets the current page number.
        /// </summary>
        public int CurrentPageNumber
        {
            get
            {
                return this._currentPageNumber;
            }

            set
            {
                this._currentPageNumber = value;
                this.SetGotoPage(this._currentPageNumber);
            }
        }

        /// <summary>
        /// Scrolls the document text to a page.
        /// </summary>
        /// <param name="pageNumber">Page number.</param>
        public void ScrollToPage(int pageNumber)
        {
            if (pageNumber > 0 && pageNumber <= this.NumberOfPages)
            {
                Point newScrollLocation = this.textControl.GetPages()?[pageNumber].Bounds.Location ?? Point.Empty;
                this.textControl.ScrollLocation = newScrollLocation;
            }
        }

        /// <summary>
        /// Gets the number of pages.
        /// </summary>
        public int NumberOfPages
        {
            get
            {
                return this.textControl.Pages;
            }
        }

        /// <summary>
        /// Finds the given text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="fromStart">Value indicating whether search should start from beginning of the text rather than from cursor position.</param>
        /// <returns>
        /// Value indicating whether the searched location was found.
        /// </returns>
        public bool FindText(string text, bool fromStart)
        {
            return !(this.textControl.Find(text, fromStart ? 0 : -1, FindOptions.SearchAll) == -1);
        }

        /// <summary>
        /// Shows a message box relating “Find text” not found.
        /// </summary>
        /// <param name="text">The text.</param>
        public void ShowFindTextNotFound(string text)
        {
            this.textControl.Select(0, 0);
            MessageBox.Show(this, string.Format(CultureInfo.CurrentCulture, Properties.Resources.FindTextNotFoundFormat, text), Properties.Resources.ShowFindTextNotFoundCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Prints the current document.
        /// </summary>
        /// <param name="documentName">Name of the document to be printed.</param>
        public void PrintDocument(string documentName)
        {
            this.textControl.Print(documentName);
        }

        /// <summary>
        /// Saves the document in current content to the given path.
        /// </summary>
        /// <param name="documentFilePath">The document file path.</param>
        public void SaveDocument(string documentFilePath)
        {
            if (documentFilePath == null)
            {
                throw new ArgumentNullException("documentFilePath");
            }

            var streamType = DeriveStreamTypeFromExtension(documentFilePath);
            this.textControl.Save(documentFilePath, streamType);
            this.OpenDocumentOnRequest(documentFilePath);
        }

        /// <summary>
        /// Saves the document at the given path.
        /// </summary>
        /// <param name="documentText">Content of the document.</param>
        /// <param name="documentFilePath">The document file path.</param>
        public void SaveDocument(byte[] documentText, string documentFilePath)
        {
            if (documentFilePath == null)
            {
                throw new ArgumentNullException("documentFilePath");
            }

            File.WriteAllBytes(documentFilePath, documentText);
            this.OpenDocumentOnRequest(documentFilePath);
        }

        private void OpenDocumentOnRequest(string documentFilePath)
        {
            const MessageBoxOptions WindowsServerSatanOption = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;

            var openResult = MessageBox.Show(
                Properties.Resources.FormattedReportUserControl_OpenFileQuestion,
                Properties.Resources.FormattedReportUserControl_OpenFileTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1,
                this.RightToLeft == RightToLeft.Yes ? WindowsServerSatanOption : 0);

            if (openResult == DialogResult.Yes)
            {
                Process.Start(documentFilePath);
            }
        }

        /// <summary>
        /// Gets the document path for saving.
        /// </summary>
        /// <param name="title">The title of the dialog.</param>
        /// <param name="docxOnly">Allow only the DOCX file type?.</param>
        /// <param name="variantName">The variant name for naming the file. </param>
        /// <param name="suggestedDocumentName">The suggested document name.</param>
        /// <param name="documentFilePath">The document file path.</param>
        /// <returns>
        /// Value indicating whether file was picked.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Reliability", 
            "CA2000:Dispose objects before losing scope", 
            Justification = "Object sfd is disposed through using")]
        public bool TryGetDocumentFilePathForSaving(string title, bool docxOnly, string suggestedDocumentName, string variantName, out string documentFilePath)
        {
            using (var sfd = new SaveFileDialog())
            {
                sfd.Filter = docxOnly ? 
                             Properties.Resources.FormattedReportUserControl_GetDocumentFilePathForSaving_DocxFilter : 
                             Properties.Resources.FormattedReportUserControl_GetDocumentFilePathForSaving_AllFilter;

                sfd.Title = title ?? Properties.Resources.FormattedReportUserControl_GetDocumentFilePathForSaving_Title;
                sfd.RestoreDirectory = true;
                sfd.OverwritePrompt = true;
                sfd.FileName = suggestedDocumentName + " - " + variantName;

                bool result = sfd.ShowDialog() == DialogResult.OK;
                documentFilePath = result ? sfd.FileName : null;

                return result;
            }
        }

        /// <summary>
        /// Creates a report settings view.
        /// </summary>
        /// <returns>
        /// The report settings view.
        /// </returns>
        public IReportSettingsView CreateReportSettingsView()
        {
            return new ReportSettingsDialog(this);
        }

        /// <summary>
        /// Gets the report generator view.
        /// </summary>
        public IReportGeneratorView ReportGeneratorView
        {
            get
            {
                return this.reportGeneratorView;
            }
        }

        /// <summary>
        /// Gets the navigation view.
        /// </summary>
        public IFormattedReportNavigationView NavigationView
        {
            get
            {
                return this.formattedReportNavigationUserControl;
            }
        }

        /// <summary>
        /// Gets the heading enumerator.
        /// </summary>
        /// <returns>
        /// Heading enumerator.
        /// </returns>
        public IHeadingEnumerator GetHeadingEnumerator()
        {
            return new HeadingEnumerator(this.textControl);
        }

        public void ScrollToLine(int lineNumber)
        {
            var line = this.textControl.Lines[lineNumber];
            this.textControl.ScrollLocation = line.TextBounds.Location;
        }

        private static StreamType DeriveStreamTypeFromExtension(string reportFilePath)
        {
            var extension = Path.GetExtension(reportFilePath);
            if (extension == null)
            {
                extension = string.Empty;
            }

            var fileType = StreamType.WordprocessingML;
            switch (extension.ToUpperInvariant())
            {
                case ".DOC":
                    fileType = StreamType.MSWord;
                    break;

                case ".PDF":
                    fileType = StreamType.AdobePDF;
                    break;

                case ".RTF":
                    fileType = StreamType.RichTextFormat;
                    break;

                case ".TXT":
                    fileType = StreamType.PlainText;
                    break;
            }

            return fileType;
        }

        #endregion

        #region Event handler methods

        private void TextControlOnVScroll(object sender, EventArgs e)
        {
            int newPageNumber = this.textControl.Lines.GetItem(new Point(0, this.textControl.Height / 2)).Page;
            this.Presenter.AfterDocumentScroll(newPageNumber);
        }

        [SuppressMessage(
            "Microsoft.Maintainability", 
            "CA1502:AvoidExcessiveComplexity", 
            Justification = "The switch block is easy to understand and to maintain.")]
        private void UltraToolbarsManagerOnToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case PrintKey:
                    this.Presenter.PrintDocument();
                    break;
                case ExportKey:
                    this.Presenter.ExportToDocument();
                    break;
                case ZoomOutKey:
                    this.Presenter.ZoomOut();
                    break;
                case ZoomInKey:
                    this.Presenter.ZoomIn();
                    break;
                case ZoomPage:
                    var dpi = this.GetDpi();
                    float dpiX = dpi.Item1;
                    float dpiY = dpi.Item2;
                    var pageSize = this.GetPageSize();
                    double documentPageWidthInch = pageSize.Item1;
                    double documentPageHeightInch = pageSize.Item2;
                    this.Presenter.FitToWidthAndHeight(dpiX, this.textControl.Width, documentPageWidthInch, dpiY, this.textControl.Height, documentPageHeightInch);
                    break;
                case ZoomPageWidth:
                    this.Presenter.FitToWidth(this.GetDpi().Item1, this.textControl.Width, this.GetPageSize().Item1);
                    break;
                case PageViewKey:
                case NormalViewKey:
                    this.Presenter.SetPageViewMode(this.PageViewChecked);
                    break;
                case NavigationViewKey:
                    this.Presenter.ShowNavigationPanel(this.NavigationViewChecked);
                    break;
                case PreviousPageKey:
                    this.Presenter.ScrollToPreviousPage();
                    break;
                case NextPageKey:
                    this.Presenter.ScrollToNextPage();
                    break;
                case GoToPageKey:
                    this.Presenter.ScrollToPage(this.GetGotoPage());
                    break;
                case SearchKey:
                    this.Presenter.FindText(this.SearchText);
                    break;
            }
        }

        private System.ValueTuple<float, float> GetDpi()
        {
            using (var hardwareInfo = this.textControl.CreateGraphics())
            {
                return new System.ValueTuple<float, float>(hardwareInfo.DpiX, hardwareInfo.DpiY);
            }
        }

        private System.ValueTuple<double, double> GetPageSize()
        {
            this.textControl.PageUnit = MeasuringUnit.Inch;
            return new System.ValueTuple<double, double>(this.textControl.PageSize.Width, this.textControl.PageSize.Height);
        }

        private void UltraToolbarsManagerOnToolKeyUp(object sender, ToolKeyEventArgs e)
        {
            if (e.Tool.Key == SearchTextKey)
            {
                this.Presenter.CallFindTextDependingOnKeyInput(e.KeyValue, this.SearchText);
            }
        }

        private void UltraSplitterOnCollapsedChanged(object sender, EventArgs e)
        {
            bool newCollapseValue = this.ultraSplitter.Collapsed;
            this.Presenter.ShowNavigationPanel(!newCollapseValue);
        }

        #endregion

        #region Multi-line constants

        private const string PrintKey = "Print";

        private const string ExportKey = "Export";

        private const string ZoomOutKey = "ZoomOut";

        private const string ZoomInKey = "ZoomIn";

        private const string ZoomPage = "ZoomPage";

        private const string ZoomPageWidth = "ZoomPageWidth";

        private const string PageViewKey = "PageView";

        private const string NormalViewKey = "NormalView";

        private const string NavigationViewKey = "NavigationView";

        private const string PreviousPageKey = "PreviousPage";

        private const string NextPageKey = "NextPage";

        private const string GoToPageKey = "GoToPage";

        private const string SlashKey = "Slash";

        private const string TotalPagesKey = "TotalPages";

        private const string SearchTextKey = "SearchText";

        private const string SearchKey = "Search";

        private const string DefaultPrinter = "Display";
        #endregion

        #region InitializeComponent

        /// <summary>
        ///   Required method for Designer support - do not modify  the contents of this method with the code editor.
        /// </summary>
        [GeneratedCode("Windows Form Designer generated code", "1.0.0.0")]
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormattedReportUserControl));
            var optionSet1 = new OptionSet("ViewModeOptionSet");
            var ultraToolbar1 = new UltraToolbar("ExportToolbar");
            var buttonTool3 = new ButtonTool(PrintKey);
            var buttonTool4 = new ButtonTool(ExportKey);
            var ultraToolbar2 = new UltraToolbar("ZoomToolbar");
            var buttonTool9 = new ButtonTool(ZoomOutKey);
            var buttonTool10 = new ButtonTool(ZoomInKey);
            var buttonTool11 = new ButtonTool(ZoomPage);
            var buttonTool12 = new ButtonTool(ZoomPageWidth);
            var ultraToolbar3 = new UltraToolbar("NavigationToolbar");
            var stateButtonTool7 = new StateButtonTool(NavigationViewKey, string.Empty);
            var buttonTool17 = new ButtonTool(PreviousPageKey);
            var buttonTool18 = new ButtonTool(NextPageKey);
            var textBoxTool3 = new TextBoxTool(GoToPageKey);
            var labelTool2 = new LabelTool(SlashKey);
            var textBoxTool4 = new TextBoxTool(TotalPagesKey);
            var labelTool3 = new LabelTool("EmptySpace");
            var textBoxTool20 = new TextBoxTool(SearchTextKey);
            var buttonTool20 = new ButtonTool(SearchKey);
            var ultraToolbar4 = new UltraToolbar("ViewModeToolbar");
            var stateButtonTool2 = new StateButtonTool(PageViewKey, "ViewModeOptionSet");
            var stateButtonTool5 = new StateButtonTool(NormalViewKey, "ViewModeOptionSet");
            var buttonTool3_SharedPropsInternal = new ButtonTool(PrintKey);
            var appearance13 = new Appearance();
            var appearance14 = new Appearance();
            var buttonTool4_SharedPropsInternal = new ButtonTool(ExportKey);
            var appearance15 = new Appearance();
            var appearance16 = new Appearance();
            var buttonTool9_SharedPropsInternal = new ButtonTool(ZoomOutKey);
            var appearance17 = new Appearance();
            var appearance18 = new Appearance();
            var buttonTool10_SharedPropsInternal = new ButtonTool(ZoomInKey);
            var appearance19 = new Appearance();
            var appearance20 = new Appearance();
            var buttonTool17_SharedPropsInternal = new ButtonTool(PreviousPageKey);
            var appearance21 = new Appearance();
            var appearance23 = new Appearance();
            var buttonTool18_SharedPropsInternal = new ButtonTool(NextPageKey);
            var appearance24 = new Appearance();
            var appearance25 = new Appearance();
            var textBoxTool3_SharedPropsInternal = new TextBoxTool(GoToPageKey);
            var appearance88 = new Appearance();
            var labelTool2_SharedPropsInternal = new LabelTool(SlashKey);
            var appearance26 = new Appearance();
            var textBoxTool4_SharedPropsInternal = new TextBoxTool(TotalPagesKey);
            var appearance28 = new Appearance();
            var buttonTool20_SharedPropsInternal = new ButtonTool(SearchKey);
            var appearance37 = new Appearance();
            var appearance38 = new Appearance();
            var stateButtonTool2_SharedPropsInternal = new StateButtonTool(NormalViewKey, "ViewModeOptionSet");
            var appearance29 = new Appearance();
            var appearance30 = new Appearance();
            var stateButtonTool5_SharedPropsInternal = new StateButtonTool(PageViewKey, "ViewModeOptionSet");
            var appearance35 = new Appearance();
            var appearance36 = new Appearance();
            var stateButtonTool7_SharedPropsInternal = new StateButtonTool(NavigationViewKey, string.Empty);
            var appearance31 = new Appearance();
            var appearance32 = new Appearance();
            var textBoxTool20_SharedPropsInternal = new TextBoxTool(SearchTextKey);
            var buttonTool11_SharedPropsInternal = new ButtonTool(ZoomPage);
            var appearance33 = new Appearance();
            var appearance34 = new Appearance();
            var buttonTool12_SharedPropsInternal = new ButtonTool(ZoomPageWidth);
            var appearance39 = new Appearance();
            var appearance40 = new Appearance();
            var labelTool3_SharedPropsInternal = new LabelTool("EmptySpace");
            this.MvpUserControlBase_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraPanelDocument = new Infragistics.Win.Misc.UltraPanel();
            this.textControl = new TXTextControl.TextControl();
            this.ultraSplitter = new Infragistics.Win.Misc.UltraSplitter();
            this.ultraPanelNavigation = new Infragistics.Win.Misc.UltraPanel();
            this.formattedReportNavigationUserControl = new Gardavik.Elements.Views.Plugin.FormattedReportNavigationUserControl();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this._MvpUserControlBase_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this._MvpUserControlBase_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MvpUserControlBase_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._MvpUserControlBase_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.reportGeneratorView = new Gardavik.Elements.Views.Plugin.ReportGeneratorView();
            this.ultraPanelNavigation.ClientArea.SuspendLayout();
            this.ultraPanelNavigation.SuspendLayout();
            this.MvpUserControlBase_Fill_Panel.ClientArea.SuspendLayout();
            this.MvpUserControlBase_Fill_Panel.SuspendLayout();
            this.ultraPanelDocument.ClientArea.SuspendLayout();
            this.ultraPanelDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // MvpUserControlBase_Fill_Panel.ClientArea
            // 
            this.MvpUserControlBase_Fill_Panel.ClientArea.Controls.Add(this.ultraPanelDocument);
            this.MvpUserControlBase_Fill_Panel.ClientArea.Controls.Add(this.ultraSplitter);
            this.MvpUserControlBase_Fill_Panel.ClientArea.Controls.Add(this.ultraPanelNavigation);
            this.MvpUserControlBase_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.MvpUserControlBase_Fill_Panel, "MvpUserControlBase_Fill_Panel");
            this.MvpUserControlBase_Fill_Panel.Name = "MvpUserControlBase_Fill_Panel";
            // 
            // ultraPanelDocument.ClientArea
            // 
            resources.ApplyResources(this.ultraPanelDocument, "ultraPanelDocument");
            this.ultraPanelDocument.ClientArea.Controls.Add(this.textControl);
            this.ultraPanelDocument.Name = "ultraPanelDocument";
            // 
            // textControl
            // 
            resources.ApplyResources(this.textControl, "textControl");
            this.textControl.FormattingPrinter = "Standard";
            this.textControl.HideSelection = false;
            this.textControl.Name = "textControl";
            this.textControl.UserNames = null;
            this.textControl.VScroll += new System.EventHandler(this.TextControlOnVScroll);
            // 
            // ultraSplitter
            // 
            resources.ApplyResources(this.ultraSplitter, "ultraSplitter");
            this.ultraSplitter.BackColor = System.Drawing.SystemColors.Control;
            this.ultraSplitter.Name = "ultraSplitter";
            this.ultraSplitter.RestoreExtent = int.MaxValue;
            this.ultraSplitter.CollapsedChanged += new System.EventHandler(this.UltraSplitterOnCollapsedChanged);
            // 
            // ultraPanelNavigation.ClientArea
            // 
            this.ultraPanelNavigation.ClientArea.Controls.Add(this.formattedReportNavigationUserControl);
            resources.ApplyResources(this.ultraPanelNavigation, "ultraPanelNavigation");
            this.ultraPanelNavigation.Name = "ultraPanelNavigation";
            // 
            // formattedReportNavigationUserControl
            // 
            resources.ApplyResources(this.formattedReportNavigationUserControl, "formattedReportNavigationUserControl");
            this.formattedReportNavigationUserControl.Name = "formattedReportNavigationUserControl";
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "nav_down.ico");
            this.imageListLarge.Images.SetKeyName(1, "nav_up.ico");
            this.imageListLarge.Images.SetKeyName(2, "Print.ico");
            this.imageListLarge.Images.SetKeyName(3, "Tree flat.ico");
            this.imageListLarge.Images.SetKeyName(4, "Zoom in.ico");
            this.imageListLarge.Images.SetKeyName(5, "Zoom out.ico");
            this.imageListLarge.Images.SetKeyName(6, "Zoom page width.ico");
            this.imageListLarge.Images.SetKeyName(7, "Zoom page.ico");
            this.imageListLarge.Images.SetKeyName(8, "ViewDraft.ico");
            this.imageListLarge.Images.SetKeyName(9, "ViewPrint.ico");
            this.imageListLarge.Images.SetKeyName(10, "Search1.ico");
            this.imageListLarge.Images.SetKeyName(11, "Export DOC.ico");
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
            // ultraToolbarsManager
            // 
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageListLarge = this.imageListLarge;
            this.ultraToolbarsManager.ImageListSmall = this.imageListSmall;
            this.ultraToolbarsManager.ImageSizeLarge = new System.Drawing.Size(24, 24);
            optionSet1.AllowAllUp = false;
            this.ultraToolbarsManager.OptionSets.Add(optionSet1);
            this.ultraToolbarsManager.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(1386, 123);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(159, 26);
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            ultraToolbar2.DockedColumn = 1;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            ultraToolbar3.DockedColumn = 3;
            ultraToolbar3.DockedRow = 0;
            ultraToolbar3.FloatingLocation = new System.Drawing.Point(42, 166);
            ultraToolbar3.FloatingSize = new System.Drawing.Size(645, 42);
            stateButtonTool7.Checked = true;
            ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool7,
            buttonTool17,
            buttonTool18,
            textBoxTool3,
            labelTool2,
            textBoxTool4,
            labelTool3,
            textBoxTool20,
            buttonTool20});
            resources.ApplyResources(ultraToolbar3, "ultraToolbar3");
            ultraToolbar4.DockedColumn = 2;
            ultraToolbar4.DockedRow = 0;
            stateButtonTool2.Checked = true;
            ultraToolbar4.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            stateButtonTool2,
            stateButtonTool5});
            resources.ApplyResources(ultraToolbar4, "ultraToolbar4");
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2,
            ultraToolbar3,
            ultraToolbar4});
            appearance13.Image = "Print.ico";
            buttonTool3_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            appearance14.Image = "Print.ico";
            buttonTool3_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool3_SharedPropsInternal.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3_SharedPropsInternal.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            buttonTool3_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = "Export DOC.ico";
            buttonTool4_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            appearance16.Image = "Export DOC.ico";
            buttonTool4_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool4_SharedPropsInternal.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4_SharedPropsInternal.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            buttonTool4_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            appearance17.Image = "Zoom out.ico";
            buttonTool9_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance18.Image = "Zoom out.ico";
            buttonTool9_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            resources.ApplyResources(buttonTool9_SharedPropsInternal.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            appearance19.Image = "Zoom in.ico";
            buttonTool10_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = "Zoom in.ico";
            buttonTool10_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            resources.ApplyResources(buttonTool10_SharedPropsInternal.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            appearance21.Image = "nav_up.ico";
            buttonTool17_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
            appearance23.Image = "nav_up.ico";
            buttonTool17_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            resources.ApplyResources(buttonTool17_SharedPropsInternal.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            appearance24.Image = "nav_down.ico";
            buttonTool18_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance24;
            appearance25.Image = "nav_down.ico";
            buttonTool18_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            resources.ApplyResources(buttonTool18_SharedPropsInternal.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance88, "appearance13");
            textBoxTool3_SharedPropsInternal.EditAppearance = appearance88;
            resources.ApplyResources(textBoxTool3_SharedPropsInternal.SharedPropsInternal, "textBoxTool3.SharedPropsInternal");
            textBoxTool3_SharedPropsInternal.SharedPropsInternal.Width = 40;
            textBoxTool3_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance26, "appearance14");
            labelTool2_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            resources.ApplyResources(labelTool2_SharedPropsInternal.SharedPropsInternal, "labelTool2.SharedPropsInternal");
            labelTool2_SharedPropsInternal.SharedPropsInternal.Width = 2;
            labelTool2_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(appearance28, "appearance15");
            textBoxTool4_SharedPropsInternal.EditAppearance = appearance28;
            resources.ApplyResources(textBoxTool4_SharedPropsInternal.SharedPropsInternal, "textBoxTool4.SharedPropsInternal");
            textBoxTool4_SharedPropsInternal.SharedPropsInternal.Enabled = false;
            textBoxTool4_SharedPropsInternal.SharedPropsInternal.Width = 40;
            textBoxTool4_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            appearance37.Image = "Search1.ico";
            buttonTool20_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            appearance38.Image = "Search1.ico";
            buttonTool20_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            resources.ApplyResources(buttonTool20_SharedPropsInternal.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20_SharedPropsInternal.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F3;
            buttonTool20_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool2_SharedPropsInternal.OptionSetKey = "ViewModeOptionSet";
            appearance29.Image = "ViewDraft.ico";
            stateButtonTool2_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            appearance30.Image = "ViewDraft.ico";
            stateButtonTool2_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            resources.ApplyResources(stateButtonTool2_SharedPropsInternal.SharedPropsInternal, "stateButtonTool2.SharedPropsInternal");
            stateButtonTool2_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool5_SharedPropsInternal.Checked = true;
            stateButtonTool5_SharedPropsInternal.OptionSetKey = "ViewModeOptionSet";
            appearance35.Image = "ViewPrint.ico";
            stateButtonTool5_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            appearance36.Image = "ViewPrint.ico";
            stateButtonTool5_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            resources.ApplyResources(stateButtonTool5_SharedPropsInternal.SharedPropsInternal, "stateButtonTool5.SharedPropsInternal");
            stateButtonTool5_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            stateButtonTool7_SharedPropsInternal.Checked = true;
            appearance31.Image = "Tree flat.ico";
            stateButtonTool7_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            appearance32.Image = "Tree flat.ico";
            stateButtonTool7_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            resources.ApplyResources(stateButtonTool7_SharedPropsInternal.SharedPropsInternal, "stateButtonTool7.SharedPropsInternal");
            stateButtonTool7_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            textBoxTool20_SharedPropsInternal.SharedPropsInternal.Width = 200;
            appearance33.Image = "Zoom page.ico";
            buttonTool11_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            appearance34.Image = "Zoom page.ico";
            buttonTool11_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            resources.ApplyResources(buttonTool11_SharedPropsInternal.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
            buttonTool11_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            appearance39.Image = "Zoom page width.ico";
            buttonTool12_SharedPropsInternal.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
            appearance40.Image = "Zoom page width.ico";
            buttonTool12_SharedPropsInternal.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            resources.ApplyResources(buttonTool12_SharedPropsInternal.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
            buttonTool12_SharedPropsInternal.ForceApplyResources = "SharedPropsInternal";
            labelTool3_SharedPropsInternal.SharedPropsInternal.Width = 10;
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3_SharedPropsInternal,
            buttonTool4_SharedPropsInternal,
            buttonTool9_SharedPropsInternal,
            buttonTool10_SharedPropsInternal,
            buttonTool17_SharedPropsInternal,
            buttonTool18_SharedPropsInternal,
            textBoxTool3_SharedPropsInternal,
            labelTool2_SharedPropsInternal,
            textBoxTool4_SharedPropsInternal,
            buttonTool20_SharedPropsInternal,
            stateButtonTool2_SharedPropsInternal,
            stateButtonTool5_SharedPropsInternal,
            stateButtonTool7_SharedPropsInternal,
            textBoxTool20_SharedPropsInternal,
            buttonTool11_SharedPropsInternal,
            buttonTool12_SharedPropsInternal,
            labelTool3_SharedPropsInternal});
            this.ultraToolbarsManager.UseLargeImagesOnToolbar = true;
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.UltraToolbarsManagerOnToolClick);
            this.ultraToolbarsManager.ToolKeyUp += new Infragistics.Win.UltraWinToolbars.ToolKeyEventHandler(this.UltraToolbarsManagerOnToolKeyUp);
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "nav_down.ico");
            this.imageListSmall.Images.SetKeyName(1, "nav_up.ico");
            this.imageListSmall.Images.SetKeyName(2, "Print.ico");
            this.imageListSmall.Images.SetKeyName(3, "Tree flat.ico");
            this.imageListSmall.Images.SetKeyName(4, "Zoom in.ico");
            this.imageListSmall.Images.SetKeyName(5, "Zoom out.ico");
            this.imageListSmall.Images.SetKeyName(6, "Zoom page width.ico");
            this.imageListSmall.Images.SetKeyName(7, "Zoom page.ico");
            this.imageListSmall.Images.SetKeyName(8, "ViewDraft.ico");
            this.imageListSmall.Images.SetKeyName(9, "ViewPrint.ico");
            this.imageListSmall.Images.SetKeyName(10, "Search1.ico");
            this.imageListSmall.Images.SetKeyName(11, "Export DOC.ico");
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
            // reportGeneratorView
            // 
            resources.ApplyResources(this.reportGeneratorView, "reportGeneratorView");
            this.reportGeneratorView.Name = "reportGeneratorView";
            // 
            // FormattedReportUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MvpUserControlBase_Fill_Panel);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._MvpUserControlBase_Toolbars_Dock_Area_Top);
            this.Name = "FormattedReportUserControl";
            this.ultraPanelNavigation.ClientArea.ResumeLayout(false);
            this.ultraPanelNavigation.ResumeLayout(false);
            this.MvpUserControlBase_Fill_Panel.ClientArea.ResumeLayout(false);
            this.MvpUserControlBase_Fill_Panel.ResumeLayout(false);
            this.ultraPanelDocument.ClientArea.ResumeLayout(false);
            this.ultraPanelDocument.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
