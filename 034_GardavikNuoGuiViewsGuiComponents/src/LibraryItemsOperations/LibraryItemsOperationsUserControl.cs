/*
 * Lays out a grid of library items on the left, a splitter, and an editor for the current item on
 * the right. The constructor builds and docks the grid and reads the user settings. After that,
 * EndInitView must be called to add the editor, restore the grid width and subscribe to events.
 * SetLibraryItems binds a collection and reapplies column settings. Model changes and row
 * activation both refresh the editor. Dispose stores the grid width, unsubscribes, then disposes
 * the child controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Views.Mvp;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library.List;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations
{
    public abstract class LibraryItemsOperationsUserControl<T> : LibraryItemsOperationsUserControlBase,
                                                                 ILibraryItemsOperationsView<T>
        where T : NamedDomainObject
    {
        /// <summary>
        /// Child controls are listed in creation order, grid first and editor second; Dispose
        /// releases them in reverse order.
        /// </summary>
        protected readonly IList<IDisposable> DisposableControls = new List<IDisposable>();
        protected readonly LibraryItemsGridListUserControl<T> LibraryItemsGridList;
        private BindingUserControl _libraryItemDataView;
        private readonly UserSettings _userSettings;

        private UltraSplitter ultraSplitter;
        private UltraPanel pnlLibraryItemsGridList;
        private UltraPanel pnlLibraryItemsData;
        private UltraPanel pnlLibraryItems;

        #region Construction

        private LibraryItemsOperationsUserControl()
        {
        }

        protected LibraryItemsOperationsUserControl(ComponentInputModeType componentInputModeType)
        {
            InitializeComponent();

            ComponentInputModeType = componentInputModeType;

            LibraryItemsGridList = new LibraryItemsGridListUserControl<T>(ComponentInputModeType);
            DisposableControls.Add(LibraryItemsGridList);

            // In design mode the grid is created but not placed, and no user settings are
            // resolved.
            if (!OperationInfoBase.IsInDesignMode)
            {
                AddLibraryItemsGridList();
                _userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            }
        }

        #endregion Construction

        #region ILibraryItemsOperationsView Members

        public ComponentInputModeType ComponentInputModeType { get; }

        public IGridListViewBase<T> LibraryItemsGridListView => LibraryItemsGridList;

        public void EndInitView()
        {
            AddLibraryItemDataView();
            RestoreUserSettings();
            SubscribeToExternalEvents();
        }

        /// <summary>
        /// Column settings are applied after the data source is set. If the binding source has a
        /// current item, that one item is selected, so the grid selection matches the editor. An
        /// empty collection leaves nothing selected.
        /// </summary>
        public void SetLibraryItems(IAssociationCollection<T> libraryItems)
        {
            LibraryItemsGridList.SetDataSource(libraryItems);
            InitializeLibraryItemsGridList();
            if (LibraryItemsGridList.BindingSource.Current != null)
            {
                LibraryItemsGridList.SetSelectedItems(new List<T> { (T) LibraryItemsGridList.BindingSource.Current }.AsReadOnly());
            }
        }

        /// <summary>
        /// Makes the item active first and then the only selected item.
        /// </summary>
        public void SetLibraryItemAsActiveAndSelected(T libraryItem)
        {
            LibraryItemsGridList.SetActiveItem(libraryItem);
            LibraryItemsGridList.SetSelectedItems(new List<T>{libraryItem}.AsReadOnly());
        }

        #endregion ILibraryItemsOperationsView Members

        #region Overriden and protected methods

        protected abstract BindingUserControl CreateUserControlBase();

        protected virtual IList<string> ColumnsVisible => new List<string> { "Name" };

        protected virtual Dictionary<string, string> HeaderCaption => new Dictionary<string, string> { { "Name", PublicResources.Name } };

        protected virtual Dictionary<string, SortIndicator> ColumnsSortIndicators => new Dictionary<string, SortIndicator> { { "Name", SortIndicator.Ascending } };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                SaveUserSettings();
                UnsubscribeFromExternalEvents();

                // Null entries are skipped. Reversing disposes the editor before the grid whose
                // binding source it shares.
                foreach (var disposableControl in DisposableControls.Where(disposableControl => disposableControl != null).Reverse())
                {
                    disposableControl.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected virtual bool RefreshGridWhenPropertyChanged => false;

        #endregion Overriden and protected methods

        #region Private methods

        private void AddLibraryItemsGridList()
        {
            pnlLibraryItemsGridList.ClientArea.Controls.Add(LibraryItemsGridList);
            LibraryItemsGridList.Dock = DockStyle.Fill;
        }

        private void AddLibraryItemDataView()
        {
            _libraryItemDataView = CreateUserControlBase();
            DisposableControls.Add(_libraryItemDataView);
            pnlLibraryItemsData.ClientArea.Controls.Add(_libraryItemDataView);
            _libraryItemDataView.Dock = DockStyle.Fill;
            _libraryItemDataView.AutoScroll = true;
        }

        /// <summary>
        /// Every call reads ColumnsVisible, HeaderCaption and ColumnsSortIndicators anew. These
        /// properties build new collections each time they are read.
        /// </summary>
        protected virtual void InitializeLibraryItemsGridList()
        {
            LibraryItemsGridList.SetColumnsVisible(ColumnsVisible);
            LibraryItemsGridList.SetHeaderCaption(HeaderCaption);
            LibraryItemsGridList.SetColumnsSortIndicators(ColumnsSortIndicators);
            LibraryItemsGridList.SetColumnWidths(ColumnsVisible);
            LibraryItemsGridList.SetColumnsScalable(ColumnsVisible);
        }

        /// <summary>
        /// The grid is redrawn only when a subclass opts in through RefreshGridWhenPropertyChanged.
        /// The editor is always updated.
        /// </summary>
        private void LibraryItemsModelChanged(object sender, ModelChangedEventArgs e)
        {
            if (RefreshGridWhenPropertyChanged) LibraryItemsGridList.Refresh();
            _libraryItemDataView.UpdateAll();
        }

        private void LibraryItemsGridListAfterRowActivate(object sender, EventArgs e)
        {
            _libraryItemDataView.UpdateAll();
        }

        private void SubscribeToExternalEvents()
        {
            // Handlers attach to the list that the binding source holds at this moment. A list
            // bound later through SetLibraryItems would not be watched by this subscription.
            LibraryItemsGridList.BindingSource.DataSourceAsList.ModelChanged += LibraryItemsModelChanged;
            LibraryItemsGridList.AfterRowActivateRequested += LibraryItemsGridListAfterRowActivate;
        }

        private void UnsubscribeFromExternalEvents()
        {
            LibraryItemsGridList.BindingSource.DataSourceAsList.ModelChanged -= LibraryItemsModelChanged;
            LibraryItemsGridList.AfterRowActivateRequested -= LibraryItemsGridListAfterRowActivate;
        }

        private void RestoreUserSettings()
        {
            // Edit mode keeps its width in ResourceSettingsMain; every other mode uses
            // ResourceSettingsCentralLibrary.
            ListSettingsBase resourceListSettings = IsComponentEdit ? _userSettings.UISettings.ResourceSettingsMain : _userSettings.UISettings.ResourceSettingsCentralLibrary;

            var width = resourceListSettings.ListWidth;
            // A stored width of 0 keeps the designer width of 255. A stored 320 widens the list to
            // 320.
            if (width > 0) pnlLibraryItemsGridList.Width = width;
        }

        private void SaveUserSettings()
        {
            ListSettingsBase resourceListSettings = IsComponentEdit ? _userSettings.UISettings.ResourceSettingsMain : _userSettings.UISettings.ResourceSettingsCentralLibrary;

            // This records the width the user last dragged the splitter to, so RestoreUserSettings
            // can apply it the next time.
            resourceListSettings.ListWidth = pnlLibraryItemsGridList.Width;
        }

        private bool IsComponentEdit => ComponentInputModeType == ComponentInputModeType.Edit;

        #endregion Private methods

        #region Windows Form Designer generated code

        /// <summary>
        /// The panels are added data, splitter, then grid list, so WinForms docks the grid list on
        /// the left first. The Fill data panel then takes whatever space remains to the right of
        /// the splitter.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlLibraryItems = new UltraPanel();
            this.pnlLibraryItemsData = new UltraPanel();
            this.ultraSplitter = new UltraSplitter();
            this.pnlLibraryItemsGridList = new UltraPanel();
            this.pnlLibraryItems.ClientArea.SuspendLayout();
            this.pnlLibraryItems.SuspendLayout();
            this.pnlLibraryItemsData.SuspendLayout();
            this.pnlLibraryItemsGridList.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlLibraryItems
            // 
            this.pnlLibraryItems.ClientArea.Controls.Add(this.pnlLibraryItemsData);
            this.pnlLibraryItems.ClientArea.Controls.Add(this.ultraSplitter);
            this.pnlLibraryItems.ClientArea.Controls.Add(this.pnlLibraryItemsGridList);
            this.pnlLibraryItems.Dock = DockStyle.Fill;
            this.pnlLibraryItems.Location = new Point(0, 0);
            this.pnlLibraryItems.Name = "pnlLibraryItems";
            this.pnlLibraryItems.Size = new Size(427, 373);
            this.pnlLibraryItems.TabIndex = 3;
            // 
            // pnlLibraryItemsData
            // 
            this.pnlLibraryItemsData.Dock = DockStyle.Fill;
            this.pnlLibraryItemsData.Location = new Point(261, 0);
            this.pnlLibraryItemsData.Name = "pnlLibraryItemsData";
            this.pnlLibraryItemsData.Size = new Size(166, 373);
            this.pnlLibraryItemsData.TabIndex = 3;
            // 
            // ultraSplitter
            // 
            this.ultraSplitter.BackColor = SystemColors.Control;
            this.ultraSplitter.Location = new Point(255, 0);
            this.ultraSplitter.Name = "ultraSplitter";
            this.ultraSplitter.RestoreExtent = 0;
            this.ultraSplitter.Size = new Size(6, 373);
            this.ultraSplitter.TabIndex = 1;
            // 
            // pnlLibraryItemsGridList
            // 
            this.pnlLibraryItemsGridList.Dock = DockStyle.Left;
            this.pnlLibraryItemsGridList.Location = new Point(0, 0);
            this.pnlLibraryItemsGridList.Name = "pnlLibraryItemsGridList";
            this.pnlLibraryItemsGridList.Size = new Size(255, 373);
            this.pnlLibraryItemsGridList.TabIndex = 2;
            // 
            // LibraryItemsOperationsUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlLibraryItems);
            this.Name = "LibraryItemsOperationsUserControl";
            this.Size = new Size(427, 373);
            this.pnlLibraryItems.ClientArea.ResumeLayout(false);
            this.pnlLibraryItems.ResumeLayout(false);
            this.pnlLibraryItemsData.ResumeLayout(false);
            this.pnlLibraryItemsGridList.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code
    }

    /// <summary>
    /// Non-generic layer between UserControlBase and the generic control. It adds nothing except a
    /// protected parameterless constructor.
    /// </summary>
    public abstract class LibraryItemsOperationsUserControlBase : UserControlBase
    {
        protected LibraryItemsOperationsUserControlBase() : base() {}
    }
}
