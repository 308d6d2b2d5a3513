/*
 * Base for presenters, holding a required view plus an optional project manager, module info
 * container, license provider and module host provider. Questions about licensed, active or
 * highlighted calculation modules and about used exposed data types go to those providers. The
 * exception is a component view in CentralLibraryEdit mode, which gets fixed answers instead.
 * Operation info and the simulation results provider are resolved from the ServiceLocator on every
 * access.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ResultsModel.TempBuildingSimulationResults;
using DomainObject = Gardavik.NuoGui.DomainModel.Library.DomainObject.DomainObject;

namespace Gardavik.NuoGui.Presenters.Library.BaseClasses
{
    public abstract class PresenterBase
    {
        protected readonly IViewBase View;

        /// <summary>
        /// Resolves the project manager from the ServiceLocator and leaves the module info, license
        /// and module host providers null. The module and exposed-data queries therefore need
        /// central library mode with this constructor.
        /// </summary>
        protected PresenterBase(IViewBase view)
            : this(view, ServiceLocator.Container.Resolve<IProjectManager>(), null, null) {}

        protected PresenterBase(IViewBase view, IProjectManager projectManager,
                                PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider)
            : this(view, projectManager, moduleInfoContainer, licenseProvider, null) {}

        protected PresenterBase(IViewBase view, IProjectManager projectManager,
                                PluginModuleInfoContainer moduleInfoContainer, LicenseProvider licenseProvider, ModuleHostProvider moduleHostProvider)
        {
            // Only the view is required; every other provider may be null.
            if (view == null) throw new ArgumentNullException("view");

            View = view;
            ProjectManager = projectManager;
            ModuleInfoContainer = moduleInfoContainer;
            LicenseProvider = licenseProvider;
            ModuleHostProvider = moduleHostProvider;
        }

        public virtual void Init() {}
        public virtual void DeInit() {}

        protected OperationInfoBase OperationInfo
        {
            // Resolved on each read and never cached.
            get { return ServiceLocator.Container.Resolve<OperationInfoBase>(); }
        }

        public virtual DomainObject CurrentObject
        {
            // The current item of the view's binding source. It is null when the view does not
            // implement IViewBindableBase.
            get { return (DomainObject)(View as IViewBindableBase)?.ViewBindingSource.Current; }
        }
                
        protected IProjectManager ProjectManager { get; }

        /// <summary>
        /// The building simulation results of the output folder; without a registered provider there are none.
        /// </summary>
        protected BuildingSimulationResultsProvider ResultsProvider =>
            ServiceLocator.Container.TryResolve(out BuildingSimulationResultsProvider provider) ? provider : NoResultsProvider;

        /// <summary>
        /// One shared, empty provider, returned whenever none is registered.
        /// </summary>
        private static readonly BuildingSimulationResultsProvider NoResultsProvider = new BuildingSimulationResultsProvider();

        protected PluginModuleInfoContainer ModuleInfoContainer { get; }

        /// <summary>
        /// In central library mode every module counts as licensed and used, but none counts as
        /// highlighted.
        /// </summary>
        public CalculationModuleType LicensedAndUsedNativeModules => IsForCentralLibrary ? CalculationModuleType.All : ModuleInfoContainer.NativeLicensedAndActiveModules;

        public CalculationModuleType LicensedAndUsedAndHighlightedNativeModules => IsForCentralLibrary ? CalculationModuleType.None : ModuleInfoContainer.NativeLicensedAndActiveAndHighlightedModules;

        public ExposedDataType UsedExposedTypes => IsForCentralLibrary ? ExposedDataType.All : ModuleHostProvider.UsedExposedDataTypes;

        /// <summary>
        /// Returns true in central library mode; otherwise asks the module info container.
        /// </summary>
        public bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType)
        {

            var result = true;

            if (!IsForCentralLibrary)
            {
                result = ModuleInfoContainer.NativeModuleIsLicensedAndActive(calculationModuleType);
            }

           return result;
        }

        public bool ExposedDataIsUsed(ExposedDataType exposedDataType)
        {
            // Like the module checks, central library mode counts every exposed data type as used.
            return IsForCentralLibrary || ModuleHostProvider.IsUsed(exposedDataType);
        }

        /// <summary>
        /// Unlike ModuleIsLicensedAndUsed, this returns false in central library mode.
        /// </summary>
        public bool ModuleIsLicensedAndUsedAndHighlighted(CalculationModuleType calculationModuleType)
        {
            var result = false;

            if (!IsForCentralLibrary)
            {
                result = ModuleInfoContainer.NativeModuleIsLicensedAndActiveAndHighlighted(calculationModuleType);
            }

            return result;
        }

        /// <summary>
        /// False when the view is not an IViewComponentBase, because the null-propagated mode then
        /// never equals CentralLibraryEdit.
        /// </summary>
        private bool IsForCentralLibrary => (View as IViewComponentBase)?.ViewInputMode == ComponentInputModeType.CentralLibraryEdit;

        protected LicenseProvider LicenseProvider { get; }

        private ModuleHostProvider ModuleHostProvider { get; }
    }
}
