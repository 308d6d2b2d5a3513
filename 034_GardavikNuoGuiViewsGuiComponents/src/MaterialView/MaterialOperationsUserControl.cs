/*
 * Provides a library-items operations panel for Material items. The constructor resolves an event
 * aggregator and a project manager from the service locator, builds a MaterialOperationsPresenter
 * around this view, and then reads the panel's title from that presenter. The overrides supply
 * three column keys, their localized two-line captions, number formatting for the thermal columns,
 * and a detail editor that shares the grid's binding source.
 */
namespace Gardavik.NuoGui.Views.GuiComponents.MaterialView
{
    using System.Collections.Generic;
    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.Presenters.GuiComponents.MaterialView;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Properties;

    public class MaterialOperationsUserControl : LibraryItemsOperationsUserControl<Material>, ILibraryItemsOperationsView<Material>
    {
        public MaterialOperationsUserControl(ComponentInputModeType componentInputModeType)
            : base(componentInputModeType)
        {

            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            var libraryRepository = ServiceLocator.Container.Resolve<IProjectManager>();
            Presenter = new MaterialOperationsPresenter(this, libraryRepository, eventAggregator);

            // The cast relies on Presenter holding the MaterialOperationsPresenter assigned just
            // above, so this line must stay after that assignment.
            Text = ((MaterialOperationsPresenter)Presenter).LibraryItemTitle;
        }

        /// <summary>
        /// A new list is built on each access. Its keys must match the keys in HeaderCaption and
        /// the column names formatted in InitializeLibraryItemsGridList.
        /// </summary>
        protected override IList<string> ColumnsVisible
            => new List<string>
            {
                "Name",
                "HeatConductivity",
                "HeatResistance"
            };

        /// <summary>
        /// The "\n" puts the quantity name and its unit on separate header lines.
        /// </summary>
        protected override Dictionary<string, string> HeaderCaption
            => new Dictionary<string, string>
            {
                { "Name", PublicResources.Name },
                { "HeatConductivity", PublicResources.HeatConductivityQuantity + "\n" + PublicResources.HeatConductivityUnit },
                { "HeatResistance", PublicResources.HeatResistanceQuantity + "\n" + PublicResources.HeatResistanceUnit }
            };

        protected override bool RefreshGridWhenPropertyChanged => true;

        protected override void InitializeLibraryItemsGridList()
        {
            // The base setup runs first, and the column-specific settings below are applied after
            // it.
            base.InitializeLibraryItemsGridList();

            // N3 shows three decimals, so 1.23456 displays as 1.235. The double.MinValue to
            // double.MaxValue range sets no practical limit and allows negative values.
            LibraryItemsGridList.SetColumnDomainValueTypeToDouble("HeatConductivity", "N3", double.MinValue, double.MaxValue);
            LibraryItemsGridList.SetColumnDomainValueTypeToDouble("HeatResistance", "N3", double.MinValue, double.MaxValue);
            // Null values in either thermal column display as "-" instead of an empty cell.
            LibraryItemsGridList.SetColumnNullText("HeatConductivity", "-");
            LibraryItemsGridList.SetColumnNullText("HeatResistance", "-");
        }

        protected override BindingUserControl CreateUserControlBase()
        {
            // Because the editor shares the grid's BindingSource, its current item follows the row
            // selected in the grid.
            return new MaterialUserControl(LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
    }
}
