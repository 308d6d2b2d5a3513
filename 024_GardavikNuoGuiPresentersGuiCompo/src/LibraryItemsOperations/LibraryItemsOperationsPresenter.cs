/*
 * Abstract presenter that manages a grid of library items of type T. It routes the grid's New,
 * Copy and Delete buttons to add, duplicate and delete operations, each wrapped in an undo/redo
 * transaction, on the collection the subclass supplies. InitView builds the child grid presenter,
 * gives the view its items, then subscribes to the grid view's request events; Dispose
 * unsubscribes and disposes the grid presenter. When a project is open, one extra toolbar button
 * is added: in project mode it publishes a request to open the central library, and in library
 * mode it publishes the selected items for exchange.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.Presenters;
    using Gardavik.NuoGui.DomainModel.Components;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.Presenters.Library;

    public abstract class LibraryItemsOperationsPresenter<T> : Presenter<ILibraryItemsOperationsView<T>>
        where T : NamedDomainObject, new()
    {
        private const string OpenLibraryKey = "OpenLibrary";
        private const string ExchangeKey = "Exchange";
        private readonly EventAggregator _eventAggregator;
        private readonly IProjectManager _projectManager;
        
        /// <summary>
        /// _disposed makes the cleanup in Dispose run at most once; _isViewInitialized makes
        /// InitView usable only once.
        /// </summary>
        private bool _disposed;
        private bool _isViewInitialized;

        /// <summary>
        /// Stays null until InitView runs InitializeGridListPresenter, which is why subscribe,
        /// unsubscribe and Dispose all check it for null.
        /// </summary>
        private GridListPresenterBase<T> _libraryItemsGridListPresenter;

        /// <summary>
        /// Inserted into the undo/redo transaction labels and into the title and header of the
        /// delete-failure message.
        /// </summary>
        public abstract string LibraryItemTitle { get; }

        protected LibraryItemsOperationsPresenter(ILibraryItemsOperationsView<T> view, IProjectManager projectManager,  EventAggregator eventAggregator)
            : base(view)
        {
            _projectManager = projectManager;
            _eventAggregator = eventAggregator;
        }

        /// <summary>
        /// The returned copy becomes the active and selected item after a copy request, or at least
        /// the last one when several items are copied.
        /// </summary>
        protected abstract T DuplicateLibraryItem(T libraryItemToDuplicated);

        /// <summary>
        /// Called again on every use, both to fill the view and as the target collection for new
        /// items.
        /// </summary>
        protected abstract IAssociationCollection<T> GetLibraryItems();

        /// <summary>
        /// Any mode other than Library uses the current project version's libraries; Library mode
        /// uses the central library's.
        /// </summary>
        protected Libraries Libraries
        {
            get
            {
                if (View.ComponentInputModeType != ComponentInputModeType.Library)
                {
                    return _projectManager.CurrentProjectVersion.Libraries;
                }
                return _projectManager.CentralLibrary.Libraries;              
            }
        }

        public override void InitView()
        {
            ValidateNonDisposedState();

            // A second call throws instead of creating a second grid presenter and subscribing the
            // handlers twice.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // This must come before SubscribeToExternalEvents, which silently skips subscribing
            // while the grid presenter is still null.
            InitializeGridListPresenter();

            View.SetLibraryItems(GetLibraryItems());

            View.EndInitView();

            SubscribeToExternalEvents();

            // Set last, so the flag stays false if any earlier step throws.
            _isViewInitialized = true;
        }

        /// <summary>
        /// Only a disposing call unsubscribes and disposes the child grid presenter; base.Dispose
        /// is still called on every call, even a repeated one.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    _libraryItemsGridListPresenter?.Dispose();
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        private void InitializeGridListPresenter()
        {
            _libraryItemsGridListPresenter = CreateChild<GridListPresenterBase<T>>(View.LibraryItemsGridListView);
            _libraryItemsGridListPresenter.InitView();

            // Search is shown but is not in the externally handled set below, so the grid handles
            // it itself; New, Copy and Delete arrive here as view events.
            _libraryItemsGridListPresenter.StandardButtonVisible =
                StandardButton.New |
                StandardButton.Copy |
                StandardButton.Delete |
                StandardButton.Search;

            _libraryItemsGridListPresenter.StandardButtonHandlingExternally = StandardButton.New | StandardButton.Copy | StandardButton.Delete;

            // With no current project, neither extra button is created.
            if (_projectManager.CurrentProject != null)
            {
                if (View.ComponentInputModeType != ComponentInputModeType.Library)
                {
                    _libraryItemsGridListPresenter.CreateButtonToStandardToolbar(
                        OpenLibraryKey,
                        LibraryItemsOperationsPresenterResources.OpenLibrary,
                        LibraryItemsOperationsPresenterResources.Central_library.ToBitmap(),
                        OnOpenLibraryRequested
                        );
                }
                else
                {
                    _libraryItemsGridListPresenter.CreateButtonToStandardToolbar(
                        ExchangeKey,
                        LibraryItemsOperationsPresenterResources.Exchange,
                        LibraryItemsOperationsPresenterResources.Exchange_libraries.ToBitmap(),
                        OnExchangeRequested
                        );
                }
            }
            // Searching matches against the "Name" column.
            _libraryItemsGridListPresenter.SearchColumnKey = "Name";
        }

        private void SubscribeToExternalEvents()
        {
            if (_libraryItemsGridListPresenter != null)
            {
                _libraryItemsGridListPresenter.View.NewItemRequested += LibraryItemsNewItemRequested;
                _libraryItemsGridListPresenter.View.CopyItemsRequested += LibraryItemsCopyItemsRequested;
                _libraryItemsGridListPresenter.View.DeleteItemsRequested += LibraryItemsDeleteItemsRequested;
               
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (_libraryItemsGridListPresenter != null)
            {
                _libraryItemsGridListPresenter.View.NewItemRequested -= LibraryItemsNewItemRequested;
                _libraryItemsGridListPresenter.View.CopyItemsRequested -= LibraryItemsCopyItemsRequested;
                _libraryItemsGridListPresenter.View.DeleteItemsRequested -= LibraryItemsDeleteItemsRequested;
            }
        }

        private void LibraryItemsNewItemRequested(object sender, EventArgs e)
        {
            SetLibraryItemAsActiveAndSelected(AddNewNamedLibraryItem());
        }

        private void LibraryItemsCopyItemsRequested(object sender, ObjectsEventArgs e)
        {
            SetLibraryItemAsActiveAndSelected(DuplicateLibraryItems(e.Objects));
        }

        private void LibraryItemsDeleteItemsRequested(object sender, ObjectsEventArgs e)
        {
            DeleteLibraryItems(e.Objects);
        }

        /// <summary>
        /// The new item is added and committed inside one undo transaction, so it can be undone as
        /// a single step.
        /// </summary>
        private T AddNewNamedLibraryItem()
        {
            using (UndoRedoManager.Instance.Start(string.Format(LibraryItemsOperationsPresenterResources.AddNewLibraryItemFormat, LibraryItemTitle)))
            {
                T newLibraryItem = CreateLibraryItem(GetLibraryItems());
                UndoRedoManager.Instance.Commit();
                return newLibraryItem;
            }
        }

        /// <summary>
        /// The numbered name is chosen against the collection before the item is added, so the new
        /// item itself is not counted when the name is picked.
        /// </summary>
        private static T CreateLibraryItem(IAssociationCollection<T> libraryItems)
        {
            var item = new T();

            item.SetNumberedName(typeof(T), libraryItems);
            libraryItems.Add(item);

            return item;
        }

        /// <summary>
        /// All selected items are duplicated in one undo transaction, and only the last copy is
        /// returned; with three items selected, the third copy is the one that gets selected, and
        /// an empty selection returns null. Each element is cast to T by the foreach.
        /// </summary>
        private T DuplicateLibraryItems(ReadOnlyCollection<object> libraryItems)
        {
            T duplicatedLibraryItem = null;

            using (UndoRedoManager.Instance.Start(string.Format(LibraryItemsOperationsPresenterResources.DuplicateLibraryItemFormat, LibraryItemTitle)))
            {
                foreach (T libraryItemToDuplicated in libraryItems)
                {
                    duplicatedLibraryItem = DuplicateLibraryItem(libraryItemToDuplicated);
                }

                UndoRedoManager.Instance.Commit();
            }

            return duplicatedLibraryItem;
        }

        /// <summary>
        /// The helper is told whether the view is in library mode. Items it refuses to delete are
        /// reported in a message, and the transaction is still committed, so any items that were
        /// deleted stay deleted.
        /// </summary>
        private void DeleteLibraryItems(ReadOnlyCollection<object> libraryItems)
        {
            using (UndoRedoManager.Instance.Start(string.Format(LibraryItemsOperationsPresenterResources.DeleteLibraryItemFormat, LibraryItemTitle)))
            {
                var removeItemHelper = new RemoveItemHelper(View.ComponentInputModeType == ComponentInputModeType.Library);
                IList<object> notDeletedObjects;
                if (!removeItemHelper.TryDeleteObjects(libraryItems, out notDeletedObjects))
                {
                    ShowNotDeletedTemplateItemsMessage(notDeletedObjects);
                }
                UndoRedoManager.Instance.Commit();
            }
        }

        private void SetLibraryItemAsActiveAndSelected(T activeLibraryItem)
        {
            View.SetLibraryItemAsActiveAndSelected(activeLibraryItem);
        }

        private void OnOpenLibraryRequested()
        {
            // The item type is published so the receiver knows which kind of library item to open.
            _eventAggregator.GetEvent<OpenCentralLibraryRequestEvent>().Publish(typeof(T));
        }

        private void OnExchangeRequested()
        {
            // Nothing is published when the selection is empty.
            var selectedItems = _libraryItemsGridListPresenter.View.GetSelectedItems().Cast<object>().ToList();
            
            if (selectedItems.Any())
            {
                _eventAggregator.GetEvent<ExchangeRequestEvent>().Publish(new ObjectsEventArgs(selectedItems));
            }
        }

        private void ShowNotDeletedTemplateItemsMessage(IEnumerable<object> notDeletedObjects)
        {
            // The text is the formatted header followed by one line per item, each written with
            // its ToString; two items give the header plus two lines.
            var builder = new StringBuilder(string.Format(LibraryItemsOperationsPresenterResources.CannotDeleteLibraryItemBecauseStillInUseFormat, LibraryItemTitle));
            foreach (var notDeletedObject in notDeletedObjects)
            {
                builder.AppendLine().Append(notDeletedObject);
            }

            // Shown with no owner window, only an OK button and the hand (error) icon.
            MessageBox.Show(
                null,
                builder.ToString(),
                string.Format(LibraryItemsOperationsPresenterResources.CannotDeleteLibraryItemFormat, LibraryItemTitle),
                MessageBoxButtons.OK,
                MessageBoxIcon.Hand,
                MessageBoxDefaultButton.Button1,
                0
            );
        }
    }
}
