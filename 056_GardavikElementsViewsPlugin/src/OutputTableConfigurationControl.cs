/*
 * A Windows Forms view that shows the table configuration of a plugin framework item. The
 * constructor gets shared services from the service locator, builds a data type factory from them
 * and creates the presenter, which it stores in the base class. SetPayload checks the incoming
 * payload, keeps its item in _item and passes that item to the presenter. The Presenter property
 * and FrameworkItem then read this shared state back out.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Operations;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Elements.Presenters.Plugin;
using Gardavik.Elements.Config;

namespace Gardavik.Elements.Views.Plugin
{
    public class OutputTableConfigurationControl : OutputTableControlBase
    {
        #region Fields

        /// <summary>
        /// Holds the item from the last accepted payload. FrameworkItem returns null until
        /// SetPayload succeeds.
        /// </summary>
        private TableConfigurationItem _item;

        #endregion

        public OutputTableConfigurationControl()
        {
            // In the designer the constructor returns here, so it resolves no services and assigns
            // no presenter.
            if (OperationInfoBase.IsInDesignMode) { return; }

            var memberDefinitionFilter = ServiceLocator.Container.Resolve<MemberDefinitionFilter>();
            var groupDefinitionFilter = ServiceLocator.Container.Resolve<IGroupDefinitionFilter>();
            var dataDefinitionFilter = ServiceLocator.Container.Resolve<DataDefinitionFilter>();
            var sourceToTargetConverter = new SourceToTargetConverter();
            // The factory gets the same member, group and data filters that the presenter receives
            // below, so both work on the same definitions.
            var dataTypeFactory = new DataTypeFactory(memberDefinitionFilter, groupDefinitionFilter.Definitions, dataDefinitionFilter, sourceToTargetConverter);

            var projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            var undoRedoArea = ServiceLocator.Container.Resolve<UndoRedoArea>();
            var presenterFactory = new OutputTableConfiguratorPresenterFactory();
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            var filter = ServiceLocator.Container.Resolve<FrameworkItemFilter>();
            var userSettings = ServiceLocator.Container.Resolve<UserSettings>();
            // The presenter is bound to the project version that is current when the control is
            // built.
            base.Presenter = new OutputTableConfigurationPresenter(this, dataTypeFactory, memberDefinitionFilter,
              projectManager.CurrentProjectVersion, groupDefinitionFilter.Definitions, presenterFactory, undoRedoArea,
              filter.Items, eventAggregator, userSettings);
        }


        protected OutputTableConfigurationPresenter Presenter
        {
            // This hard cast throws if base.Presenter holds some other presenter type.
            get { return (OutputTableConfigurationPresenter) base.Presenter; }
        }


        /// <summary> Save settings that are shared by all elements (self) functions </summary>
        protected override void SaveUserSettings()
        {
            Presenter.SaveUserSettings();
        }

        /// <summary>
        /// See <see cref="IOutputWindow.ActivationType"/>
        /// </summary>
        public override ActivationType ActivationType
        {
            get { return ActivationType.TableConfiguration; }
        }

        /// <summary>
        /// See <see cref="IPluginView.FrameworkItem"/>
        /// </summary>
        public override IFrameworkItem FrameworkItem
        {
            get { return _item; }
        }

        /// <summary>
        /// See <see cref="IPluginView.SetPayload"/>
        /// </summary>
        public override void SetPayload(IActivationPayload payload)
        {
            // A null payload, or an item whose activation type is not TableConfiguration, is
            // rejected before any state changes.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }
            _item = (TableConfigurationItem) payload.Item;
            // _item must be set first, because SetData passes _item to the presenter.
            SetData();
        }

        private void SetData()
        {
            Presenter.TableConfigurationItem = _item;
        }
    }
}
