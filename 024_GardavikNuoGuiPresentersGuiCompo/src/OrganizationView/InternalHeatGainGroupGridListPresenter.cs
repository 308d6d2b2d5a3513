/*
 * Drives a grid of organisation groups for internal heat gains. The constructor registers three
 * toolbar buttons that add a persons, lighting or equipment group through AddIhgGroup. Deletion
 * arrives through the view's DeleteItemsRequested event, and the view's
 * UpdateCheckEnabledGridListButtons event turns the Delete button on or off depending on whether
 * any group exists. Each add and each delete runs in its own step on the shared undo/redo area and
 * ends with a row refresh. View events are subscribed in InitView and removed in Dispose.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.OrganizationView
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using JetBrains.Annotations;
    using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
    using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
    using Gardavik.NuoGui.Presenters.Library;

    public class InternalHeatGainGroupGridListPresenter : GridListPresenterBase<OrganisationGroup>
    {
        [NotNull] private readonly UndoRedoArea _undoRedoArea;
        private bool _disposed;

        /// <summary>
        /// These keys identify the three toolbar buttons created in InitializeGridList.
        /// </summary>
        private const string AddIhgPersons = "AddIhgPersons";
        private const string AddIhgEquipment = "AddIhgEquipment";
        private const string AddIhgLighting = "AddIhgLighting";

        [UsedImplicitly]
        public InternalHeatGainGroupGridListPresenter(
            IInternalHeatGainGroupGridListView view,
            [NotNull] UndoRedoArea undoRedoArea) : base(view)
        {
            _undoRedoArea = undoRedoArea;
            // The buttons are created in the constructor, so they exist before InitView runs.
            InitializeGridList();
        }

        private IInternalHeatGainGroupGridListView View
        {
            // The cast succeeds for the view given to the constructor, because that parameter is
            // typed as this interface.
            get { return (IInternalHeatGainGroupGridListView)base.View; }
        }

        public override void InitView()
        {
            base.InitView();
            // Subscription follows base initialization; Dispose removes the same two handlers.
            SubscribeToExternalEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // The flag makes a repeated Dispose call unsubscribe only once.
            if (!_disposed)
            {
                UnsubscribeFromExternalEvents();
                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private void InitializeGridList()
        {
            // Delete is the only visible standard button and is marked as handled externally; the
            // removal itself is done by DeleteInternalHeatGains.
            StandardButtonVisible = StandardButton.Delete;
            StandardButtonHandlingExternally = StandardButton.Delete;

            // The buttons are added with 0, 1 and 2 in the order persons, lighting, equipment, and
            // each is bound to its matching Requested method.
            CreateButtonToStandardToolbar(AddIhgPersons, InternalHeatGainGroupGridListPresenterResources.AddIhgPersons,
                InternalHeatGainGroupGridListPresenterResources.IHP_persons.ToBitmap(), AddIhgPersonsRequested, 0, false);
            CreateButtonToStandardToolbar(AddIhgLighting, InternalHeatGainGroupGridListPresenterResources.AddIhgLighting,
                InternalHeatGainGroupGridListPresenterResources.IHP_lighting.ToBitmap(), AddIhgLightingRequested, 1, false);
            CreateButtonToStandardToolbar(AddIhgEquipment, InternalHeatGainGroupGridListPresenterResources.AddIhgEquipment,
                InternalHeatGainGroupGridListPresenterResources.IHP_devices.ToBitmap(), AddIhgEquipmentRequested, 2, false);
        }

        internal void AddIhgPersonsRequested()
        {
            AddIhgGroup(IhgType.Persons);
        }

        internal void AddIhgEquipmentRequested()
        {
            AddIhgGroup(IhgType.Equipment);
        }

        internal void AddIhgLightingRequested()
        {
            AddIhgGroup(IhgType.Lighting);
        }

        private void AddIhgGroup(IhgType ihgType)
        {
            string description;
            string name;
            // Chooses the undo step text and the default group name. For example, Lighting gives
            // the AddIhgLighting text and the Lighting name. An unknown value throws before any
            // undo step starts.
            switch (ihgType)
            {
                case IhgType.Persons:
                    description = InternalHeatGainGroupGridListPresenterResources.AddIhgPersons;
                    name = InternalHeatGainGroupGridListPresenterResources.Persons;
                    break;
                case IhgType.Equipment:
                    description = InternalHeatGainGroupGridListPresenterResources.AddIhgEquipment;
                    name = InternalHeatGainGroupGridListPresenterResources.Devices;
                    break;
                case IhgType.Lighting:
                    description = InternalHeatGainGroupGridListPresenterResources.AddIhgLighting;
                    name = InternalHeatGainGroupGridListPresenterResources.Lighting;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ihgType");
            }

            using (_undoRedoArea.Start(description))
            {
                // The group collection must implement IBindingList. AddNew creates and appends the
                // group, and a null result leaves nothing to fill in.
                var group = (OrganisationGroup)((IBindingList)View.OrganizationIhg.Groups).AddNew();
                if (group != null)
                {
                    group.IhgType = ihgType;
                    group.Name = name;
                }

                _undoRedoArea.Commit();

                View.RefreshRows();
            }
        }

        private void InternalHeatGainDeleteItemsRequested(object sender, ObjectsEventArgs e)
        {
            DeleteInternalHeatGains();
        }

        private void ViewUpdateCheckEnabledGridListButtons(object sender, EventArgs e)
        {
            CheckEnabledGridListButtons();
        }

        private void DeleteInternalHeatGains()
        {
            using (_undoRedoArea.Start(InternalHeatGainGroupGridListPresenterResources.DeleteInternalHeatGains))
            {
                // The selection is copied into a list before any removal, so removing from Groups
                // cannot change the items being iterated. All removals share one undo step.
                var ihg = View.GetSelectedItems().ToList();
                var organizationIhg = View.OrganizationIhg;
                foreach (var internalHeatGainGroup in ihg)
                {
                    organizationIhg.Groups.Remove(internalHeatGainGroup);
                }

                _undoRedoArea.Commit();

                View.RefreshRows();
            }
        }

        internal void CheckEnabledGridListButtons()
        {
            var organizationIhg = View.OrganizationIhg;
            if (organizationIhg != null
                && organizationIhg.Groups.Any())
            {
                // Only the Delete bit changes, and all other enabled buttons keep their state. For
                // example, with two groups the bit is set; with no groups, or with no
                // OrganizationIhg, it is cleared.
                StandardButtonEnabled |= StandardButton.Delete;
            }
            else
            {
                StandardButtonEnabled &= ~StandardButton.Delete;
            }
        }

        private void SubscribeToExternalEvents()
        {
            View.DeleteItemsRequested += InternalHeatGainDeleteItemsRequested;
            View.UpdateCheckEnabledGridListButtons += ViewUpdateCheckEnabledGridListButtons;
        }

        private void UnsubscribeFromExternalEvents()
        {
            View.DeleteItemsRequested -= InternalHeatGainDeleteItemsRequested;
            View.UpdateCheckEnabledGridListButtons -= ViewUpdateCheckEnabledGridListButtons;
        }
    }
}
