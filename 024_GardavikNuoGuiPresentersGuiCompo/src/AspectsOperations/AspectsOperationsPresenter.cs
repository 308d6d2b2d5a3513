/*
 * Shows and edits the aspect templates (organisation, ventilation, emission, DHW emission,
 * architectural, room and building requirements, building control) for the one model-object type
 * named by the view's ModelObjectType, and colours rooms in a 3D view by the template they use.
 * The template collection comes from the central library or the current project version, depending
 * on the view's input mode. A child grid-list presenter supplies the New, Copy, Delete and Search
 * buttons and passes New, Copy and Delete back here. InitView must run once before use, and
 * Dispose undoes its subscriptions. Adding, copying, deleting, setting a default and assigning to
 * cells each run inside their own UndoRedoManager transaction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.GeometryModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.AspectsOperations
{
    public partial class AspectsOperationsPresenter : Presenter<IAspectsOperationsView>
    {
        /// <summary>
        /// Keys of the extra toolbar buttons that InitializeAspectsPresenter adds to the child grid
        /// presenter.
        /// </summary>
        private const string SetAspectAsDefaultKey = "SetAspectAsDefault";
        private const string OpenLibraryKey = "OpenLibrary";
        private const string ExchangeKey = "Exchange";

        private readonly IProjectManager _projectManager;
        private readonly EventAggregator _eventAggregator;
        private readonly UndoRedoArea _undoRedoArea;
        /// <summary>
        /// Created in InitializeAspectsPresenter during InitView, so it stays null until then;
        /// Dispose therefore uses a null-conditional call.
        /// </summary>
        private GridListPresenterBase<object> _aspectsGridListPresenter;
        /// <summary>
        /// Set by Dispose so that a second call skips the cleanup and goes straight to
        /// base.Dispose.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Set at the end of InitView; a second InitView call throws InvalidOperationException.
        /// </summary>
        private bool _isViewInitialized;

        public AspectsOperationsPresenter(IAspectsOperationsView view, IProjectManager projectManager, EventAggregator eventAggregator, UndoRedoArea undoRedoArea)
            : base(view)
        {
            _projectManager = projectManager;
            _eventAggregator = eventAggregator;
            _undoRedoArea = undoRedoArea;
        }

        /// <summary>
        /// Read on every access, so it follows the view's input mode at the time of the call: the
        /// central library's templates in InCentralLibrary mode, otherwise the current project
        /// version's. In project mode this needs CurrentProjectVersion to be non-null.
        /// </summary>
        private Gardavik.NuoGui.DomainModel.ProjectManagementModel.Templates Templates
        {
            get
            {
                return !InCentralLibraryMode ? _projectManager.CurrentProjectVersion.Templates : _projectManager.CentralLibrary.Templates;
            }
        }

        private bool InCentralLibraryMode
        {
            get
            {
                return View.ComponentInputModeType == ComponentInputModeType.InCentralLibrary;
            }
        }

        /// <summary>
        /// The order matters: SubscribeToExternalEvents hooks events on the child presenter's view,
        /// so InitializeAspectsPresenter must run before it. EndInitView and the initialized flag
        /// come last, after the data source and events are in place.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            View.SetDataSource(GetDomainObjectDataList());

            InitializeAspectsPresenter();
            SubscribeToExternalEvents();

            View.EndInitView();

            _isViewInitialized = true;
        }

        /// <summary>
        /// Managed cleanup runs only on the first call with disposing true. It removes the same
        /// handlers that InitView added and then disposes the child grid presenter.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_aspectsGridListPresenter", Justification = "The presenter is disposed, but the code analyses doesn't recognized it.")]
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeFromExternalEvents();
                    _aspectsGridListPresenter?.Dispose();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// All four standard buttons are visible, but only New, Copy and Delete are handled
        /// externally, so Search stays with the child presenter.
        /// </summary>
        private void InitializeAspectsPresenter()
        {
            _aspectsGridListPresenter = CreateChild<GridListPresenterBase<object>>(View.AspectsGridView);
            _aspectsGridListPresenter.InitView();
            _aspectsGridListPresenter.StandardButtonVisible = StandardButton.New | StandardButton.Copy | StandardButton.Delete | StandardButton.Search;
            _aspectsGridListPresenter.StandardButtonHandlingExternally = StandardButton.New | StandardButton.Copy | StandardButton.Delete;

            // The extra buttons appear only when a project is open. Project mode gets "set as
            // default" and "open library"; central-library mode gets "exchange" instead.
            if (_projectManager.CurrentProject != null)
            {
                if (View.ComponentInputModeType != ComponentInputModeType.InCentralLibrary)
                {
                    _aspectsGridListPresenter.CreateButtonToStandardToolbar(SetAspectAsDefaultKey, AspectsOperationsPresenterResources.SetAspectAsDefault, new Bitmap(AspectsOperationsPresenterResources.Default.ToBitmap()), OnSetAspectAsDefaultRequested);
                    _aspectsGridListPresenter.CreateButtonToStandardToolbar(OpenLibraryKey, AspectsOperationsPresenterResources.OpenLibrary, AspectsOperationsPresenterResources.Central_library.ToBitmap(), () => OnOpenLibraryRequested());
                }
                else
                {
                    _aspectsGridListPresenter.CreateButtonToStandardToolbar(ExchangeKey, AspectsOperationsPresenterResources.Exchange, AspectsOperationsPresenterResources.Exchange_libraries.ToBitmap(), () => OnExchangeRequested());
                }
            }

            // The child presenter's search is run against the column keyed "Name".
            _aspectsGridListPresenter.SearchColumnKey = "Name";
        }

        /// <summary>
        /// The 3D colour request is hooked only in None input mode, and
        /// UnsubscribeFromExternalEvents checks the same condition. The view's input mode must
        /// therefore be the same at dispose time as at InitView, or this handler is not removed.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            if (View.ComponentInputModeType == ComponentInputModeType.None)
            {
                View.RequestProvideCellsColorIn3DView += ViewOnRequestProvideCellsColorIn3DView;
            }

            View.RequestSelectAspectsInList += ViewOnRequestSelectAspectsInList;
            View.RequestApplyAspectToCells += ViewOnRequestApplyAspectToCells;

            // Lets completed undo/redo commands refresh the room colours; see
            // UndoRedoManagerCommandDone.
            _undoRedoArea.CommandDone += UndoRedoManagerCommandDone;

            _aspectsGridListPresenter.View.NewItemRequested += AspectsGridViewNewItemRequested;
            _aspectsGridListPresenter.View.CopyItemsRequested += AspectsGridViewCopyItemsRequested;
            _aspectsGridListPresenter.View.DeleteItemsRequested += AspectsGridViewDeleteItemsRequested;
        }

        private void UnsubscribeFromExternalEvents()
        {
            if (View.ComponentInputModeType == ComponentInputModeType.None)
            {
                View.RequestProvideCellsColorIn3DView -= ViewOnRequestProvideCellsColorIn3DView;
            }

            View.RequestSelectAspectsInList -= ViewOnRequestSelectAspectsInList;
            View.RequestApplyAspectToCells -= ViewOnRequestApplyAspectToCells;

            _undoRedoArea.CommandDone -= UndoRedoManagerCommandDone;

            _aspectsGridListPresenter.View.NewItemRequested -= AspectsGridViewNewItemRequested;
            _aspectsGridListPresenter.View.CopyItemsRequested -= AspectsGridViewCopyItemsRequested;
            _aspectsGridListPresenter.View.DeleteItemsRequested -= AspectsGridViewDeleteItemsRequested;
        }

        private void ViewOnRequestProvideCellsColorIn3DView(object sender, EventArgs e)
        {
            ProvideCellsColorIn3DView();
        }

        /// <summary>
        /// Dispatches on the view's model-object type to the generic overload below. The same
        /// eight-way type chain appears in GetDomainObjectDataList, AddNewNamedAspect,
        /// SetAspectAsDefault, GetAspect and GetRoomColorDependingOnAspectType, and by template
        /// type in AssignTemplateDataToCells. A new aspect type has to be added to all of them; any
        /// unlisted type throws.
        /// </summary>
        private void ProvideCellsColorIn3DView()
        {
            Type modelObjectType = View.ModelObjectType;
            if (modelObjectType == typeof(OrganisationData))
            {
                ProvideCellsColorIn3DView<OrganisationData>();
            }
            else if (modelObjectType == typeof(VentilationData))
            {
                ProvideCellsColorIn3DView<VentilationData>();
            }
            else if (modelObjectType == typeof(EmissionData))
            {
                ProvideCellsColorIn3DView<EmissionData>();
            }
            else if (modelObjectType == typeof(EmissionDhwData))
            {
                ProvideCellsColorIn3DView<EmissionDhwData>();
            }
            else if (modelObjectType == typeof(ArchitecturalData))
            {
                ProvideCellsColorIn3DView<ArchitecturalData>();
            }
            else if (modelObjectType == typeof(RoomRequirementsData))
            {
                ProvideCellsColorIn3DView<RoomRequirementsData>();
            }
            else if (modelObjectType == typeof(BuildingRequirementsData))
            {
                ProvideCellsColorIn3DView<BuildingRequirementsData>();
            }
            else if (modelObjectType == typeof(BuildingControlData))
            {
                ProvideCellsColorIn3DView<BuildingControlData>();
            }
            else
            {
                throw new Exception($"Aspect type '{modelObjectType}' is not handled");
            }
        }

        private void ViewOnRequestSelectAspectsInList(object sender, CellListEventArgs e)
        {
            SelectAspectsInList(e.Cells);
        }

        private void ViewOnRequestApplyAspectToCells(object sender, CellListEventArgs e)
        {
            AssignTemplateDataToCells(e.Cells);
        }

        /// <summary>
        /// Room colours are recomputed after a command only while the view is in Apply state; in
        /// other states commands do not change the 3D colouring.
        /// </summary>
        private void UndoRedoManagerCommandDone(object sender, CommandDoneEventArgs e)
        {
            if (View.ViewState == AspectsOperationsViewState.Apply)
            {
                ProvideCellsColorIn3DView();
            }
        }

        /// <summary>
        /// Returns object because each template collection has a different element type.
        /// DuplicateAspects casts the result to IList, so every collection returned here must
        /// support that cast.
        /// </summary>
        private object GetDomainObjectDataList()
        {
            Type modelObjectType = View.ModelObjectType;
            if (modelObjectType == typeof(OrganisationData))
            {
                return Templates.OrganisationTemplates;
            }
            if (modelObjectType == typeof(VentilationData))
            {
                return Templates.VentilationTemplates;
            }
            if (modelObjectType == typeof(EmissionData))
            {
                return Templates.EmissionTemplates;
            }
            if (modelObjectType == typeof(EmissionDhwData))
            {
                return Templates.EmissionDhwTemplates;
            }
            if (modelObjectType == typeof(ArchitecturalData))
            {
                return Templates.ArchitecturalTemplates;
            }
            if (modelObjectType == typeof(RoomRequirementsData))
            {
                return Templates.RoomRequirementsTemplates;
            }
            if (modelObjectType == typeof(BuildingRequirementsData))
            {
                return Templates.BuildingRequirementsTemplates;
            }
            if (modelObjectType == typeof(BuildingControlData))
            {
                return Templates.BuildingControlTemplates;
            }

            throw new Exception($"Aspect type '{modelObjectType}' is not handled");
        }

        /// <summary>
        /// The new template is created and added inside one undo transaction and returned, so the
        /// New button handler can make it the active and selected row. An unhandled type throws
        /// before Commit is reached.
        /// </summary>
        internal object AddNewNamedAspect()
        {
            Type modelObjectType = View.ModelObjectType;
            using (UndoRedoManager.Instance.Start(AspectsOperationsPresenterResources.AddNewAspect))
            {
                object aspect;

                if (modelObjectType == typeof(OrganisationData))
                {
                    aspect = CreateTemplate(Templates.OrganisationTemplates);
                }
                else if (modelObjectType == typeof(VentilationData))
                {
                    aspect = CreateTemplate(Templates.VentilationTemplates);
                }
                else if (modelObjectType == typeof(EmissionData))
                {
                    aspect = CreateTemplate(Templates.EmissionTemplates);
                }
                else if (modelObjectType == typeof(EmissionDhwData))
                {
                    aspect = CreateTemplate(Templates.EmissionDhwTemplates);
                }
                else if (modelObjectType == typeof(ArchitecturalData))
                {
                    aspect = CreateTemplate(Templates.ArchitecturalTemplates);
                }
                else if (modelObjectType == typeof(RoomRequirementsData))
                {
                    aspect = CreateTemplate(Templates.RoomRequirementsTemplates);
                }
                else if (modelObjectType == typeof(BuildingRequirementsData))
                {
                    aspect = CreateTemplate(Templates.BuildingRequirementsTemplates);
                }
                else if (modelObjectType == typeof(BuildingControlData))
                {
                    aspect = CreateTemplate(Templates.BuildingControlTemplates);
                }
                else
                {
                    throw new Exception($"Aspect type '{modelObjectType}' is not handled");
                }

                UndoRedoManager.Instance.Commit();

                return aspect;
            }
        }

        /// <summary>
        /// The numbered name is worked out against the existing collection before the new item is
        /// added to it; after that the item is appended to the collection.
        /// </summary>
        private TTemplate CreateTemplate<TTemplate>(IAssociationCollection<TTemplate> templates) where TTemplate : NamedDomainObject, new()
        {
            TTemplate newTemplateData = new TTemplate();
            newTemplateData.SetNumberedName(typeof(TTemplate), templates);

            templates.Add(newTemplateData);
            return newTemplateData;
        }

        /// <summary>
        /// Each given aspect is copied with DomainCopy and appended to the collection for the
        /// current model type, all within one undo step. Only the last copy is returned: copying A
        /// and B adds copies of both but returns the copy of B, which the caller then selects. An
        /// empty input returns null.
        /// </summary>
        private object DuplicateAspects(ReadOnlyCollection<object> aspects)
        {
            DomainObject duplicatedObject = null;
            using (UndoRedoManager.Instance.Start(AspectsOperationsPresenterResources.DuplicateAspects))
            {
                foreach (object aspect in aspects)
                {
                    duplicatedObject = ((IDomainCopy)aspect).DomainCopy();
                    ((IList)GetDomainObjectDataList()).Add(duplicatedObject);
                }

                UndoRedoManager.Instance.Commit();
            }

            return duplicatedObject;
        }

        /// <summary>
        /// RemoveItemHelper is told whether central-library mode is active. When it reports objects
        /// it could not delete, their names are shown in a message box. The transaction is
        /// committed in both cases.
        /// </summary>
        private void DeleteAspects(ReadOnlyCollection<object> aspects)
        {
            using (UndoRedoManager.Instance.Start(AspectsOperationsPresenterResources.DeleteAspects))
            {
                if (!new RemoveItemHelper(InCentralLibraryMode).TryDeleteObjects(aspects, out IList<object> notDeletedObjects))
                {
                    ShowNotDeletedTemplateItemsMessage(notDeletedObjects);
                }

                UndoRedoManager.Instance.Commit();
            }
        }

        /// <summary>
        /// The item is made active first, and then the selection is replaced with a list holding
        /// only that item.
        /// </summary>
        private void SetAspectAsActiveAndSelected(object activeAspect)
        {
            View.AspectsGridView.SetActiveItem(activeAspect);
            View.AspectsGridView.SetSelectedItems(new ReadOnlyCollection<object>(new List<object> { activeAspect }));
        }

        /// <summary>
        /// The item is cast to the template class that matches ModelObjectType, so an item of
        /// another template class throws InvalidCastException. A null item passes the cast,
        /// SetAsDefaultTemplate ignores it, and an empty transaction is committed.
        /// </summary>
        private void SetAspectAsDefault(object defaultAspect)
        {
            Type modelObjectType = View.ModelObjectType;
            using (UndoRedoManager.Instance.Start(AspectsOperationsPresenterResources.SetAspectAsDefault))
            {
                if (modelObjectType == typeof(OrganisationData))
                {
                    SetAsDefaultTemplate(Templates.OrganisationTemplates, (OrganizationTemplate)defaultAspect);
                }
                else if (modelObjectType == typeof(VentilationData))
                {
                    SetAsDefaultTemplate(Templates.VentilationTemplates, (VentilationTemplate)defaultAspect);
                }
                else if (modelObjectType == typeof(EmissionData))
                {
                    SetAsDefaultTemplate(Templates.EmissionTemplates, (EmissionTemplate)defaultAspect);
                }
                else if (modelObjectType == typeof(EmissionDhwData))
                {
                    SetAsDefaultTemplate(Templates.EmissionDhwTemplates, (EmissionDhwTemplate)defaultAspect);
                }
                else if (modelObjectType == typeof(ArchitecturalData))
                {
                    SetAsDefaultTemplate(Templates.ArchitecturalTemplates, (ArchitecturalTemplate)defaultAspect);
                }
                else if (modelObjectType == typeof(RoomRequirementsData))
                {
                    SetAsDefaultTemplate(Templates.RoomRequirementsTemplates, (RoomRequirementsTemplate)defaultAspect);
                }
                else if (modelObjectType == typeof(BuildingRequirementsData))
                {
                    SetAsDefaultTemplate(Templates.BuildingRequirementsTemplates, (BuildingRequirementsTemplate)defaultAspect);
                }
                else if (modelObjectType == typeof(BuildingControlData))
                {
                    SetAsDefaultTemplate(Templates.BuildingControlTemplates, (BuildingControlTemplate)defaultAspect);
                }
                else
                {
                    throw new Exception($"Aspect type '{modelObjectType}' is not handled");
                }

                UndoRedoManager.Instance.Commit();
            }
        }

        /// <summary>
        /// Nothing changes unless the template is non-null and belongs to this collection. In that
        /// case every template's flag is cleared and only the given one is set, so at most one flag
        /// stays set in the collection. Example: if A is the default and B is passed, A ends up
        /// false and B true.
        /// </summary>
        private static void SetAsDefaultTemplate<TTemplate>(IAssociationCollection<TTemplate> templates, TTemplate template) where TTemplate : class, ITemplateItem
        {
            if (template != null && templates.Contains(template))
            {
                foreach (TTemplate t in templates)
                {
                    t.IsDefaultTemplate = false;
                }

                template.IsDefaultTemplate = true;
            }
        }

        /// <summary>
        /// The message is the resource text followed by one line per object, each written with its
        /// ToString form. The box has no owner window and uses the Hand icon with a single OK
        /// button.
        /// </summary>
        private void ShowNotDeletedTemplateItemsMessage(IEnumerable<object> notDeletedObjects)
        {
            StringBuilder sb = new StringBuilder(AspectsOperationsPresenterResources.CannotDeleteObjectsBecauseStillInUse);
            foreach (object notDeletedObject in notDeletedObjects)
            {
                sb.AppendLine().Append(notDeletedObject);
            }

            MessageBox.Show(null, sb.ToString(), AspectsOperationsPresenterResources.CannotDeleteObjects, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, 0);
        }

        /// <summary>
        /// With aspects selected in the list, every selected aspect is paired with every room of
        /// the current project version, and only the rooms for which IsUsed reports that aspect are
        /// kept. With nothing selected, all rooms are kept. Either way the colour comes from the
        /// room's own template for this type, not from the selected aspect. ToDictionary rejects a
        /// repeated key, so each kept room must match only one selected aspect and have its own
        /// cell. Example: aspect X is selected, room R1 uses X and R2 does not, so only R1's cell
        /// is coloured.
        /// </summary>
        private void ProvideCellsColorIn3DView<TData>() where TData : DomainObject
        {
            Dictionary<GeometryPart, Color> cellColors;
            ReadOnlyCollection<object> activeAspects = View.SelectedAspectsFromList;

            if (activeAspects.Any())
            {
                // The `as` cast gives null when the selected object is not a TemplateItem of
                // TData.
                cellColors = activeAspects
                    .SelectMany(aspect => _projectManager.CurrentProjectVersion.Rooms, (aspect, room) => new { aspect, room })
                    .Where(e => IsUsed(e.room, e.aspect as TemplateItem<TData>))
                    .Select(e => e.room)
                    .ToDictionary(room => (GeometryPart)room.Cell, GetRoomColorDependingOnAspectType);
            }
            else
            {
                cellColors = _projectManager.CurrentProjectVersion.Rooms.ToDictionary(room => (GeometryPart)room.Cell, GetRoomColorDependingOnAspectType);
            }

            View.SetRoomAspectColors(cellColors);
        }

        private static bool IsUsed<TData>(Room room, TemplateItem<TData> aspect) where TData : DomainObject
        {
            // A room counts as using the aspect if either the room or its building reports it, and
            // the result is true only when one of the calls also marked it as defined. The
            // building call sets the flag anew.
            bool isUsed = room.TryIsUsedByCurrentVariant(aspect, out bool defined);
            isUsed = isUsed || room.GetBuilding().TryIsUsedByCurrentVariant(aspect, out defined);

            return defined && isUsed;
        }

        /// <summary>
        /// Building-level types (building requirements and building control) are read from the
        /// room's building, so all rooms in one building give the same template for them.
        /// </summary>
        private object GetAspect(Room room, Type domainModelObjectType)
        {
            if (domainModelObjectType == typeof(OrganisationData))
            {
                return room.Organisation.TemplateData;
            }

            if (domainModelObjectType == typeof(VentilationData))
            {
                return room.Ventilation.TemplateData;
            }

            if (domainModelObjectType == typeof(EmissionData))
            {
                return room.Emission.TemplateData;
            }

            if (domainModelObjectType == typeof(EmissionDhwData))
            {
                return room.EmissionDhw.TemplateData;
            }

            if (domainModelObjectType == typeof(ArchitecturalData))
            {
                return room.Architectural.TemplateData;
            }

            if (domainModelObjectType == typeof(RoomRequirementsData))
            {
                return room.RoomRequirements.TemplateData;
            }

            if (domainModelObjectType == typeof(BuildingRequirementsData))
            {
                return room.GetBuilding().Requirements.TemplateData;
            }

            if (domainModelObjectType == typeof(BuildingControlData))
            {
                return room.GetBuilding().Control.TemplateData;
            }

            throw new Exception($"Aspect type '{domainModelObjectType}' is not handled");
        }

        /// <summary>
        /// Collects the distinct templates behind the rooms of the given cells, in the order first
        /// seen, and replaces the list selection with them. Cells without a room are skipped.
        /// Example: three cells whose rooms use T, T and U give the selection [T, U].
        /// </summary>
        private void SelectAspectsInList(IEnumerable<Cell> cells)
        {
            List<object> templateItems = new List<object>();
            foreach (Cell cell in cells)
            {
                if (cell.Room != null)
                {
                    object aspectData = GetAspect(cell.Room, View.ModelObjectType);
                    // The Contains check removes duplicates using the objects' equality, so one
                    // template shared by many rooms is listed once.
                    if (!templateItems.Contains(aspectData))
                    {
                        templateItems.Add(aspectData);
                    }
                }
            }

            View.SelectedAspectsFromList = new ReadOnlyCollection<object>(templateItems);
        }

        /// <summary>
        /// Only the first aspect selected in the list is applied to the rooms of the given cells.
        /// The branch is chosen from the template's exact runtime type rather than from
        /// ModelObjectType, so an object of any unlisted class, subclasses included, throws.
        /// </summary>
        private void AssignTemplateDataToCells(IEnumerable<Cell> cells)
        {
            using (UndoRedoManager.Instance.Start(AspectsOperationsPresenterResources.AssignTemplateDataToCells))
            {
                // When nothing is selected, no cell is changed, but the empty transaction is still
                // committed and the colours are still refreshed.
                object aspectData = View.SelectedAspectsFromList.FirstOrDefault();
                if (aspectData != null)
                {
                    // Cells without a room are skipped, as in SelectAspectsInList.
                    foreach (Cell cell in cells)
                    {
                        if (cell.Room == null)
                        {
                            continue;
                        }

                        if (aspectData.GetType() == typeof(OrganizationTemplate))
                        {
                            AssignTemplateDataToAspect<OrganisationData, OrganizationTemplate>(cell.Room.Organisation, aspectData);
                        }
                        else if (aspectData.GetType() == typeof(VentilationTemplate))
                        {
                            AssignTemplateDataToAspect<VentilationData, VentilationTemplate>(cell.Room.Ventilation, aspectData);
                        }
                        else if (aspectData.GetType() == typeof(EmissionTemplate))
                        {
                            AssignTemplateDataToAspect<EmissionData, EmissionTemplate>(cell.Room.Emission, aspectData);
                        }
                        else if (aspectData.GetType() == typeof(EmissionDhwTemplate))
                        {
                            AssignTemplateDataToAspect<EmissionDhwData, EmissionDhwTemplate>(cell.Room.EmissionDhw, aspectData);
                        }
                        else if (aspectData.GetType() == typeof(ArchitecturalTemplate))
                        {
                            AssignTemplateDataToAspect<ArchitecturalData, ArchitecturalTemplate>(cell.Room.Architectural, aspectData);
                        }
                        else if (aspectData.GetType() == typeof(RoomRequirementsTemplate))
                        {
                            AssignTemplateDataToAspect<RoomRequirementsData, RoomRequirementsTemplate>(cell.Room.RoomRequirements, aspectData);
                        }
                        else if (aspectData.GetType() == typeof(BuildingRequirementsTemplate))
                        {
                            // Building requirements and building control are assigned to the
                            // room's building, so cells in the same building assign the same
                            // building again, once per cell.
                            AssignTemplateDataToAspect<BuildingRequirementsData, BuildingRequirementsTemplate>(cell.Room.GetBuilding().Requirements, aspectData);
                        }
                        else if (aspectData.GetType() == typeof(BuildingControlTemplate))
                        {
                            AssignTemplateDataToAspect<BuildingControlData, BuildingControlTemplate>(cell.Room.GetBuilding().Control, aspectData);
                        }
                        else
                        {
                            throw new Exception($"Aspect type '{aspectData.GetType()}' is not handled");
                        }
                    }
                }

                UndoRedoManager.Instance.Commit();

                // Recolouring after Commit makes the 3D view show the assignment just made.
                ProvideCellsColorIn3DView();
            }
        }

        /// <summary>
        /// Gives the colour for a room from the room's own aspect of the current model-object type,
        /// taken from its building for the building-level types. The colour is worked out by
        /// GetColorFromAspect.
        /// </summary>
        private Color GetRoomColorDependingOnAspectType(Room room)
        {
            Type modelObjectType = View.ModelObjectType;
            if (modelObjectType == typeof(OrganisationData))
            {
                return GetColorFromAspect<OrganisationData, OrganizationTemplate>(room.Organisation);
            }
            if (modelObjectType == typeof(VentilationData))
            {
                return GetColorFromAspect<VentilationData, VentilationTemplate>(room.Ventilation);
            }
            if (modelObjectType == typeof(EmissionData))
            {
                return GetColorFromAspect<EmissionData, EmissionTemplate>(room.Emission);
            }
            if (modelObjectType == typeof(EmissionDhwData))
            {
                return GetColorFromAspect<EmissionDhwData, EmissionDhwTemplate>(room.EmissionDhw);
            }
            if (modelObjectType == typeof(ArchitecturalData))
            {
                return GetColorFromAspect<ArchitecturalData, ArchitecturalTemplate>(room.Architectural);
            }
            if (modelObjectType == typeof(RoomRequirementsData))
            {
                return GetColorFromAspect<RoomRequirementsData, RoomRequirementsTemplate>(room.RoomRequirements);
            }
            if (modelObjectType == typeof(BuildingRequirementsData))
            {
                return GetColorFromAspect<BuildingRequirementsData, BuildingRequirementsTemplate>(room.GetBuilding().Requirements);
            }
            if (modelObjectType == typeof(BuildingControlData))
            {
                return GetColorFromAspect<BuildingControlData, BuildingControlTemplate>(room.GetBuilding().Control);
            }

            throw new Exception($"Aspect type '{modelObjectType}' is not handled");
        }

        private void AspectsGridViewNewItemRequested(object sender, EventArgs e)
        {
            SetAspectAsActiveAndSelected(AddNewNamedAspect());
        }

        private void AspectsGridViewCopyItemsRequested(object sender, ObjectsEventArgs e)
        {
            // The grid's event objects are cast to ReadOnlyCollection<object>, so the grid must
            // raise them as that type. The copy of the last item becomes active and selected.
            SetAspectAsActiveAndSelected(DuplicateAspects((ReadOnlyCollection<object>)e.Objects));
        }

        private void AspectsGridViewDeleteItemsRequested(object sender, ObjectsEventArgs e)
        {
            // Uses the same ReadOnlyCollection cast as the copy handler.
            DeleteAspects((ReadOnlyCollection<object>)e.Objects);
        }

        private void OnSetAspectAsDefaultRequested()
        {
            // Uses the first selected grid row, or null when nothing is selected, which leaves the
            // defaults unchanged.
            SetAspectAsDefault(View.AspectsGridView.GetSelectedItems().FirstOrDefault());
        }

        private void OnOpenLibraryRequested()
        {
            // Publishes the current model-object type so that listeners to
            // OpenCentralLibraryRequestEvent can open the central library for this aspect type.
            _eventAggregator.GetEvent<OpenCentralLibraryRequestEvent>().Publish(View.ModelObjectType);
        }

        private void OnExchangeRequested()
        {
            // The selection is copied into a new list, and the exchange event is published only
            // when at least one item is selected.
            List<object> aspectsToBeExchanged = _aspectsGridListPresenter.View.GetSelectedItems().ToList();
            if (aspectsToBeExchanged.Any())
            {
                _eventAggregator.GetEvent<ExchangeRequestEvent>().Publish(new ObjectsEventArgs(aspectsToBeExchanged));
            }
        }
    }
}
