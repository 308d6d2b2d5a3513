using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Properties;
using log4net;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.Aspects
{
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

    /// <summary>
    /// Represents an abstract aspect which can use data from a template or be overridden by custom data.
    /// </summary>
    /// <remarks>
    /// One generic type is a template item with generic type <typeparamref name="TData"/> : the data type exposed by the aspect. 
    /// This generic class participates in DomainModel Undo/Redo.
    /// </remarks>
    /// <typeparam name="TData">The type of the data exposed by the aspect.</typeparam>
    /// <typeparam name="TTemplateItem">The type of the template item from which data can be used.</typeparam>
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("VariantAspect<{typeof(TData).Name}, {typeof(TTemplateItem).Name}> Id={ID}; Data={Actual}")]
    public class VariantAspect<TData, TTemplateItem> : DomainObject, IUndoRedoRegistrable<VariantAspectState<TData, TTemplateItem>>
        where TTemplateItem : TemplateItem<TData>  
        where TData : DomainObject, ILibraryItemUser
    {
        /// <summary>
        /// Represents the added logging framework.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (VariantAspect<TData, TTemplateItem>));
        
        /// <summary>
        /// Represents the internal undo/redo mechanism.
        /// </summary>
        private readonly UndoRedoRegistrar<VariantAspectState<TData, TTemplateItem>> _undoRedoRegistrar;
        /// <summary>
        /// Represents the calculation module the aspect is applied to.
        /// </summary>
        private readonly DomainProperty<Variant> _variantProperty;

        /// <summary>
        /// Represents a flag indicating whether <see cref="VariantAspect{TData,TTemplateItem}"/> is overridden.
        /// </summary>
        private bool _isOverridden;
        /// <summary>
        /// Represents the data of the aspect to use when overridden.
        /// </summary>
        private TData _custom;
        /// <summary>
        /// Represents data of the aspect to use when not overridden.
        /// </summary>
        private TTemplateItem _template;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="VariantAspect{TData,TTemplateItem}"/> class.
        /// </summary>
        /// <remarks>
        /// For derived classes : Creates the variant property without a variant and the undo/redo registrar.
        /// </remarks>
        protected internal VariantAspect()
        {
            // Only derived classes use this constructor, so the variant starts out null and must
            // be set through the Variant property before the aspect is used; nothing checks this
            // here.
            _variantProperty = new DomainProperty<Variant>("Variant", false, null);
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAspectState<TData, TTemplateItem>>(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantAspect{TData,TTemplateItem}"/> class,
        /// with <see cref="Variant"/> set to a specified variant, the <see cref="Custom"/> to specified custom data
        /// and <see cref="IsOverridden"/> to true.
        /// </summary>
        /// <param name="variant">The variant this aspect is applied to.</param>
        /// <param name="customData">The custom data of the variant.</param>
        /// <exception cref="ArgumentNullException"><paramref name="variant"/> is null.</exception>
        public VariantAspect(Variant variant, TData customData)
        {
            // The variant is mandatory for the public constructors, while the custom data may be
            // null; a null custom value is later replaced by a template copy when IsOverridden is
            // set to true.
            if (variant == null)
            {
                throw new ArgumentNullException("variant");
            }
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);
            _custom = customData;
            // Assigning the field directly keeps construction out of undo/redo and skips the model
            // change events the IsOverridden setter would raise.
            _isOverridden = true;
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAspectState<TData, TTemplateItem>>(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantAspect{TData,TTemplateItem}"/> class,
        /// with <see cref="Variant"/> and <see cref="Template"/> set to a specified values
        /// and <see cref="IsOverridden"/> to false.
        /// </summary>
        /// <param name="variant">The variant this aspect is applied to.</param>
        /// <param name="template">The template item which data this aspect uses.</param>
        /// <exception cref="ArgumentNullException"><paramref name="variant"/> is null.</exception>
        public VariantAspect(Variant variant, TTemplateItem template)
        {
            if (variant == null)
            {
                throw new ArgumentNullException("variant");
            }
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);
            // A null template is accepted; Actual then yields default(TData) until a template is
            // assigned.
            _template = template;
            _isOverridden = false;
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAspectState<TData, TTemplateItem>>(this);
        }

        /// <summary>
        /// Gets the variant this aspect is applied to.
        /// </summary>
        public virtual Variant Variant
        {
            get
            {
                return _variantProperty.Value;
            }

            set
            {
                _variantProperty.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the custom data, overriding the template data, when <see cref="IsOverridden"/> is true.
        /// </summary>
        public virtual TData Custom
        {
            get
            {
                return _custom;
            }
            
            set
            {
                // This is a reference comparison, so assigning the same instance again records no
                // undo step and raises no events.
                if (value == _custom)
                {
                    return;
                }

                // The old custom object goes to the session cleaner before the field is replaced,
                // so it is deleted even when it is replaced by undo or redo. The cleaner is used
                // only if it is registered.
                var customDataChange = new Action(() =>
                {
                    // Delete the current custom data of the aspect with the session cleaner, if it is not derived from the template data..
                    if (_custom != null && ServiceLocator.Container.IsRegistered(typeof(ISessionCleaner)))
                    {
                        ServiceLocator.Container.Resolve<ISessionCleaner>().Delete(_custom);
                    }
                    _custom = value;
                });

                // The wrapping order matters. Undo/redo captures the state right around the
                // assignment. The subscription wrapper then moves the ModelChanged handler from
                // the old custom object to the new one. The outer model change wrappers read the
                // old and new values before and after everything inside.
                customDataChange = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(customDataChange, Properties.Resources.AspectCustomChange);
                customDataChange = EncapsulateInCustomDataEventSubscription(customDataChange);

                Action modelChangeAction = EncapsulateInRaiseModelChanged(customDataChange, "Custom", () => _custom);
            
                // Actual follows the custom data only while the aspect is overridden, so a change
                // to Actual is reported only in that case.
                if (IsOverridden)
                {
                    modelChangeAction = EncapsulateInRaiseModelChanged(modelChangeAction, "Actual", () => Actual);
                }

                modelChangeAction();
                OnPropertyChanged("Custom");

                if (IsOverridden)
                {
                    OnPropertyChanged("Actual");
                }
            }
        }

        /// <summary>
        /// Releases the custom data assigned to this aspect, only if the aspect is not overriden.
        /// </summary>
        /// <returns>The custom data.</returns>
        public virtual TData ReleaseCustomData()
        {
            var result = default(TData);

            // Custom data is handed back only while it is not in use. While overridden this
            // returns default(TData) and leaves _custom untouched.
            if (!IsOverridden)
            {
                result = _custom;
                // The field is cleared without undo registration or events, and the caller now
                // owns the returned object.
                _custom = default(TData);
            }

            return result;
        }

        /// <summary>
        /// Gets or sets the template item containing the data to use if the aspect is not overriden.
        /// </summary>
        public virtual TTemplateItem Template
        {
            get
            {
                return _template;
            }
            
            set
            {
                // Reference comparison: assigning the same template instance does nothing.
                if (value == _template)
                {
                    return;
                }

                // Unlike the Custom setter, the replaced template is not deleted, because template
                // items are shared and not owned by the aspect.
                Action templateDataChange = () => _template = value;

                templateDataChange = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(templateDataChange, Properties.Resources.AspectTemplateChange);
                templateDataChange = EncapsulateInTemplateDataEventSubscription(templateDataChange);

                Action modelChangeAction = EncapsulateInRaiseModelChanged(templateDataChange, "Template", () => _template);
                
                // Actual follows the template only while the aspect is not overridden.
                if (!IsOverridden)
                {
                    modelChangeAction = EncapsulateInRaiseModelChanged(modelChangeAction, "Actual", () => Actual);
                }

                modelChangeAction();
                OnPropertyChanged("Template");

                if (!IsOverridden)
                {
                    OnPropertyChanged("Actual");
                }
            }
        }

        /// <summary>
        /// Gets the actual data this aspect uses.
        /// </summary>
        public virtual TData Actual
        {
            get
            {
                // With no template and no override, Actual is default(TData), not an exception.
                return IsOverridden
                    ? _custom
                    : (_template == null ? default(TData) : _template.Data);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this aspect is overriden.
        /// </summary>
        public virtual bool IsOverridden
        {
            get
            {
                return _isOverridden;
            }
            
            set
            {
                if (value == _isOverridden)
                {
                    return;
                }

                Action isOverridenChange = CreateIsOverriddenAssignment(value);
                
                isOverridenChange = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(isOverridenChange, Properties.Resources.AspectIsOverriddenChange);
                // Both subscription wrappers are needed because switching the flag moves the
                // ModelChanged handler between the template and the custom data. Each wrapper
                // re-subscribes based on _isOverridden after the change.
                isOverridenChange = EncapsulateInTemplateDataEventSubscription(isOverridenChange);
                isOverridenChange = EncapsulateInCustomDataEventSubscription(isOverridenChange);
                isOverridenChange = EncapsulateInRaiseModelChanged(isOverridenChange, "IsOverridden", () => _isOverridden);

                // Actual always changes source when the flag flips, so it is always reported here.
                isOverridenChange = EncapsulateInRaiseModelChanged(isOverridenChange, "Actual", () => Actual);

                isOverridenChange();
                OnPropertyChanged("IsOverridden");
                OnPropertyChanged("Actual");
            }
        }

        /// <summary>
        /// Creates an <see cref="Action"/> representing the setter of <see cref="IsOverridden"/>.
        /// Aspect will be overridden with template-data if custom-data is null to be able to continue editing.
        /// </summary>
        /// <param name="isOverridden">The value meant to be assigned to <see cref="IsOverridden"/> if the returned <see cref="Action"/> is invoked.</param>
        /// <returns>An <see cref="Action"/> "setter" of <see cref="IsOverridden"/> ready to be invoked.</returns>
        private Action CreateIsOverriddenAssignment(bool isOverridden)
        {
            return () =>
            {
                // Switching to overridden with no custom data seeds Custom with a domain copy of
                // the template data, so editing can start from the template values. With no
                // template, Custom stays default(TData).
                if (isOverridden && _custom == null)
                {
                    // The seeding assignment runs in non-responsive mode, and it goes through the
                    // Custom setter, so it is recorded with its own undo entry and events.
                    using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                    {
                        Custom = Template == null ? default(TData) : (TData)Template.Data.DomainCopy();
                    }
                }

                // The flag is set after the seeding, so the Custom setter above still sees
                // IsOverridden as false and raises no Actual change of its own.
                _isOverridden = isOverridden;
            };
        }

        /// <summary>
        /// Returns a string representation of the template name (or custom data if no template is available).
        /// </summary>
        /// <returns>The name of the template item.</returns>
        public override string ToString()
        {
            // The template name is shown even when the aspect is overridden; the custom data label
            // appears only when there is no template.
            return Template != null ? Template.Name : Properties.Resources.AspectCustomData;
        }

        /// <summary>
        /// Resolve all references that lie under a composition to an other data-container in the 
        /// pattern of repositoryObjectState R_y1 - Fn(x) -R_y2 --- (Fn2...).
        /// Base method must be called.
        /// </summary>
        public override void LoadPropertiesWithCompositionRelation()
        {
            base.LoadPropertiesWithCompositionRelation();

            // the template data does not have to be loaded because it cannot be edited

            // load referenced modulesettings
            if (IsOverridden && Custom != null)
            {
                // Only custom data is resolved, and only while it is in use; template data is
                // read-only from this aspect's point of view.
                Custom.LoadPropertiesWithCompositionRelation();
            }
        }

        
        /// <summary>
        /// Resolve all references that lie under a non-composition relation to an other datacontainer
        /// in the pattern of R_y1 - <>2 R_x12.
        /// Base method must be called.
        /// </summary>
        public override void LoadPropertiesWithNonCompositionRelation()
        {
            base.LoadPropertiesWithNonCompositionRelation();

            // The template is only touched through GetHashCode. The field is read through a local
            // so the call is made on the reference as stored.
            var test = _template;

            // load referenced templatedata
            if (test != null)
            {
                test.GetHashCode();
            }
        }
        /// <summary>
        /// Create a copy of the current instance with a new ID/Guid
        /// it adds the new object in the corresponding container of the <see cref="IDomainObjectContainer">destination</see>.
        /// </summary>
        /// <param name="destination">the <see cref="IDomainObjectContainer">destination</see>. if it is null <see cref="DomainObject.ContainerList"/> is used</param>
        /// <param name="deepCopy">if set to <c>true</c> [deep copy].</param>
        /// <returns>the copied object reference</returns>
        public override DomainObject DoDomainCopy(IDomainObjectContainer destination, bool deepCopy)
        {
            var copy = (VariantAspect<TData, TTemplateItem>)base.DoDomainCopy(destination, deepCopy);
            
            // Copy IsOverridden because it is a DomainProperty, be careful of the sequence of overwriting
            if (deepCopy)
            {
                // IsOverridden is set before Custom is assigned. If the order were reversed,
                // setting the flag on a copy with null custom data would seed Custom from the
                // template and then be overwritten.
                copy.IsOverridden = IsOverridden;
            }

            // Only custom data that is in use is copied; unused custom data is not carried into
            // the copy.
            if (_custom != null && IsOverridden)
            {
                copy.Custom = (TData)_custom.DoDomainCopy(destination, deepCopy);
            }

            // NOTE: The DoDomainCopy method is inherited from DomainObject, but the Template reference
            //       is often pointing to global repo's. If we DoDomainCopy'ing those will
            //       result in invalid links!
            if (_template != null)
            {
                if (destination == null)
                {
                    // With no destination container, the copy shares the same template instance
                    // instead of cloning it.
                    copy.Template = Template;

                    // If we are doing a paste link, the template data has not yet been copied to the repository
                    // We therefore mark the new template (i.e. copy) as pending for second pass.
                    if (DomainCopySecondPassReference != null)
                    {
                        Logger.DebugFormat("DoDomainCopy : object {0} #{1}# should be replaced in second pass", Template.ProxyAwareType.FullName, Template.ID);
                        if (!DomainCopySecondPassReference.Contains(Template))
                        {
                            DomainCopySecondPassReference.Add(Template);
                        }
                    }
                }
                else
                {
                    // An existing template in the destination with equal property values is reused
                    // before a new clone is made, so repeated copies do not pile up identical
                    // templates.
                    var propertyContainer = destination.GetContainerByType(_template.ProxyAwareType);
                    var templateClone = propertyContainer != null
                        ? (propertyContainer.FindObjectWithHashCode(_template.ProxyAwareType, _template.GetPropertyValuesHashCode()) as TTemplateItem)
                        : null;
                    copy.Template = templateClone ?? _template.DoDomainCopy(destination, deepCopy) as TTemplateItem;
                }
            }

            return copy;
        }

        /// <summary>
        /// Called at the very end of a subscription process. The intention is to give the object a chance to work
        /// on its aggregated containers, now that we are sure that they now contain all required
        /// DomainObjects.
        /// </summary>
        /// <param name="replaceList">The transient objects that need to be replaced (second pass copy).</param>
        /// <param name="destination">The DoDomainCopy target container list.</param>
        public override void DoDomainCopySecondPass(List<DomainObject> replaceList, IDomainObjectContainer destination)
        {
            // Both arguments are required here, unlike DoDomainCopy, where a null destination is
            // allowed.
            if (replaceList == null)
            {
                throw new ArgumentNullException("replaceList");
            }
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }

            // Update custom data
            if (_custom != null && IsOverridden)
            {
                _custom.DoDomainCopySecondPass(replaceList, destination);
            }
            
            // Update template
            if (_template != null)
            {
                // Only templates queued in the first pass are replaced.
                if (replaceList.Contains(_template))
                {
                    // A template that is itself a fresh clone, with CloneFrom set, is left as it
                    // is.
                    if (_template.CloneFrom == null)
                    {
                        Logger.DebugFormat("replacing {0} #{1}#", _template.ProxyAwareType, _template.ID);
                        // The destination must already hold a container for the template type; if
                        // it does not, this dereferences null.
                        var newSourceItem = destination.GetContainerByType(_template.ProxyAwareType).FindClone(_template);
                        _template = (TTemplateItem)newSourceItem;
                    }
                    // else: Ignore it since it is clone that has just been cloned and is just a replacement template copy
                }

                // Update seocndly
                _template.DoDomainCopySecondPass(replaceList, destination);
            }
        }

        /// <summary>
        /// Subscribes to model changes of all aggregates and associates.
        /// </summary>
        protected override void SubscribeToModelChanged()
        {
            base.SubscribeToModelChanged();

            // Only the source feeding Actual is subscribed: the template when not overridden, the
            // custom data when overridden.
            if (_template != null && !IsOverridden)
            {
                _template.ModelChanged += TemplateDataOnModelChanged;
            }
            if (_custom != null && IsOverridden)
            {
                _custom.ModelChanged += CustomDataOnModelChanged;
            }
        }

        /// <summary>
        /// Unsubscribes from model changes of all aggregates and associates.
        /// </summary>
        protected override void UnsubscribeFromModelChanged()
        {
            base.UnsubscribeFromModelChanged();

            // Both handlers are removed without checking the flag. Removing a handler that was
            // never added has no effect, so this is safe to repeat.
            if (_template != null)
            {
                _template.ModelChanged -= TemplateDataOnModelChanged;
            }
            if (_custom != null)
            {
                _custom.ModelChanged -= CustomDataOnModelChanged;
            }
        }

        /// <summary>
        /// Encapsulates the specified action insuring that the template data event subscription is preserved.
        /// </summary>
        /// <param name="templateDataChange">The action to encapsulate.</param>
        /// <returns>An <see cref="Action"/> encapsulating <paramref name="templateDataChange"/>, insuring that the template data event
        /// subscription is preserved.</returns>
        private Action EncapsulateInTemplateDataEventSubscription(Action templateDataChange)
        {
            // Wrapping is skipped while this object is not subscribed, so the change never adds
            // handlers in that state.
            if (!IsModelChangedSubscribed)
            {
                return templateDataChange;    
            }

            return () =>
            {
                if (_template != null)
                {
                    // The handler is removed from the old template before the change and added to
                    // the new one afterwards, so at most one template ever holds the handler.
                    _template.ModelChanged -= TemplateDataOnModelChanged;
                }

                templateDataChange();

                // _isOverridden is read after the change, so an IsOverridden switch inside the
                // wrapped action decides whether to re-subscribe.
                if (_template != null && !_isOverridden)
                {
                    _template.ModelChanged += TemplateDataOnModelChanged;
                }
            };
        }

        /// <summary>
        /// Encapsulates the specified action insuring that the custom data event subscription is preserved.
        /// </summary>
        /// <param name="customDataChange">The action to encapsulate.</param>
        /// <returns>An <see cref="Action"/> encapsulating <paramref name="customDataChange"/>, insuring that the custom data event
        /// subscription is preserved.</returns>
        private Action EncapsulateInCustomDataEventSubscription(Action customDataChange)
        {
            if (!IsModelChangedSubscribed)
            {
                return customDataChange;
            }

            return () =>
            {
                if (_custom != null)
                {
                    _custom.ModelChanged -= CustomDataOnModelChanged;
                }

                customDataChange();

                if (_custom != null && _isOverridden)
                {
                    _custom.ModelChanged += CustomDataOnModelChanged;
                }
            };
        }

        /// <summary>
        /// Handles model change events of <see cref="_template"/> data until <see cref="_isOverridden"/> becomes true.
        /// </summary>
        /// <param name="sender"><see cref="_template"/></param>
        /// <param name="e">Object containing event data</param>
        private void TemplateDataOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            // Only changes to the template's Data property affect Actual. Changes to the name or
            // the default flag are ignored.
            if (IsOverridden || e.PropertyName != "Data")
            {
                return;
            }

            var eventArgs = new ModelChangedEventArgs("Actual", e.InnerEventArgs);
            OnModelChanged(eventArgs);

            // When the inner args are null, the whole Data object was replaced rather than edited,
            // so bindings on Actual also get PropertyChanged.
            if (e.InnerEventArgs == null)
            {
                OnPropertyChanged("Actual");
            }
        }

        /// <summary>
        /// Handles model change events of <see cref="_custom"/> data until <see cref="_isOverridden"/> becomes false.
        /// </summary>
        /// <param name="sender"><see cref="_custom"/></param>
        /// <param name="e">Object containing event data</param>
        private void CustomDataOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            if (!IsOverridden)
            {
                return;
            }

            // The whole inner event becomes the inner args, so listeners see the custom data
            // change as a change under Actual.
            var eventArgs = new ModelChangedEventArgs("Actual", e);
            OnModelChanged(eventArgs);
        }

        /// <summary>
        /// Raises the ModelChanged event including UndoRedoChange flag.
        /// </summary>
        protected override void OnModelChanged<T>(string propertyName, T oldValue, T newValue)
        {
            // The flag lets listeners tell changes caused by undo or redo apart from user edits.
            var eventArgs = new ModelChangedEventArgs(propertyName, oldValue, newValue)
            {
                IsUndoRedoChange = _undoRedoRegistrar.HandlingUndoOrRedo
            };
            this.OnModelChanged(eventArgs);
        }
        
        /// <summary>
        /// Shares the current state of the aspect for undo/redo and for establishing a savepoint.
        /// </summary>
        /// <returns>The <see cref="VariantAspectState{TData,TTemplateItem}"/> holding the state information to share for undo/redo.</returns>
        public virtual VariantAspectState<TData, TTemplateItem> RetrieveState()
        {
            // The state holds references, not copies, of the custom and template data.
            return new VariantAspectState<TData, TTemplateItem>(_custom, _template, IsOverridden);
        }

        /// <summary>
        /// Applies a state to the aspect for undo/redo and for reestablishing savepoints.
        /// </summary>
        /// <param name="dataState">The <see cref="VariantAspectState{TData,TTemplateItem}"/> containing the state information to apply.</param>
        public virtual void ApplyState(VariantAspectState<TData, TTemplateItem> dataState)
        {
            if (dataState == null)
            {
                throw new ArgumentNullException("dataState");
            }

            // The order matters. Custom and Template are restored before the flag, so the
            // IsOverridden setter finds custom data present and does not seed a new template copy.
            // Each setter still runs its own undo and event wrapping.
            Custom = dataState.CustomData;
            Template = dataState.TemplateData;
            IsOverridden = dataState.IsOverridden;
        }

        /// <summary>
        /// Gets a value indicating whether the object referenced by the range propertyPath still exist and, if it is a
        /// collection of embedded domain objects, it also checks the range itself.
        /// </summary>
        /// <param name="propertyPath">Range that should be checked.
        /// (ex: "Name" or "Derivations[3].Slab.Thickness" or "Variant.CalculationModuleList[0].Name")
        /// </param>
        /// <returns>false if the target (object or range) has been deleted.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="propertyPath"/> is null.</exception>
        public override bool GetRelevancy(string propertyPath)
        {
            if (propertyPath == null)
            {
                throw new ArgumentNullException("propertyPath");
            }

            if (propertyPath.StartsWith("Actual.", StringComparison.InvariantCulture))
            {
                // A null Actual counts as relevant; only paths below an existing Actual are
                // checked further.
                return Actual == null || Actual.GetRelevancy(propertyPath.Remove(0, "Actual.".Length));
            }

            return IsRelevant(propertyPath);
        }

        /// <summary>
        /// Gets a value indicating whether the object referenced by the range propertyPath still exist and, if it is a
        /// collection of embedded domain objects, it also checks the range itself.
        /// </summary>
        /// <param name="propertyPath">Range that should be checked.
        /// (ex: "Name" or "Derivations[3].Slab.Thickness" or "Variant.CalculationModuleList[0].Name")
        /// </param>
        /// <param name="modules">modules containing comparable module-specific data</param>
        /// <param name="exposedTypes">If the object has attributes, exposedtype will compare with them</param>
        /// <returns>false if the target (object or range) has been deleted.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="propertyPath"/> is null.</exception>
        public override bool GetRelevancy(string propertyPath, CalculationModuleType modules, ExposedDataType exposedTypes)
        {
            if (propertyPath == null)
            {
                throw new ArgumentNullException("propertyPath");
            }
            
            // Unlike the one-argument overload, any path not under "Actual." is reported as
            // relevant without checking this object.
            return propertyPath.StartsWith("Actual.", StringComparison.InvariantCulture) == false || Actual == null || Actual.GetRelevancy(propertyPath.Remove(0, "Actual.".Length), modules, exposedTypes);
        }

        /// <summary>
        /// Gets a value indicating whether the specified Library item is used by the VariantAspect or its Actual member.
        /// </summary>
        /// <typeparam name="TLibrary">Use of <see cref="DataContainerBase"/> to avoid errors if a non-derived class is used.</typeparam>
        /// <param name="libraryItem"><see cref="LibraryItem{TLibrary}">Library item</see> to check.</param>
        /// <returns>True if it is used, false otherwise.</returns>
        /// <exception cref="ArgumentException">If the generic type is not derived from <see cref="DataContainerBase"/>.</exception>
        public virtual bool IsUsed<TLibrary>(LibraryItem<TLibrary> libraryItem)
            where TLibrary : DataContainerBase
        {
            // The check runs at runtime because the generic constraint alone does not enforce the
            // type rule the message describes.
            if (!NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
            {
                throw new ArgumentException(string.Format("value must be of type {0} with generic argument of type derived from {1}.", typeof(LibraryItem<>), typeof(DataContainerBase)), "libraryItem");
            }

            // The template is checked even when the aspect is overridden, and custom data even
            // when it is not. Template.Data is assumed to be non-null here.
            return (Template != null && Template.Data.IsUsed(libraryItem)) ||
                   (Custom != null && Custom.IsUsed(libraryItem));
        }
    }
}
