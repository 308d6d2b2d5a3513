/*
 * A WinForms user control that shows an Outlook-style Infragistics explorer bar whose groups each
 * hold a tree view, and serves as the navigation bar view for NavigationBarPresenter. At runtime
 * the constructor resolves services from the service locator, builds a FrameworkItemMethodProvider
 * and the presenter, and subscribes to the bar's group-change event. CreateExplorerTreeViewGroup
 * adds groups, while ActiveGroup and EnabledExplorerBarGroups drive selection and enabling. Group
 * changes made in the bar are passed on as ActiveGroupChanged events that carry the group key. On
 * load every group is disabled, and on dispose each group's visibility is written into the user
 * settings and saved.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Views.Mvp;
using Gardavik.Elements.Views.Plugin;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.Presenters.GuiComponents.MainView;

namespace Gardavik.NuoGui.Views.GuiComponents.MainView
{
    public class NavigationBarUserControl : UserControlBase, Presenters.GuiComponents.MainView.INavigationBarView
    {
        private System.ComponentModel.IContainer components;
        protected UltraExplorerBar explorerBarProcess;
        public NavigationBarUserControl()
        {
            InitializeComponent();

            // In design mode nothing is resolved, no presenter is made and no handler is attached,
            // so the designer shows only the InitializeComponent layout.
            if (!OperationInfoBase.IsInDesignMode)
            {
                var userSettings = ServiceLocator.Container.Resolve<UserSettings>();
                var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
                var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
                var pluginModuleInfoContainer = ServiceLocator.Container.Resolve<PluginModuleInfoContainer>();
                var moduleHostProvider = ServiceLocator.Container.Resolve<ModuleHostProvider>();
                var frameworkItems = ServiceLocator.Container.Resolve<FrameworkItemFilter>().Items;
                var actionDefinitionFilter = ServiceLocator.Container.Resolve<ActionDefinitionFilter>();

                var clusterDefinitionFilter = ServiceLocator.Container.Resolve<ClusterDefinitionFilter>();
                var flowVisualizationDefinitionFilter = ServiceLocator.Container.Resolve<FlowVisualizationDefinitionFilter>();
                var reportDefinitionFilter = ServiceLocator.Container.Resolve<ReportDefinitionFilter>();
                var reportSettingsDialogFactory = new ReportSettingsDialogFactory(this);
                var tableDefinitionFilter = ServiceLocator.Container.Resolve<TableDefinitionFilter>();
                var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
                var tableConfigurationFactory = new TableConfigurationFactory(undoRedoArea);
                // A single provider receives all the filters, factories, the undo/redo area and
                // the project manager, and is then handed to the presenter together with the same
                // framework items.
                var frameworkItemMethodProvider = new FrameworkItemMethodProvider(clusterDefinitionFilter, flowVisualizationDefinitionFilter, reportDefinitionFilter, reportSettingsDialogFactory, tableDefinitionFilter, actionDefinitionFilter, undoRedoArea, projectManager, frameworkItems, tableConfigurationFactory);

                Presenter = new NavigationBarPresenter(this, userSettings, eventAggregator, projectManager, pluginModuleInfoContainer, moduleHostProvider, frameworkItems, frameworkItemMethodProvider);
                // The handler is attached only after the presenter exists, and Dispose detaches it
                // under the same design-mode check.
                explorerBarProcess.ActiveGroupChanged += ExplorerBarProcessActiveGroupChanged;
            }
        }

        /// <summary>
        /// The settings are resolved again on every access rather than cached, so Dispose resolves
        /// them once to read and once to save.
        /// </summary>
        private UserSettings UserSettings { get { return ServiceLocator.Container.Resolve<UserSettings>(); } }

        [ReadOnly(true)]
        [Browsable(false)]
        public string ActiveGroup
        {
            // This needs an active group, because the key is read straight from it.
            get { return explorerBarProcess.ActiveGroup.Key; }
            set
            {
                // A key with no matching group is ignored without any error.
                if (explorerBarProcess.Groups.Exists(value))
                {
                    var group = explorerBarProcess.Groups[value];
                    if (!ReferenceEquals(explorerBarProcess.ActiveGroup, group))
                    {
                        // The group is enabled before it is activated, because OnLoad leaves every
                        // group disabled.
                        group.Enabled = true;
                        explorerBarProcess.ActiveGroup = group;
                    }
                }
            }
        }

        /// <summary>
        /// The setter is write-only and touches only the groups that exist when it runs.
        /// </summary>
        public bool EnabledExplorerBarGroups
        {
            set
            {
                foreach (UltraExplorerBarGroup group in explorerBarProcess.Groups)
                {
                    group.Enabled = value;
                }
            }
        }


        /// <summary>
        /// The id becomes the group key, and the text is used both as the header and as the panel
        /// name. The returned tree view is the control the caller fills.
        /// </summary>
        public IExplorerTreeView CreateExplorerTreeViewGroup(string id, string text, Image largeImage,
        Image smallImage)
        {
            // create new group
            var group = explorerBarProcess.Groups.Add(id);

            // create treeview panel
            var treeViewControl = new ExplorerTreeViewControl() { Dock = DockStyle.Fill };
            var treeViewPanel = new UltraPanel()
            {
                Name = text,
                Dock = DockStyle.Fill,
                AutoScroll = true
            };
            treeViewPanel.ClientArea.Controls.Add(treeViewControl);

            // add panel
            group.Text = text;
            group.Settings.AppearancesLarge.HeaderAppearance.Image = largeImage;
            group.Settings.AppearancesSmall.HeaderAppearance.Image = smallImage;

            // ControlContainer style makes the group show its container, which holds the scrolling
            // panel and tree view.
            group.Settings.Style = GroupStyle.ControlContainer;

            group.Container.Controls.Add(treeViewPanel);
            return treeViewControl;
        }

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components",
        Justification = "Object is disposed, but CA does not recognize the new C# 6.0 ?. syntax.")]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!OperationInfoBase.IsInDesignMode)
                {
                    explorerBarProcess.ActiveGroupChanged -= ExplorerBarProcessActiveGroupChanged;

                    // This merges into the saved map: existing keys are overwritten and new ones
                    // are added. Entries for groups that are no longer present stay as they were.
                    var groupsByVisibility = UserSettings.UISettings.NavigationGroupsByVisibility;
                    // save visibility
                    foreach (UltraExplorerBarGroup group in explorerBarProcess.Groups)
                    {
                        if (groupsByVisibility.ContainsKey(group.Key))
                        {
                            groupsByVisibility[group.Key] = group.Visible;
                        }
                        else
                        {
                            groupsByVisibility.Add(group.Key, group.Visible);
                        }
                    }

                    UserSettings.Save();
                }

                // The designer's component container is disposed only on the disposing path.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!OperationInfoBase.IsInDesignMode)
            {
                // Groups are enabled again later through EnabledExplorerBarGroups or the
                // ActiveGroup setter.
                EnabledExplorerBarGroups = false;
            }
        }

        public event EventHandler<NavigationGroupEventArgs> ActiveGroupChanged;

        private void OnActiveGroupChanged(string key)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot cause a null invocation.
            var handler = ActiveGroupChanged;
            if (handler != null)
            {
                handler(this, new NavigationGroupEventArgs(key));
            }
        }


        private void ExplorerBarProcessActiveGroupChanged(object sender, GroupEventArgs e)
        {
            // The bar is synced and the event raised only when the group differs from the selected
            // one. Setting SelectedGroup as well means a repeat notification for the same group is
            // ignored.
            if (!ReferenceEquals(explorerBarProcess.SelectedGroup, e.Group))
            {
                explorerBarProcess.ActiveGroup = e.Group;
                explorerBarProcess.SelectedGroup = e.Group;
                OnActiveGroupChanged(e.Group.Key);
            }
        }

        private void ExplorerBarProcessMouseClick(object sender, MouseEventArgs e)
        {
            // A click on empty bar space moves focus to this control.
            if (explorerBarProcess.ItemFromPoint(e.Location) == null)
            {
                Focus();
            }
        }

        /// <summary>
        /// The two numeric keys given to the shared appearances are the same keys the
        /// LinkedAppearance entries below use to refer back to them.
        /// </summary>
        private void InitializeComponent()
        {
            var appearance2 = new Infragistics.Win.Appearance();
            var appearance1 = new Infragistics.Win.Appearance("Group", 74312746);
            var appearance5 = new Infragistics.Win.Appearance("Active", 74371075);
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationBarUserControl));
            var appearance6 = new Infragistics.Win.Appearance();
            var appearance7 = new Infragistics.Win.Appearance();
            var appearance8 = new Infragistics.Win.Appearance();
            var appearance4 = new Infragistics.Win.Appearance();
            this.explorerBarProcess = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBarProcess
            // 
            appearance2.BorderColor = System.Drawing.Color.DimGray;
            this.explorerBarProcess.Appearance = appearance2;
            appearance1.BackColor = System.Drawing.Color.LightGray;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            appearance1.BorderColor = System.Drawing.Color.Gray;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            appearance5.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            appearance5.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            appearance5.ForeColor = System.Drawing.Color.Black;
            this.explorerBarProcess.Appearances.Add(appearance1);
            this.explorerBarProcess.Appearances.Add(appearance5);
            resources.ApplyResources(this.explorerBarProcess, "explorerBarProcess");
            this.explorerBarProcess.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBarProcess.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBarProcess.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBarProcess.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBarProcess.GroupSettings.AppearancesLarge.HeaderAppearance = new Infragistics.Win.LinkedAppearance(74312746);
            this.explorerBarProcess.GroupSettings.AppearancesLarge.NavigationPaneHeaderAppearance = new Infragistics.Win.LinkedAppearance(74312746);
            this.explorerBarProcess.GroupSettings.AppearancesLarge.SelectedHeaderAppearance = new Infragistics.Win.LinkedAppearance(74371075);
            this.explorerBarProcess.GroupSettings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarProcess.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.explorerBarProcess.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.explorerBarProcess.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.explorerBarProcess.ItemSettings.AppearancesSmall.ActiveAppearance = new Infragistics.Win.LinkedAppearance(74371075);
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.BorderColor = System.Drawing.Color.Transparent;
            this.explorerBarProcess.ItemSettings.AppearancesSmall.Appearance = appearance6;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.explorerBarProcess.ItemSettings.AppearancesSmall.CheckedAppearance = appearance7;
            appearance8.BackColor = System.Drawing.Color.Transparent;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.explorerBarProcess.ItemSettings.AppearancesSmall.EditAppearance = appearance8;
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance4.BorderColor = System.Drawing.SystemColors.ControlText;
            this.explorerBarProcess.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance4;
            this.explorerBarProcess.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Button;
            this.explorerBarProcess.Name = "explorerBarProcess";
            this.explorerBarProcess.NavigationAllowGroupReorder = false;
            this.explorerBarProcess.NavigationOverflowButtonAreaAppearance = new Infragistics.Win.LinkedAppearance(74312746);
            this.explorerBarProcess.NavigationSplitterAppearance = new Infragistics.Win.LinkedAppearance(74312746);
            this.explorerBarProcess.ShowDefaultContextMenu = false;
            this.explorerBarProcess.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.explorerBarProcess.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.explorerBarProcess.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ExplorerBarProcessMouseClick);
            // 
            // NavigationBarUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerBarProcess);
            this.Name = "NavigationBarUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.explorerBarProcess)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
