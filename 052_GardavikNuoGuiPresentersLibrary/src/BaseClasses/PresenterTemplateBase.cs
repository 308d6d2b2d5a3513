/*
 * Adds an aspect container to PresenterBase. Swapping the container raises DomainObjectChanging
 * before the change and DomainObjectChanged after it. A helper reads typed data from the current
 * object, whether that object is an aspect or a template item.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Interfaces;

using DomainObject = Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject;


namespace Gardavik.NuoGui.Presenters.Library.BaseClasses
{
    public abstract class PresenterTemplateBase : PresenterBase
    {
        protected PresenterTemplateBase(IViewComponentBase view, IProjectManager projectManager,
                                        PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider) {}

        protected PresenterTemplateBase(IViewComponentBase view, IProjectManager projectManager,
            PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider
            , ModuleHostProvider moduleHostProvider)
            : base(view, projectManager, moduleInfoContainer, licenseProvider,moduleHostProvider) {}

        /// <summary>
        /// Setting the same reference again returns without raising either event. Handlers of
        /// DomainObjectChanging still see the old container.
        /// </summary>
        public virtual void SetAspectContainer(DomainObject aspectContainer)
        {
            if (AspectContainer == aspectContainer) return;

            InvokeDomainObjectChanging(EventArgs.Empty);

            AspectContainer = aspectContainer;
            InvokeDomainObjectChanged(EventArgs.Empty);
        }

        public DomainObject AspectContainer { get; private set; }

        protected TData GetAspectData<TData, TTemplateItem>() where TData : DomainObject, ILibraryItemUser where TTemplateItem : TemplateItem<TData>
        {
            // An IAspect is cast to Aspect<TData, TTemplateItem> and gives ActualData; anything
            // else is cast to TTemplateItem and gives Data. An object of any other type throws
            // InvalidCastException.
            return CurrentObject is IAspect ? ((Aspect<TData, TTemplateItem>)CurrentObject).ActualData : ((TTemplateItem)CurrentObject).Data;
        }

        [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
        public event EventHandler DomainObjectChanging;

        private void InvokeDomainObjectChanging(EventArgs e)
        {
            DomainObjectChanging?.Invoke(this, e);
        }

        [SuppressMessage("Microsoft.Design", "CA1003:UseGenericEventHandlerInstances")]
        public event EventHandler DomainObjectChanged;

        private void InvokeDomainObjectChanged(EventArgs e)
        {
            DomainObjectChanged?.Invoke(this, e);
        }
    }
}
