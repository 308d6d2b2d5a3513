/*
 * Pairs one aspect definition with one applied aspect and feeds both to the view. Before InitView
 * the setters only store values and check that the applied aspect's DefinitionId equals the
 * definition's TypeId. InitView sends the definition first and then the applied aspect. After
 * that, each change is pushed to the view at once, and a new definition clears the applied aspect.
 * The presenter listens to the current applied aspect's PropertyChanged and sends its Actual
 * module aspect again when that changes. Before each send, an overridden aspect with no Custom
 * value gets a fresh ModuleAspect built from the definition.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Presenter for editing <see cref="AppliedAspectBase"/> of any type.
    /// </summary>
    public class AppliedAspectDataPresenter : Presenter<IAppliedAspectDataView>
    {
        private AspectDefinitionBase _aspectDefinition;
        private AppliedAspectBase _appliedAspect;

        /// <summary>
        /// Set only by InitView; until then the setters store values without touching the view.
        /// </summary>
        private bool _isInitialized;
        private bool _disposed;

        public AppliedAspectDataPresenter(IAppliedAspectDataView view)
            : base(view)
        {
        }

        public AspectDefinitionBase AspectDefinition
        {
            get { return _aspectDefinition; }
            set
            {
                if (_aspectDefinition != value)
                {
                    // Clearing the applied aspect first means that, once initialized, the id check
                    // below always sees null and cannot throw. The view is reset to the new
                    // definition before the field is assigned.
                    if (_isInitialized)
                    {
                        AppliedAspect = null;
                        View.InitializeView(value);
                    }

                    // This check only matters before initialization. For example, a stored applied
                    // aspect with DefinitionId 7 and a new definition with TypeId 9 throws, and
                    // the old definition stays in place.
                    if (value != null && _appliedAspect != null && value.TypeId != _appliedAspect.DefinitionId)
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                            Resources.AppliedAspectDataPresenter_AspectDefinition_DefinitionIdMismatchExeptionFormat,
                            _appliedAspect.DefinitionId, value.TypeId));
                    }

                    _aspectDefinition = value;
                }
            }
        }

        public override void InitView()
        {
            if (_isInitialized)
            {
                throw new InvalidOperationException(Resources.ObjectInitializedException);
            }

            // The definition goes first so the view is set up before the applied aspect's data
            // arrives.
            if (_aspectDefinition != null)
            {
                View.InitializeView(_aspectDefinition);
            }

            if (_appliedAspect != null)
            {
                View.SetAppliedAspect(_appliedAspect);
                SetModuleAspectInView();
            }

            _isInitialized = true;
        }

        public AppliedAspectBase AppliedAspect
        {
            get { return _appliedAspect; }
            set
            {
                ValidateNonDisposedState();

                if (value != _appliedAspect)
                {
                    // This mirrors the check in the AspectDefinition setter. Null is accepted, and
                    // so is any value while no definition is set.
                    if (value != null && _aspectDefinition != null && value.DefinitionId != _aspectDefinition.TypeId)
                    {
                        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                            Resources
                                .AppliedAspectDataPresener_AppliedAspect_DefinitionIdMismatchExeptionFormat,
                            _aspectDefinition.TypeId, value.DefinitionId));
                    }

                    SetAppliedAspectField(value);
                }
            }
        }

        /// <summary>
        /// Moves the PropertyChanged subscription from the old aspect to the new one, so only the
        /// current aspect reaches the handler. Null is also sent to the view, so the view is
        /// cleared rather than left with stale data.
        /// </summary>
        private void SetAppliedAspectField(AppliedAspectBase newValue)
        {
            if (_appliedAspect != null)
            {
                _appliedAspect.PropertyChanged -= AppliedAspectOnPropertyChanged;
            }

            _appliedAspect = newValue;

            if (_appliedAspect != null)
            {
                _appliedAspect.PropertyChanged += AppliedAspectOnPropertyChanged;
            }

            if (_isInitialized)
            {
                View.SetAppliedAspect(_appliedAspect);

                if (_appliedAspect != null)
                {
                    SetModuleAspectInView();
                }
            }
        }

        private void SetModuleAspectInView()
        {
            // The repair runs first so that an overridden aspect has a Custom value before Actual
            // is read and shown.
            RepairAppliedAspect();

            View.SetModuleAspect(_appliedAspect.Actual);
        }

        private void RepairAppliedAspect()
        {
            // Uses AspectDefinition's TypeId and CreateData, so it depends on a definition having
            // been set.
            if (_appliedAspect.IsOverridden && _appliedAspect.Custom == null)
            {
                _appliedAspect.Custom = new ModuleAspect
                {
                    DefinitionId = AspectDefinition.TypeId,
                    Data = AspectDefinition.CreateData()
                };
            }
        }

        private void AppliedAspectOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to Actual are forwarded. Before initialization they are ignored,
            // because InitView sends the current state anyway.
            if (_isInitialized && e.PropertyName == nameof(AppliedAspect.Actual))
            {
                SetModuleAspectInView();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The guard keeps the handler from being detached twice, but base.Dispose runs on
            // every call.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_appliedAspect != null)
                    {
                        _appliedAspect.PropertyChanged -= AppliedAspectOnPropertyChanged;
                    }
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }
    }
}
