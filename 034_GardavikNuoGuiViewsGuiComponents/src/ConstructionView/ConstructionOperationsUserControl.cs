/*
 * Manages Construction library items in a grid with three columns: name, Rc and UGlazing. The
 * constructor resolves the event aggregator and project manager, creates the presenter with this
 * view and takes the control's title from it. The overrides supply columns, two-line captions, N2
 * number formats with "-" for nulls, and the detail control that edits the selected construction.
 */
using System.Collections.Generic;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.Presenters.GuiComponents.ConstructionView;
using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Presenters.Library;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.ConstructionView
{
    public class ConstructionOperationsUserControl :
        LibraryItemsOperationsUserControl<Construction>, ILibraryItemsOperationsView<Construction>
    {
        public ConstructionOperationsUserControl(ComponentInputModeType componentInputModeType) : base(
            componentInputModeType)
        {
            // Both services come from the service locator, so they must be registered before this
            // control is created.
            EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            Presenter = new ConstructionOperationsPresenter(this, projectManager, eventAggregator);
            // The title is read from the presenter, so the presenter has to be assigned on the
            // line before.
            Text = ((ConstructionOperationsPresenter)Presenter).LibraryItemTitle;
        }

        /// <summary>
        /// A new list is built on each read, so a caller that changes it does not affect later
        /// reads.
        /// </summary>
        protected override IList<string> ColumnsVisible =>
            new List<string>
            {
                "Name",
                "Rc",
                "UGlazing"
            };

        protected override Dictionary<string, string> HeaderCaption => new Dictionary<string, string>
        {
            {"Name", PublicResources.Name},
            {"Rc", PublicResources.RcQuantity + "\n" + PublicResources.RcUnit},
            {"UGlazing", PublicResources.UGlazingQuantity + "\n" + PublicResources.UGlazingUnit}
        };

        protected override bool RefreshGridWhenPropertyChanged => true;

        protected override void InitializeLibraryItemsGridList()
        {
            // The base setup runs first, so the column settings below apply to a grid that is
            // already initialized.
            base.InitializeLibraryItemsGridList();
            // The full double range means no limits are imposed on the value, only the N2 format.
            LibraryItemsGridList.SetColumnDomainValueTypeToDouble("Rc", "N2", double.MinValue, double.MaxValue);
            LibraryItemsGridList.SetColumnDomainValueTypeToDouble("UGlazing", "N2", double.MinValue, double.MaxValue);
            LibraryItemsGridList.SetColumnNullText("Rc", "-");
            LibraryItemsGridList.SetColumnNullText("UGlazing", "-");
        }

        protected override BindingUserControl CreateUserControlBase()
        {
            // The detail control receives the grid's own BindingSource, so both work on the same
            // current item.
            return new ConstructionUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
    }
}
