using System;
using System.ComponentModel;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Shows the data of one module aspect in a child data view created for the aspect's
    /// definition, and refreshes it when the aspect's Data property changes.
    /// </summary>
    public class ModuleAspectPresenter : Presenter<IModuleAspectView>
    {
        /// <summary>
        /// Gets or sets the value that determines whether this instance has been disposed.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Gets or sets the aspect instance associated with and controlled by this instance.
        /// </summary>
        private ModuleAspect _aspect;

        /// <summary>
        /// Gets or sets the aspect definition associated with and controlled by this instance.
        /// </summary>
        private AspectDefinitionBase _aspectDefinition;

        /// <summary>
        /// Gets or sets the aspect view associated with and controlled by this instance.
        /// </summary>
        private IDataView _aspectView;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModuleAspectPresenter"/> class.
        /// </summary>
        /// <param name="view">Gets or sets the view that must be controlled by this instance.</param>
        public ModuleAspectPresenter(IModuleAspectView view) : base(view) { }

        /// <summary>
        /// Frees, releases, or resets unmanaged resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Controlled view should not be disposed here!
                    IsViewInitialized = false;

                    // Unsubscribe from external events
                    UnsubscribeToAspectPropertyChanged();
                }

                _disposed = true;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets or sets the value that determines whether the view has been initialized.
        /// </summary>
        protected bool IsViewInitialized { get; private set; }

        /// <summary>
        /// Performs initialization of the controlled view.
        /// </summary>
        public override void InitView()
        {
            ValidateNonDisposedState();

            // Set before applying values, because ApplyAspectValuesOnView does nothing while the
            // view is uninitialized.
            IsViewInitialized = true;
            ApplyAspectValuesOnView();
            SubscribeToAspectPropertyChanged();
        }

        /// <summary>
        /// Gets the aspect definition associated with and controlled by this instance.
        /// </summary>
        public AspectDefinitionBase AspectDefinition
        {
            get
            {
                return _aspectDefinition;
            }
            private set
            {
                if (_aspectDefinition != value)
                {
                    // A new definition rebuilds the child view, which also rebinds the current
                    // aspect's data if its definition id matches.
                    _aspectDefinition = value;

                    if (IsViewInitialized)
                    {
                        ApplyAspectValuesOnView();
                    }
                }
            }
        }

        /// <summary>
        /// Gets the aspect instance associated with and controlled by this instance.
        /// </summary>
        public ModuleAspect Aspect
        {
            get
            {
                return _aspect;
            }
            private set
            {
                // Reference equality is used so an equal but distinct aspect still triggers
                // resubscription.
                if (ReferenceEquals(_aspect, value))
                {
                    return;
                }

                Action valueAssignment = () =>
                {
                    _aspect = value;
                };

                if (IsViewInitialized)
                {
                    // Once initialized, the handler moves from the old aspect to the new one;
                    // before that no subscription exists, and InitView subscribes later.
                    valueAssignment = EncapsulateInEventSubscriptionPreAndPost(valueAssignment);
                }

                valueAssignment();

                if (_aspectView != null)
                {
                    _aspectView.DataItem = _aspect != null ? _aspect.Data : null;
                }
            }
        }

        private Action EncapsulateInEventSubscriptionPreAndPost(Action valueAssignment)
        {
            return () =>
            {
                UnsubscribeToAspectPropertyChanged();
                valueAssignment();
                SubscribeToAspectPropertyChanged();
            };
        }


        /// <summary>
        /// Sets the aspect definition and <see cref="ModuleAspect"/> instance associated with and controlled by this instance.
        /// </summary>
        /// <param name="aspectDefinition">Gets or sets the aspect definition to associate with this instance.</param>
        /// <param name="aspect">Gets or sets the <see cref="ModuleAspect"/> instance to associate with this instance.</param>
        public void SetAspectValues(AspectDefinitionBase aspectDefinition, ModuleAspect aspect)
        {
            if (aspectDefinition == null)
            {
                throw new ArgumentNullException("aspectDefinition");
            }

            // A null aspect is allowed and clears the view's data; a non-null one must match the
            // definition's type id.
            if (aspect != null && aspectDefinition.TypeId != aspect.DefinitionId)
            {
                throw new ArgumentException("The aspect definitions of arguments 'definition' and 'aspect' differ");
            }

            AspectDefinition = aspectDefinition;
            // The definition is set first so the child view exists for it before the aspect's data
            // is pushed into it.
            Aspect = aspect;
        }

        private void SubscribeToAspectPropertyChanged()
        {
            INotifyPropertyChanged aspect = _aspect;
            if (aspect != null)
            {
                aspect.PropertyChanged += AspectOnPropertyChanged;
            }
        }

        private void UnsubscribeToAspectPropertyChanged()
        {
            INotifyPropertyChanged aspect = _aspect;
            if (aspect != null)
            {
                aspect.PropertyChanged -= AspectOnPropertyChanged;
            }
        }

        private void AspectOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of Data itself reaches the view; changes to other aspect properties
            // are ignored.
            if (e.PropertyName == "Data" && IsViewInitialized && _aspectView != null)
            {
                _aspectView.DataItem = _aspect.Data;
            }
        }

        private void ApplyAspectValuesOnView()
        {
            if (IsViewInitialized)
            {
                if (_aspectView != null)
                {
                    // The old child view is detached from its data before being replaced, and is
                    // not disposed here.
                    _aspectView.DataItem = null;
                }

                _aspectView = View.CreateControl(AspectDefinition);

                // The id check keeps the data of an aspect from a different definition out of the
                // new view.
                if (_aspectView != null && Aspect != null && Aspect.DefinitionId == AspectDefinition.TypeId)
                {
                    _aspectView.DataItem = Aspect.Data;
                }
            }
        }
    }
}
