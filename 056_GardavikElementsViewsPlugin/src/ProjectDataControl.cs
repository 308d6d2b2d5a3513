/*
 * Shows the data of a project-level applied aspect as a module child control. SetPayload accepts
 * only applied-aspect items, stores the item and calls SetData. SetData requires a definition
 * coupled at project level and assigns it as AspectDefinition. SetAspect then resolves the
 * matching applied aspect from the current project version.
 */
using System;

using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Views.Plugin
{
    internal class ProjectDataControl : AppliedAspectDataControl, IModuleChildControl
    {
        private readonly IProjectManager _projectManager;

        private AppliedAspectItem _item;

        public ProjectDataControl()
        {
            // In design mode nothing is resolved and _projectManager stays null.
            if (!OperationInfoBase.IsInDesignMode)
            {
                _projectManager = ServiceLocator.Container.Resolve<IProjectManager>();
            }
        }

        #region IModuleChildControl

        public ActivationType ActivationType
        {
            get { return ActivationType.AppliedAspect; }
        }

        public IFrameworkItem FrameworkItem
        {
            get { return _item; }
        }

        /// <summary>
        /// Rejects a null payload or one whose item is not an applied aspect; the item is then cast
        /// to AppliedAspectItem.
        /// </summary>
        public void SetPayload(IActivationPayload payload)
        {
            if (payload == null || payload.Item.ActivationType != ActivationType)
            {
                throw new ArgumentOutOfRangeException("payload");
            }
            _item = (AppliedAspectItem)payload.Item;
            // Must come after the assignment above, because SetData reads _item.Definition.
            SetData();
        }

        public bool IsOutputRelated
        {
            get { return false; }
        }

        public bool AddToExcel(Infragistics.Documents.Excel.Workbook workbook)
        {
            // Not supported
            return false;
        }
        #endregion

        private void SetData()
        {
            // A missing definition, or one coupled at any level other than Project, throws before
            // AspectDefinition is touched.
            if (_item.Definition == null || _item.Definition.CouplingSpecification.CouplingLevel != CouplingLevel.Project)
            {
                throw new InvalidOperationException("Invalid aspect definition");
            }

            AspectDefinition = _item.Definition;
            SetAspect();
        }

        private void SetAspect()
        {
            ProjectVersion version = _projectManager.CurrentProjectVersion; // for making debug easier
            // Without a current project version, AppliedAspect keeps its previous value.
            if (version != null)
            {
                // The facade is built over the current version with a null filter, and its result
                // is cast to AppliedAspectBase.
                var resolver = new DataContainerFacade(version, null);
                AppliedAspect = (Gardavik.NuoGui.DomainModel.Components.PluginFramework.AppliedAspectBase)resolver.GetAppliedData(AspectDefinition);
            }
        }
    }
}
