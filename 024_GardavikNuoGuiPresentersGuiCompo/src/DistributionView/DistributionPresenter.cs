/*
 * Drives the distribution view. InitView creates day and night water temperature curve grids as
 * child presenters and offers the generation library items that fit the view's distribution type.
 * That list is filtered again when the distribution type changes, when the view reports an update,
 * and, outside the elements input mode, when the generation library gains or loses items. The
 * input mode also decides which libraries are read and whether any calculation module counts as
 * licensed, which controls the exception for generators not used for room conditioning. Dispose
 * detaches all handlers and disposes every child presenter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.Presenters;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;
using Gardavik.NuoGui.Presenters.GuiComponents.Properties;
using Gardavik.NuoGui.Presenters.Library;

namespace Gardavik.NuoGui.Presenters.GuiComponents.DistributionView
{
    /// <summary>
    ///     <see cref="Distribution" /> presenter.
    /// </summary>
    public class DistributionPresenter : Presenter<IDistributionView>
    {
        private readonly IProjectManager _projectManager;
        private readonly UndoRedoArea _undoRedoArea;
        private readonly PluginModuleInfoContainer _pluginModuleInfoContainer;

        /// <summary>
        /// Every presenter made by CreateTemperatureGridListPresenter is added here, so Dispose can
        /// dispose each one.
        /// </summary>
        private readonly IList<PresenterBase> _presenters = new List<PresenterBase>();
        private bool _disposed;
        private bool _isViewInitialized;

        /// <summary>
        /// The day and night presenters are also kept by name because ViewViewUpdated has to reach
        /// both of them directly.
        /// </summary>
        private WaterTemperatureGridListPresenter _temperatureCurveDayPresenter;
        private WaterTemperatureGridListPresenter _temperatureCurveNightPresenter;

        /// <summary>
        ///     Creates a new <see cref="DistributionPresenter" /> instance.
        /// </summary>
        public DistributionPresenter(IDistributionView view, IProjectManager projectManager, UndoRedoArea undoRedoArea,
                                     PluginModuleInfoContainer pluginModuleInfoContainer)
            : base(view)
        {
            _projectManager = projectManager;
            _undoRedoArea = undoRedoArea;
            _pluginModuleInfoContainer = pluginModuleInfoContainer;
        }

        /// <summary>
        ///     Gets the <see cref="Libraries" />.
        /// </summary>
        protected Libraries Libraries
        {
            get
            {
                // The input mode selects the source on every access: the central library in the
                // elements input mode, otherwise the current project version's libraries.
                if (View.ComponentInputModeType == ComponentInputModeType.ElementsInputModule)
                {
                    return _projectManager.CentralLibrary.Libraries;
                }

                return _projectManager.CurrentProjectVersion.Libraries;
            }
        }

        /// <summary>
        ///     Initializes the view.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();
            // A second call throws, because it would create further child presenters and attach
            // the handlers twice.
            if (_isViewInitialized)
            {
                throw new InvalidOperationException("This object is already initialized.");
            }

            // Both children exist before SubscribeToExternalEvents runs, so ViewViewUpdated, which
            // calls into both, cannot be raised before they are created.
            _temperatureCurveDayPresenter = CreateTemperatureGridListPresenter(View.TemperatureCurveDayView);
            _temperatureCurveNightPresenter = CreateTemperatureGridListPresenter(View.TemperatureCurveNightView);

            FilterGeneration();
            View.EndInitView();
            SubscribeToExternalEvents();

            _isViewInitialized = true;
        }

        /// <summary>
        ///     Frees resources.
        /// </summary>
        /// <param name="disposing"> True, if Dispose() was called explictly. </param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Handlers are detached before the children are disposed, so a late view event
                    // cannot reach a disposed grid.
                    UnsubscribeFromExternalEvents();

                    foreach (var presenter in _presenters)
                    {
                        presenter?.Dispose();
                    }
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        private WaterTemperatureGridListPresenter CreateTemperatureGridListPresenter(
            IGridListViewBase<WaterTemperatureCurvePoint> viewTemperatureCurveView)
        {
            // The child shares this presenter's undo/redo area and is initialized before it is
            // registered for disposal.
            var presenter = CreateChild<WaterTemperatureGridListPresenter>(viewTemperatureCurveView, _undoRedoArea);
            presenter.InitView();
            _presenters.Add(presenter);

            return presenter;
        }

        private void GenerationLibraryCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Remove filter the list again. Move and Reset leave it as it is. Replace and
            // any unknown action throw InvalidOperationException with the action in the message.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                    FilterGeneration();
                    break;
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    break;
                case NotifyCollectionChangedAction.Replace:
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                                                                      Resources
                                                                          .Exception_ValueNotHandledFormat,
                                                                      e.Action));
            }
        }

        private void ViewDistributionTypeChanged(object sender, EventArgs e)
        {
            FilterGeneration();
        }

        private void ViewViewUpdated(object sender, EventArgs e)
        {
            // Both curve grids re-check their button states before the generation list is rebuilt.
            _temperatureCurveDayPresenter.CheckEnabledGridListButtons();
            _temperatureCurveNightPresenter.CheckEnabledGridListButtons();
            FilterGeneration();
        }

        internal void FilterGeneration()
        {
            // The distribution type is captured once. The deferred query therefore keeps this
            // value on later enumerations, while it reads the library anew each time.
            var distributionType = View.DistributionType;
            // Because && binds tighter than ||, the exception is a single condition joined to the
            // configuration check. The module and method checks run again for each generator that
            // fails that check. Example: Zone is licensed, RoomEmission is not, and the method is
            // Method2023. A NotUsedForRoomConditioning generator is then offered even when
            // CheckGenerationConfiguration rejects it.
            var generation = Libraries.GenerationLibrary.Where(gen =>
            {
                // A generator is offered when it suits the distribution type, or, as an exception,
                // when it is not used for room conditioning, only the zone module is licensed and
                // active and the project uses Method2023.
                return DistributionNetData.CheckGenerationConfiguration(distributionType,
                                                                        gen.Data.GenerationType) ||
                       OnlyHeatLossCalculationIsLicensedAndUsed() &&
                       GetHeatLossCalculationMethod() == HeatLossCalculationMethod.Method2023 &&
                       gen.Data.GenerationType == GenerationType.NotUsedForRoomConditioning;
            });

            View.SetGenerationLibraryItems(generation);
        }

        private void SubscribeToExternalEvents()
        {
            // The view events are handled in every mode, but the library event only outside the
            // elements input mode.
            View.DistributionTypeChanged += ViewDistributionTypeChanged;
            View.ViewUpdated += ViewViewUpdated;

            void SubscribeLibraryEvents()
            {
                Libraries.GenerationLibrary.CollectionChanged += GenerationLibraryCollectionChanged;
            }

            if (View.ComponentInputModeType != ComponentInputModeType.ElementsInputModule)
            {
                SubscribeLibraryEvents();
            }
        }

        private void UnsubscribeFromExternalEvents()
        {
            View.DistributionTypeChanged -= ViewDistributionTypeChanged;
            View.ViewUpdated -= ViewViewUpdated;

            void UnsubscribeLibraryEvents()
            {
                Libraries.GenerationLibrary.CollectionChanged -= GenerationLibraryCollectionChanged;
            }

            // This uses the same condition as the subscription, so the library handler is removed
            // only where it was added.
            if (View.ComponentInputModeType != ComponentInputModeType.ElementsInputModule)
            {
                UnsubscribeLibraryEvents();
            }
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so in the elements input mode the plugin container is
        /// never consulted.
        /// </summary>
        private bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType)
        {
            // In the elements input module no module counts as licensed and used, so the
            // not-for-room-conditioning exception in FilterGeneration never applies there.
            return View.ComponentInputModeType != ComponentInputModeType.ElementsInputModule &&
                   _pluginModuleInfoContainer.NativeModuleIsLicensedAndActive(calculationModuleType);
        }

        /// <summary>
        ///     Gets a value indicating whether only the heat loss calculation module is licensed and used.
        /// </summary>
        public bool OnlyHeatLossCalculationIsLicensedAndUsed()
        {
            // Example: with Zone licensed and active but RoomEmission not, the result is true. If
            // both are licensed and active, or Zone is not, the result is false.
            var zoneModuleIsAndUsed =
                ModuleIsLicensedAndUsed(CalculationModuleType.Zone);
            var spaceInstallationModuleIsLicensedAndUsed =
                ModuleIsLicensedAndUsed(CalculationModuleType.RoomEmission);
            return zoneModuleIsAndUsed && !spaceInstallationModuleIsLicensedAndUsed;
        }

        /// <summary>
        ///     Gets the heat loss calculation method of the current project, if any.
        /// </summary>
        public HeatLossCalculationMethod? GetHeatLossCalculationMethod()
        {
            // Returning null makes the comparison with Method2023 in FilterGeneration false, so
            // the exception never applies in this mode.
            if (View.ComponentInputModeType == ComponentInputModeType.ElementsInputModule)
            {
                return null;
            }

            // The method comes from the current project version's heat loss calculation settings.
            return _projectManager.CurrentProjectVersion.Settings.HeatLossCalculationSettings.CalculationMethod;
        }
    }
}
