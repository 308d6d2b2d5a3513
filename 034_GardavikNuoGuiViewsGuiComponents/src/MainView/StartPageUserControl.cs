/*
 * Shows a start page with two sides: a left explorer bar listing recent projects, sample projects
 * and the sample folder, and a right area holding either an embedded web view or a centred
 * background picture with a logo. The constructor attaches a StartPagePresenter to this view. On
 * Load, the control tries to create the web view inside webBrowserPanel and then asks the
 * presenter to initialize the page. The public Update, SetBrowserUrl and DisableBrowser methods
 * are the IStartView side that fills the groups and the right area. The recent projects group is
 * rebuilt from an assigned MruFiles list whenever that list raises FilesChanged. On any web view
 * failure, the control logs it, tells the presenter and destroys the view, so the picture stays
 * shown.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.MainView
{
    using System;
    using System.IO;
    using Elements.Common;
    using Elements.Config;
    using Elements.Operations;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinExplorerBar;
    using log4net;
    using Presenters.GuiComponents.MainView;
    using Presenters.Library;
    using Properties;
    using Elements.Views.Mvp;
    using EO.WebBrowser;

    public class StartPageUserControl : UserControlBase, IStartView
    {
        private static readonly ILog DiagnosticLogger = LogManager.GetLogger(nameof(StartPageUserControl));
        /// <summary>
        /// Held only so the FilesChanged handler can be detached from the old list when a new one
        /// is assigned.
        /// </summary>
        private MruFiles _mruProjects;
        /// <summary>
        /// Stays null until Load creates it, and is set back to null after any failure, so every
        /// browser method checks it first.
        /// </summary>
        private EO.WebBrowser.WebView _browser;

        /// <summary>
        /// These keys match the group keys set in InitializeComponent; the groups are looked up by
        /// them, so renaming one side breaks the lookup.
        /// </summary>
        private const string RecentProjectsKey = "RecentProjects";
        private const string SampleProjectsKey = "SampleProjects";
        private const string SampleProjectsFolderKey = "SampleProjectsFolder";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UltraExplorerBar ultraExplorerBarStart;
        private System.Windows.Forms.ImageList imageListSmall;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.Panel pnlStartUp;
        private System.Windows.Forms.Panel webBrowserPanel;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBoxLogo;
        private Infragistics.Win.Misc.UltraPanel ultraPanelBackgroundPicture;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLogo;

        public MruFiles MruProjects
        {
            private get => _mruProjects;
            set
            {
                // Detach first so a replaced list no longer rebuilds this control's group when its
                // own files change.
                if (_mruProjects != null)
                {
                    MruProjects.FilesChanged -= MruProjectsFilesChanged;
                }

                _mruProjects = value;

                if (_mruProjects != null)
                {
                    MruProjects.FilesChanged += MruProjectsFilesChanged;
                }

                // This runs even when the value is null, so a detached list leaves the recent
                // projects group empty.
                UpdateRecentProjects();
            }
        }

        /// <summary>
        /// Resolved from the container on every access, not cached.
        /// </summary>
        private static ApplicationSettings ApplicationSettings => ServiceLocator.Container.Resolve<ApplicationSettings>();

        public StartPageUserControl()
        {
            InitializeComponent();

            // In the designer there is no container, so no presenter is created and the title is
            // left as set in resources.
            if (!OperationInfoBase.IsInDesignMode)
            {
                base.Presenter = new StartPagePresenter(this, ApplicationSettings.SampleFilesFolder);

                Text = StartPageUserControlResources.Start;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Runs whatever the disposing flag is, so the native web view is destroyed even on a
            // finalizer path.
            DisposeBrowser();

            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        public event EventHandler<ProjectEventHandlerArgs> OpenProject;

        private void InvokeOpenProject(ProjectEventHandlerArgs e)
        {
            // Copying the delegate keeps a handler removed between the null check and the call
            // from causing a null reference.
            EventHandler<ProjectEventHandlerArgs> handler = OpenProject;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Valid only after the constructor set base.Presenter outside design mode.
        /// </summary>
        private StartPagePresenter Presenter => (StartPagePresenter)base.Presenter;

        private void StartPageUserControlLoad(object sender, EventArgs e)
        {
            try
            {
                EO.Base.Runtime.EnableEOWP = true;
                EO.WebBrowser.Runtime.AddLicense("YOUR-EO-WEBBROWSER-LICENSE-KEY");
                _browser = new EO.WebBrowser.WebView();
                _browser.Create(webBrowserPanel.Handle);
                _browser.NewWindow += BrowserOnNewWindow;
            }
            catch (Exception exception)
            {
                DiagnosticLogger.Debug($"Web component load exception: {exception.Message}");
                Presenter.NotifyUnavailableWebBrowser();
                DisposeBrowser();
            }

            // Called even when the browser failed; SetBrowserUrl then returns at once because
            // _browser is null, and the background picture remains.
            Presenter.InitializeStartPage();
        }
        
        private void DisposeBrowser()
        {
            if (_browser == null)
            {
                return;
            }

            // Unhook before Destroy so no NewWindow event reaches a view that is being torn down.
            _browser.NewWindow -= BrowserOnNewWindow;
            _browser.Destroy();
            _browser = null;
        }

        private void BrowserOnNewWindow(object sender, NewWindowEventArgs e)
        {
            try
            {
                // A page's request for a new window is loaded into the same view instead of
                // opening a separate one.
                _browser.Url = e.TargetUrl;
            }
            catch (Exception exception)
            {
                DiagnosticLogger.Debug($"Web component new window: {exception.Message}");
                Presenter.NotifyUnavailableWebBrowser();
                DisposeBrowser();

                // The browser is already disposed here, but the exception is still passed on to
                // the caller of the event.
                throw;
            }
        }

        private void MruProjectsFilesChanged(object sender, EventArgs e)
        {
            UpdateRecentProjects();
        }

        private void UltraExplorerBarStartItemClick(object sender, ItemEventArgs e)
        {
            var itemKey = e.Item.Key;

            // Items in the folder group carry a folder path as key, so the shell opens the folder
            // rather than a project.
            if (e.Item.Group.Key == SampleProjectsFolderKey)
            {
                System.Diagnostics.Process.Start(itemKey);

                return;
            }

            if (!String.IsNullOrEmpty(itemKey))
            {
                if (File.Exists(itemKey))
                {
                    InvokeOpenProject(new ProjectEventHandlerArgs(itemKey));
                }
                else
                {
                    // The file is gone from disk; the user decides whether to drop it from both
                    // the recent list and the presenter's sample list.
                    var result = System.Windows.Forms.MessageBox.Show(StartPageUserControlResources.RemoveProjectFileFromList, StartPageUserControlResources.FileNotFound, System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        MruProjects.RemoveFile(itemKey);
                        Presenter.RemoveSampleProject(itemKey);
                    }
                }
            }
        }

        public void UpdateSampleProjectsFolder()
        {
            var sampleProjectsFolder = Presenter.SampleFilesFolder;

            // When the folder is missing, the group is left without an item.
            if (!Directory.Exists(sampleProjectsFolder))
            {
                return;
            }

            var prgInfoFilePathsGroup = ultraExplorerBarStart.Groups[SampleProjectsFolderKey];
            var item = prgInfoFilePathsGroup.Items.Add(sampleProjectsFolder, StartPageUserControlResources.FolderWithSampleProjects);
            item.ToolTipText = sampleProjectsFolder;
        }

        public void UpdateSampleProjects()
        {
            var prgInfoFilePathsGroup = ultraExplorerBarStart.Groups[SampleProjectsKey];
            prgInfoFilePathsGroup.Items.Clear();

            foreach (var sampleProject in Presenter.SampleProjects)
            {
                // Paths that no longer exist are skipped, so the group can show fewer entries than
                // the presenter holds.
                if (File.Exists(sampleProject))
                {
                    var item = prgInfoFilePathsGroup.Items.Add(sampleProject, Path.GetFileName(sampleProject));
                    item.ToolTipText = sampleProject;
                }
            }
        }

        public void SetBrowserUrl(string url)
        {
            if (_browser == null)
            {
                return;
            }

            try
            {
                _browser.Url = url;
                // The picture is hidden only after the Url assignment succeeds; if it throws, the
                // picture stays and the panel is not shown.
                ultraPanelBackgroundPicture.Visible = false;

                webBrowserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                webBrowserPanel.Visible = true;
            }
            catch (Exception e)
            {
                DiagnosticLogger.Debug($"Web component set url {url}: {e.Message}");
                Presenter.NotifyUnavailableWebBrowser();
                // Hide the panel before destroying the view so an empty panel is not left on
                // screen.
                DisableBrowser();
                DisposeBrowser();
            }
        }

        public void DisableBrowser()
        {
            webBrowserPanel.Visible = false;
            ultraPanelBackgroundPicture.Visible = true;
        }

        private void UpdateRecentProjects()
        {
            var prgInfoFilePathsGroup = ultraExplorerBarStart.Groups[RecentProjectsKey];
            prgInfoFilePathsGroup.Items.Clear();

            // Clearing first means a null list leaves the group empty instead of showing stale
            // entries.
            if (MruProjects == null)
            {
                return;
            }

            foreach (var recentProject in MruProjects.GetFileList())
            {
                // The full path is the item key, which the click handler uses to open or remove
                // the file; only the file name is displayed.
                var item = prgInfoFilePathsGroup.Items.Add(recentProject, Path.GetFileName(recentProject));
                item.ToolTipText = recentProject;
            }
        }

        private void pnlStartUp_Resize(object sender, EventArgs e)
        {
            // The picture is positioned only while it is shown; once the browser fills the panel,
            // resizes leave it alone.
            if (ultraPanelBackgroundPicture.Visible)
            {
                // Set size of picture panel
                ultraPanelBackgroundPicture.Size = ultraPanelBackgroundPicture.Appearance.ImageBackground.Size;
                
                // Set left position of picture panel so that it is x-centered
                var xOffset = (pnlStartUp.Width - ultraPanelBackgroundPicture.Width) / 2;
                // For a 1200-wide panel and a 1024-wide image, xOffset is 88 and the picture
                // starts at 88; a narrower panel gives a negative offset that is doubled.
                ultraPanelBackgroundPicture.Left = (xOffset > 0) ? xOffset : xOffset * 2;
                
                // Set top position of picture panel so that it is y-centered
                var yOffset = (pnlStartUp.Height - ultraPanelBackgroundPicture.Height) / 2;
                // When the panel is shorter than the image, the picture is pinned to the top so
                // its upper edge stays visible.
                ultraPanelBackgroundPicture.Top = (yOffset > 0) ? yOffset : 0;
            }
        }
        
        private void UltraExplorerBarStartOnContextMenuInitializing(object sender, CancelableContextMenuInitializingEventArgs e)
        {
            // Hide menu options in context menu
            foreach (System.Windows.Forms.MenuItem menuItem in e.ContextMenu.MenuItems)
            {
                // Every item the bar offers is hidden, so the right-click menu shows nothing.
                menuItem.Visible = false;
            }
        }

        /// <summary>
        /// Builds three groups keyed by the constants above, with only the folder group lacking a
        /// header. It wires the resize, item click, context menu and Load handlers that drive the
        /// rest of the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StartPageUserControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            UltraExplorerBarGroup ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            UltraExplorerBarGroup ultraExplorerBarGroup3 = new UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlStartUp = new System.Windows.Forms.Panel();
            this.ultraPanelBackgroundPicture = new Infragistics.Win.Misc.UltraPanel();
            this.tableLayoutPanelLogo = new System.Windows.Forms.TableLayoutPanel();
            this.ultraPictureBoxLogo = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.webBrowserPanel = new System.Windows.Forms.Panel();
            this.ultraExplorerBarStart = new UltraExplorerBar();
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlStartUp.SuspendLayout();
            this.ultraPanelBackgroundPicture.ClientArea.SuspendLayout();
            this.ultraPanelBackgroundPicture.SuspendLayout();
            this.tableLayoutPanelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarStart)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.pnlStartUp, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraExplorerBarStart, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // pnlStartUp
            // 
            this.pnlStartUp.BackColor = System.Drawing.Color.Transparent;
            this.pnlStartUp.Controls.Add(this.ultraPanelBackgroundPicture);
            this.pnlStartUp.Controls.Add(this.webBrowserPanel);
            resources.ApplyResources(this.pnlStartUp, "pnlStartUp");
            this.pnlStartUp.Name = "pnlStartUp";
            this.pnlStartUp.Resize += new System.EventHandler(this.pnlStartUp_Resize);
            // 
            // ultraPanelBackgroundPicture
            // 
            appearance1.ImageBackground = Resources.Elements_background_1024x630;
            this.ultraPanelBackgroundPicture.Appearance = appearance1;
            this.ultraPanelBackgroundPicture.ClientArea.Controls.Add(this.tableLayoutPanelLogo);
            resources.ApplyResources(this.ultraPanelBackgroundPicture, "ultraPanelBackgroundPicture");
            this.ultraPanelBackgroundPicture.Name = "ultraPanelBackgroundPicture";
            // 
            // tableLayoutPanelLogo
            // 
            resources.ApplyResources(this.tableLayoutPanelLogo, "tableLayoutPanelLogo");
            this.tableLayoutPanelLogo.Controls.Add(this.ultraPictureBoxLogo, 1, 0);
            this.tableLayoutPanelLogo.Name = "tableLayoutPanelLogo";
            // 
            // ultraPictureBoxLogo
            // 
            resources.ApplyResources(this.ultraPictureBoxLogo, "ultraPictureBoxLogo");
            this.ultraPictureBoxLogo.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBoxLogo.Image = resources.GetObject("ultraPictureBoxLogo.Image");
            this.ultraPictureBoxLogo.ImageTransparentColor = System.Drawing.Color.White;
            this.ultraPictureBoxLogo.Name = "ultraPictureBoxLogo";
            // 
            // webBrowserPanel
            // 
            this.webBrowserPanel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.webBrowserPanel, "webBrowserPanel");
            this.webBrowserPanel.Name = "webBrowserPanel";
            // 
            // ultraExplorerBarStart
            // 
            resources.ApplyResources(this.ultraExplorerBarStart, "ultraExplorerBarStart");
            ultraExplorerBarGroup1.Key = RecentProjectsKey;
            ultraExplorerBarGroup1.Settings.Style = GroupStyle.LargeImagesWithText;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarGroup2.Key = SampleProjectsKey;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            appearance2.Image = "Open.ico";
            ultraExplorerBarGroup3.ItemSettings.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = "Open.ico";
            ultraExplorerBarGroup3.ItemSettings.AppearancesSmall.Appearance = appearance3;
            ultraExplorerBarGroup3.Key = SampleProjectsFolderKey;
            ultraExplorerBarGroup3.Settings.HeaderVisible = DefaultableBoolean.False;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup3");
            ultraExplorerBarGroup3.ForceApplyResources = "";
            this.ultraExplorerBarStart.Groups.AddRange(new UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.ultraExplorerBarStart.ImageListLarge = this.imageListLarge;
            this.ultraExplorerBarStart.ImageListSmall = this.imageListSmall;
            appearance4.Image = "EL file icon 16.png";
            this.ultraExplorerBarStart.ItemSettings.AppearancesLarge.Appearance = appearance4;
            appearance5.Image = "EL file icon 16.png";
            this.ultraExplorerBarStart.ItemSettings.AppearancesSmall.Appearance = appearance5;
            this.ultraExplorerBarStart.Name = "ultraExplorerBarStart";
            this.ultraExplorerBarStart.ContextMenuInitializing += new ContextMenuInitializingEventHandler(this.UltraExplorerBarStartOnContextMenuInitializing);
            this.ultraExplorerBarStart.ItemClick += new ItemClickEventHandler(this.UltraExplorerBarStartItemClick);
            // 
            // imageListLarge
            // 
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLarge.Images.SetKeyName(0, "Open.ico");
            this.imageListLarge.Images.SetKeyName(1, "EL file icon 32.png");
            // 
            // imageListSmall
            // 
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSmall.Images.SetKeyName(0, "Open.ico");
            this.imageListSmall.Images.SetKeyName(1, "EL file icon 16.png");
            // 
            // StartPageUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "StartPageUserControl";
            this.Load += new System.EventHandler(this.StartPageUserControlLoad);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.pnlStartUp.ResumeLayout(false);
            this.ultraPanelBackgroundPicture.ClientArea.ResumeLayout(false);
            this.ultraPanelBackgroundPicture.ResumeLayout(false);
            this.tableLayoutPanelLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExplorerBarStart)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
