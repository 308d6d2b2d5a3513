namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    using System.Collections.Generic;
    using Gardavik.Elements.Common;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.Properties;
    using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
    using Gardavik.NuoGui.Presenters.GuiComponents.LibraryItemsOperations;
    using Gardavik.NuoGui.Presenters.Library;
    using Gardavik.NuoGui.Views.GuiComponents.Forms;
    using Gardavik.NuoGui.Views.GuiComponents.LibraryItemsOperations;

    /// <summary>
    /// GenerationOperationsUserControl class.
    /// </summary>
    public class GenerationOperationsUserControl : LibraryItemsOperationsUserControl<Generation>, 
                                                   ILibraryItemsOperationsView<Generation>
    {
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GenerationOperationsUserControl"/> class.
        /// </summary>
        /// <param name="componentInputModeType">Component input mode type.</param>
        public GenerationOperationsUserControl(ComponentInputModeType componentInputModeType) : 
            base(componentInputModeType)
        {
            // The event aggregator and project manager come from the service container, so both
            // must be registered before this control is built.
            EventAggregator eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            IProjectManager projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            Presenter = new GenerationOperationsPresenter(this, projectManager, eventAggregator);
            // The cast assumes the presenter built just above derives from
            // LibraryItemsOperationsPresenter of Generation; the title is read only after
            // Presenter is assigned.
            Text = ((LibraryItemsOperationsPresenter<Generation>)Presenter).LibraryItemTitle;
        }
        #endregion

        #region Protected Override Methods

        /// <summary>
        /// Create user control base.
        /// </summary>
        /// <returns>Return binding user control.</returns>
        protected override BindingUserControl CreateUserControlBase()
        {
            // The editor shares the grid's binding source, so it always edits whichever item is
            // current in the list.
            return new GenerationUserControl(this.LibraryItemsGridList.BindingSource, ComponentInputModeType);
        }
        #endregion

        #region Protected Override Properties

        /// <summary>
        /// Gets value indicate columns visible.
        /// </summary>
        protected override IList<string> ColumnsVisible
        {
            get
            {
                // These names must match property names on Generation; the grid shows only these
                // columns.
                return new List<string> { "Name", "PowerAsText" };
            }
        }

        /// <summary>
        /// Gets value indicates header caption.
        /// </summary>
        protected override Dictionary<string, string> HeaderCaption
        {
            get
            {
                // Keys must match the names in ColumnsVisible, or a column keeps its default
                // header.
                return new Dictionary<string, string> { { "Name", PublicResources.Name }, { "PowerAsText", PublicResources.PowerInKW } };
            }
        }

        /// <summary>
        /// Gets a value whether or not to refresh the Grid when a property value of an item changes.
        /// </summary>
        protected override bool RefreshGridWhenPropertyChanged
        {
            get
            {
                // Renaming an item or changing its power in the editor then shows at once in the
                // grid row.
                return true;
            }
        }
        #endregion
    }
}
