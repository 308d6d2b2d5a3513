/*
 * A generic base for views that show table definitions, parameterised by definition and container
 * types. Derived classes set the presenter through the protected setter, and this base class only
 * reads it. SetPayload checks the payload, keeps its TableDefinitionItem and passes it to that
 * presenter. SaveUserSettings also goes through the same presenter.
 */
using System;
using System.Windows.Forms;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// A base class for output table definitions
    /// </summary>
    public abstract class OutputTableDefinitionControlBase<TDefinition, TContainer> : OutputTableControlBase
      where TContainer : IFrameworkObject
      where TDefinition : DefinitionBase
    {
        private TableDefinitionItem _item;

        protected OutputTableDefinitionPresenterBase<TDefinition, TContainer> Presenter
        {
            get { return (OutputTableDefinitionPresenterBase<TDefinition, TContainer>) base.Presenter; }
            // Derived classes must set this before SetPayload or SaveUserSettings is called,
            // because both use it.
            set { base.Presenter = value; }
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
            get { return ActivationType.TableDefinition; }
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
            // Only TableDefinition payloads are accepted. Anything else throws without changing
            // _item.
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }
            // The cast relies on a matching activation type meaning the item is a
            // TableDefinitionItem.
            _item = (TableDefinitionItem) payload.Item;
            SetData();
        }

        private void SetData()
        {
            Presenter.TableDefinitionItem = _item;
        }
    }
}
