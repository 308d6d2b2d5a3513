using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Globalization;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Aspects;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// Applied aspect that extends the <see cref="AspectTemplate"/> mechanism with the ability to override the template with custom data.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Id={ID}; Data={Actual}")]
    public class VariantAppliedAspect : DomainObject, IUndoRedoRegistrable<VariantAppliedAspectState>
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AppliedAspectBase));

        private readonly UndoRedoRegistrar<VariantAppliedAspectState> _undoRedoRegistrar;
        private readonly DomainProperty<Guid> _definitionIdProperty;
        private readonly DomainProperty<Variant> _variantProperty;

        private bool _isOverridden;
        private ModuleAspect _custom;
        private AspectTemplate _template;

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantAppliedAspect" /> class.
        /// </summary>
        protected internal VariantAppliedAspect() : this((Variant)null)
        {
        }

        internal VariantAppliedAspect(Variant variant)
        {
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);
            _definitionIdProperty = new DomainProperty<Guid>("DefinitionId", false);
            // The parameterless path starts as overridden with no custom data, so Actual is null
            // until custom data or a template switch is set.
            _isOverridden = true;
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAppliedAspectState>(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantAppliedAspect" /> class with the specified <paramref name="template" /> data.
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <param name="template">The template state.</param>
        public VariantAppliedAspect(Variant variant, AspectTemplate template)
        {
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);
            // A missing template or template data leaves the definition id empty; the DefinitionId
            // setter would refuse that value, but the constructor writes the property directly.
            var definitionId = template?.Data?.DefinitionId ?? Guid.Empty;
            _definitionIdProperty = new DomainProperty<Guid>("DefinitionId", false, definitionId);
            _template = template;
            _isOverridden = false;
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAppliedAspectState>(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantAppliedAspect"/> class with the specified <paramref name="custom"/> data.
        /// </summary>
        /// <param name="variant">The variant.</param>
        /// <param name="custom">The custom Module data.</param>
        public VariantAppliedAspect(Variant variant, ModuleAspect custom)
        {
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);
            var definitionId = custom?.DefinitionId ?? Guid.Empty;
            _definitionIdProperty = new DomainProperty<Guid>("DefinitionId", false, definitionId);
            _custom = custom;
            _isOverridden = true;
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAppliedAspectState>(this);
        }

        /// <summary>
        /// Gets or sets the Variant with the data.
        /// </summary>
        /// <value>
        /// The Variant with the data.
        /// </value>
        public virtual Variant Variant
        {
            get { return _variantProperty.Value; }
            set { _variantProperty.Value = value; }
        }

        /// <summary>
        /// Gets the definition id of the aspect.
        /// </summary>
        /// <value>
        /// The definition id of the aspect.
        /// </value>
        public virtual Guid DefinitionId
        {
            get { return _definitionIdProperty.Value; }
            set
            {
                if (_definitionIdProperty.Value != value)
                {
                    // The check runs only when the value differs, so reassigning an existing empty
                    // id does not throw.
                    if (value == Guid.Empty)
                    {
                        throw new ArgumentException(Properties.Resources.AspectUse_DefinitionId_EmptyValueException);
                    }
                    _definitionIdProperty.Value = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the module aspect which containing the custom data.
        /// </summary>
        /// <value>
        /// The module aspect which containing the custom data.
        /// </value>
        public virtual ModuleAspect Custom
        {
            get { return _custom; }
            set
            {
                // Null is allowed and clears the custom data; a non-null value must carry a
                // definition id.
                if (value != null && value.DefinitionId == Guid.Empty)
                {
                    throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.AspectUse_SetData_EmptyDefinitionIdFormat, "DefinitionId"));
                }

                if (value != _custom)
                {
                    var customChange = new Action(() =>
                    {
                        // The previous custom copy is handed to the session cleaner before it is
                        // dropped, but only when such a cleaner is registered; without one the old
                        // copy is simply replaced.
                        if (_custom != null && ServiceLocator.Container.IsRegistered(typeof(ISessionCleaner)))
                        {
                            ServiceLocator.Container.Resolve<ISessionCleaner>().Delete(_custom);
                        }
                        _custom = value;
                    });
                    // The wrappers run inside out: the undo/redo registration sits closest to the
                    // assignment, then the event resubscription, then the model-changed
                    // notifications, so listeners see the change only after the subscription to
                    // the new custom data is in place.
                    customChange = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(customChange, Properties.Resources.AspectCustomChange);
                    customChange = EncapsulateInCustomEventSubscription(customChange);
                    customChange = EncapsulateInRaiseModelChanged(customChange, "Custom", () => _custom);
                    // Actual follows Custom only while overridden; otherwise replacing the custom
                    // copy leaves the visible data unchanged and no Actual change is raised.
                    if (IsOverridden)
                    {
                        customChange = EncapsulateInRaiseModelChanged(customChange, "Actual", () => Actual);
                    }

                    customChange();
                    OnPropertyChanged("Custom");
                    if (IsOverridden)
                    {
                        OnPropertyChanged("Actual");
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the template this aspect is based on.
        /// </summary>
        /// <value>
        /// The template this aspect is based on.
        /// </value>
        public virtual AspectTemplate Template
        {
            get { return _template; }
            set
            {
                // Assigning the same template is a no-op: no undo step and no notifications are
                // produced.
                if (value != _template)
                {
                    var module = value?.Data;
                    // A template without data is accepted; only data with an empty definition id
                    // is rejected.
                    if (module != null && module.DefinitionId == Guid.Empty)
                    {
                        throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, Properties.Resources.AspectUse_SetData_EmptyDefinitionIdFormat, "Data.DefinitionId"));
                    }

                    var templateChange = new Action(() => _template = value);
                    templateChange = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(templateChange, Properties.Resources.AspectTemplateChange);
                    templateChange = EncapsulateInTemplateEventSubscription(templateChange);
                    templateChange = EncapsulateInRaiseModelChanged(templateChange, "Template", () => _template);
                    // The template is what Actual shows only when not overridden, so only then
                    // does a template change count as an Actual change.
                    if (!IsOverridden)
                    {
                        templateChange = EncapsulateInRaiseModelChanged(templateChange, "Actual", () => Actual);
                    }
                    templateChange();
                    OnPropertyChanged("Template");
                    if (!IsOverridden)
                    {
                        OnPropertyChanged("Actual");
                    }
                }
            }
        }

        /// <summary>
        /// Gets the actual <see cref="ModuleAspect"/>.
        /// </summary>
        /// <value>
        /// The actual <see cref="ModuleAspect"/>.
        /// </value>
        public virtual ModuleAspect Actual
        {
            get
            { 
                if (!IsOverridden)
                {
                    return _template?.Data;
                }
                return _custom;
            }
        }

        /// <summary>
        /// Gets or sets whether the Aspect data is stored in the <see cref="AspectTemplate" />  or in the <see cref="Custom" />.
        /// </summary>
        /// <value>
        ///     <c>true</c> if the Aspect data is stored in the <see cref="Custom" />; <c>false</c> if the Aspect data is stored in the <see cref="AspectTemplate" />.
        /// </value>
        public virtual bool IsOverridden
        {
            get { return _isOverridden; }
            set
            {
                if (value != _isOverridden)
                {
                    var isOverriddenAssignment = CreateIsOverriddenAssignment(value);
                    // Switching to overridden may create a custom copy from the template inside
                    // the assignment, so the undo/redo registration wraps both the copy and the
                    // flag change as one step.
                    isOverriddenAssignment = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(isOverriddenAssignment, Properties.Resources.AspectIsOverriddenChange);
                    // Both subscriptions are wrapped because the flag decides which source is
                    // listened to: after the switch only the template is followed when not
                    // overridden, and only the custom copy when overridden.
                    isOverriddenAssignment = EncapsulateInTemplateEventSubscription(isOverriddenAssignment);
                    isOverriddenAssignment = EncapsulateInCustomEventSubscription(isOverriddenAssignment);
                    isOverriddenAssignment = EncapsulateInRaiseModelChanged(isOverriddenAssignment, "IsOverridden", () => _isOverridden);
                    // Actual always changes meaning when the flag flips, so its model-changed and
                    // property-changed notifications are raised unconditionally here.
                    isOverriddenAssignment = EncapsulateInRaiseModelChanged(isOverriddenAssignment, "Actual", () => Actual);
                    isOverriddenAssignment();
                    OnPropertyChanged("IsOverridden");
                    OnPropertyChanged("Actual");
                }
            }
        }

        private Action CreateIsOverriddenAssignment(bool isOverridden)
        {
            return () =>
            {
                // A custom copy is only created when none exists yet, so switching back to
                // overridden keeps earlier custom edits instead of copying the template again.
                if (isOverridden && _custom == null)
                {
                    // The copy is made in non-responsive mode so that creating it does not trigger
                    // the active component reactions while the switch is still in progress.
                    using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                    {
                        // Assigning through the Custom property means the copy goes through its
                        // own undo/redo, event and notification handling inside this assignment.
                        Custom = (ModuleAspect)Template?.Data?.DomainCopy();
                    }
                }
                // The flag is set only after the custom copy exists, so Actual never points to a
                // missing custom copy once overridden is true.
                _isOverridden = isOverridden;
            };
        }

        #region Overrides of Object

        public override string ToString()
        {
            return (Template == null) ? Properties.Resources.AspectCustomData : Template.Name;
        }

        #endregion

        #region DomainObjectBasedOnSpecificComposition overrides

        /// <inheritdoc/>
        public override void LoadPropertiesWithCompositionRelation()
        {
            base.LoadPropertiesWithCompositionRelation();
            // Only the custom data is loaded when overridden; the template is a non-composition
            // relation and is handled in the other load.
            if (IsOverridden)
            {
                Custom?.LoadPropertiesWithCompositionRelation();
            }
        }

        /// <inheritdoc/>
        public override void LoadPropertiesWithNonCompositionRelation()
        {
            base.LoadPropertiesWithNonCompositionRelation();
            // Reading the hash code touches the template reference so that it is loaded, even
            // though the result is not used.
            _template?.GetHashCode();
        }

        #endregion

        #region CopyPattern overrides

        /// <summary>
        /// Performs a deep copy or shallow copy of this DomainObject to another specified DomainObjectContainer.
        /// WARNING: Actual implementation only works on two levels! e.g. product -> productItem, NOT product -> productItem -> defaultValues
        /// </summary>
        /// <param name="destination">Destination <see cref="IDomainObjectContainer"/>.</param>
        /// <param name="deepCopy"><c>true</c> if __doing__ a deep copy; <c>false</c> for a shallow copy.</param>
        /// <returns>The copied module aspect.</returns>
        public override DomainObject DoDomainCopy(IDomainObjectContainer destination, bool deepCopy)
        {
            var dest = (VariantAppliedAspect)base.DoDomainCopy(destination, deepCopy);

            if (deepCopy)
            {
                // The flag is copied first on a deep copy, so the custom copy assigned next is
                // reported as the Actual data of the destination.
                dest.IsOverridden = IsOverridden;
            }

            // The custom data is copied only while overridden; a kept but inactive custom copy is
            // not carried into the destination.
            if (_custom != null && IsOverridden)
            {
                dest.Custom = (ModuleAspect)_custom.DoDomainCopy(destination, deepCopy);
            }

            if (_template != null)
            {
                // Without a destination container the same template is shared, and it is queued
                // for the second pass so that a clone can replace it later.
                if (destination == null)
                {
                    dest.Template = Template;

                    if (DomainCopySecondPassReference != null)
                    {
                        Logger.DebugFormat("DoDomainCopy : object {0} #{1}# should be replaced in second pass", typeof(AspectTemplate), Template.ID);
                        if (!DomainCopySecondPassReference.Contains(Template))
                        {
                            DomainCopySecondPassReference.Add(Template);
                        }
                    }
                }
                else
                {
                    // An equal template already in the destination, found by its property value
                    // hash, is reused, so copying several aspects does not duplicate a shared
                    // template.
                    var container = destination.GetContainerByType(_template.ProxyAwareType);
                    AspectTemplate clone = null;
                    if (container != null)
                    {
                        clone =
                            container.FindObjectWithHashCode(_template.ProxyAwareType, _template.GetPropertyValuesHashCode())
                                as AspectTemplate;
                    }

                    dest.Template = clone ?? _template.DoDomainCopy(destination, deepCopy) as AspectTemplate;
                }
            }

            return dest;
        }

        /// <inheritdoc/>
        public override void DoDomainCopySecondPass(List<DomainObject> replaceList, IDomainObjectContainer destination)
        {
            if (replaceList == null)
            {
                throw new ArgumentNullException("replaceList");
            }

            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }

            if (_custom != null && IsOverridden)
            {
                _custom.DoDomainCopySecondPass(replaceList, destination);
            }

            if (_template != null)
            {
                // Only templates queued for replacement that are not themselves clones are swapped
                // for their clone in the destination.
                if (replaceList.Contains(_template) && _template.CloneFrom == null)
                {
                    Logger.DebugFormat("replacing {0} #{1}#", _template.ProxyAwareType, _template.ID);
                    var dest = destination.GetContainerByType(_template.ProxyAwareType).FindClone(_template);
                    _template = (AspectTemplate)dest;
                }

                _template.DoDomainCopySecondPass(replaceList, destination);
            }
        }
        #endregion
        #region IModelChanged overrides

        /// <inheritdoc/>
        protected override void SubscribeToModelChanged()
        {
            base.SubscribeToModelChanged();

            // Only the source Actual currently comes from is subscribed, so changes to the
            // inactive source are not reported as Actual changes.
            if (_template != null && !IsOverridden) // attach recursive event between template data and applied aspect
            {
                _template.ModelChanged += TemplateOnModelChanged;
            }

            if (_custom != null && IsOverridden)   // attach recursive event between custom and applied aspect
            {
                _custom.ModelChanged += CustomOnModelChanged;
            }
        }

        /// <inheritdoc/>
        protected override void UnsubscribeFromModelChanged()
        {
            base.UnsubscribeFromModelChanged();

            // Both are removed regardless of the flag, because either one may have been
            // subscribed.
            if (_template != null)
            {
                _template.ModelChanged -= TemplateOnModelChanged;
            }

            if (_custom != null)
            {
                _custom.ModelChanged -= CustomOnModelChanged;
            }
        }

        private Action EncapsulateInTemplateEventSubscription(Action templateChange)
        {
            // When this object is not subscribed to model changes, the change runs without
            // touching the event handlers.
            return IsModelChangedSubscribed ? () =>
            {
                if (_template != null)  // remove the recursive event between template data and applied aspect
                {
                    _template.ModelChanged -= TemplateOnModelChanged;
                }

                templateChange();

                if (_template != null && !_isOverridden)    // attach the recursive event between template data and applied aspect
                {
                    _template.ModelChanged += TemplateOnModelChanged;
                }
            } : templateChange;
        }

        private Action EncapsulateInCustomEventSubscription(Action customChange)
        {
            return IsModelChangedSubscribed ? () =>
            {
                if (_custom != null) // remove the recursive event between custom and applied aspect
                {
                    _custom.ModelChanged -= CustomOnModelChanged;
                }

                customChange();

                if (_custom != null && _isOverridden)   // attach the recursive event between custom and applied aspect
                {
                    _custom.ModelChanged += CustomOnModelChanged;
                }
            } : customChange;
        }

        private void TemplateOnModelChanged(object sender, Library.ModelChange.ModelChangedEventArgs e)
        {
            // Only a change of the template's Data property while the template is in use is
            // forwarded, as an Actual change wrapping the original event.
            if (!IsOverridden && e.PropertyName == "Data")  // both synchronization/on-the-fly mechanism need a model changed so to mark the applied aspect modified
            {
                var eventArgs = new Library.ModelChange.ModelChangedEventArgs("Actual", e.InnerEventArgs);
                OnModelChanged(eventArgs);

                // The property change is raised only for a direct change, not for one forwarded
                // from a nested object.
                if (e.InnerEventArgs == null)   // WARNING: propagation do not work if there are more than two levels in the tree (e.g. product -> productItem, not product -> productItem -> defaultValues).
                {
                    OnPropertyChanged("Actual");
                }
            }
        }

        private void CustomOnModelChanged(object sender, Library.ModelChange.ModelChangedEventArgs e)
        {
            if (IsOverridden)   // Only the custom data counts (not the inner settings). A model change here does not result in a message __but__ is required for synchronization and the on-the-fly mechanism.
            {
                // The whole custom event is wrapped as the inner event of an Actual change, so
                // listeners can trace the original property.
                var eventArgs = new Library.ModelChange.ModelChangedEventArgs("Actual", e);
                OnModelChanged(eventArgs);
            }
        }

        /// <inheritdoc/>
        protected override void OnModelChanged<T>(string propertyName, T oldValue, T newValue)
        {
            var eventArgs = new Library.ModelChange.ModelChangedEventArgs(propertyName, oldValue, newValue)
            {
                IsUndoRedoChange = _undoRedoRegistrar.HandlingUndoOrRedo
            };
            OnModelChanged(eventArgs);
        }

        /// <inheritdoc/>
        protected override void OnModelChanged(Library.ModelChange.ModelChangedEventArgs eventArgs)
        {
            if (eventArgs == null)
            {
                throw new ArgumentNullException("eventArgs");
            }

            base.OnModelChanged(eventArgs);

            // Only Actual changes outside undo/redo stamp the variant, so edits to the applied
            // data mark it as modified and undoing does not.
            if (!eventArgs.IsUndoRedoChange && Variant != null && eventArgs.PropertyName == "Actual")
            {
                Variant.LastModifiedDate = DateTime.Now;
            }
        }
        #endregion

        #region Implementation of IUndoRedoRegistrable

        /// <inheritdoc/>
        public virtual VariantAppliedAspectState RetrieveState()
        {
            return new VariantAppliedAspectState(_custom, _template, IsOverridden);
        }

        /// <inheritdoc/>
        public virtual void ApplyState(VariantAppliedAspectState dataState)
        {
            if (dataState == null)
            {
                throw new ArgumentNullException("dataState");
            }
            // The order matters: Custom and Template are restored before the flag, so the flag
            // switch finds the restored custom copy and does not create a new one from the
            // template.
            Custom = dataState.Custom;
            Template = dataState.Template;
            IsOverridden = dataState.IsOverridden;
        }
        #endregion

        #region GetRelevancy overrides

        /// <inheritdoc/>
        public override bool GetRelevancy(string propertyPath)
        {
            if (propertyPath == null)
            {
                throw new ArgumentNullException("propertyPath");
            }

            // Paths under Actual are handed on without their prefix, for example "Actual.X" is
            // checked as "X"; a missing Actual counts as relevant.
            return propertyPath.StartsWith("Actual.", StringComparison.InvariantCulture) ? 
                Actual == null || Actual.GetRelevancy(propertyPath.Remove(0, "Actual.".Length)) : IsRelevant(propertyPath);
        }

        /// <inheritdoc/>
        public override bool GetRelevancy(string propertyPath, CalculationModuleType modules, ExposedDataType exposedTypes)
        {
            if (propertyPath == null)
            {
                throw new ArgumentNullException("propertyPath");
            }

            // Paths outside Actual are always relevant for this filtered check.
            return !propertyPath.StartsWith("Actual.", StringComparison.InvariantCulture) || 
                (Actual == null || Actual.GetRelevancy(propertyPath.Remove(0, "Actual.".Length), modules, exposedTypes));
        }
        #endregion
    }
}

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// Wrapper class for <see cref="VariantAppliedAspect"/> state managing.
    /// </summary>
    public class VariantAppliedAspectState
    {
        internal VariantAppliedAspectState(ModuleAspect custom, AspectTemplate template, bool isOverridden)
        {
            Custom = custom;
            Template = template;
            IsOverridden = isOverridden;
        }

        internal ModuleAspect Custom { get; private set; }

        internal AspectTemplate Template { get; private set; }

        internal bool IsOverridden { get; private set; }
    }
}

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// Specialized <see cref="ModuleData"/> that supports the <see cref="IVariantsEventHandler"/>.
    /// </summary>
    [Serializable]
    public class SettingsData : ModuleData, Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.IAppliedData, IVariantsEventHandler
    {
        #region Overrides of DomainDataCell

        /// <summary>
        /// Tries to get the serializer.
        /// Override this method to return an implementation of the serializer that handles the concrete type of the inheriting <see cref="DomainObject" />.
        /// </summary>
        /// <param name="serializer">The serializer.</param>
        /// <returns><i>true</i> on success; <i>false</i> otherwise.</returns>
        protected internal override bool TryGetSerializer(out Library.PluginFramework.IModuleDataSerializer serializer)
        {
            Library.PluginFramework.IModuleSettingsDataSerializer s;
            // The serializer is resolved as the settings-specific interface and returned through
            // the general one; false is returned when none is registered.
            var result = ServiceLocator.Container.TryResolve(out s);
            serializer = s;
            return result;
        }

        #endregion
        
        #region Implementation of IVariantsEventHandler

        /// <inheritdoc/>
        public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant) { }

        /// <inheritdoc/>
        public virtual void HandleVariantRemoved(Variant variant) { }

        /// <inheritdoc/>
        public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange) { }

        #endregion

        #region Implementation of IAppliedData

        /// <inheritdoc/>
        public virtual object GetData(Variant variant)
        {
            // The variant is not used: settings data is the same for every variant.
            return Data;
        }
        #endregion
    }
}

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// Specialized <see cref="ModuleData"/> that contain a serialized version of its event data together with the instantiated version.
    /// </summary>
    [Serializable]
    public class VariantResult : ModuleData
    {
        private readonly DomainProperty<Variant> _variantProperty;

        /// <summary>
        /// Gets or sets the Variant the result belongs to.
        /// </summary>
        /// <value>
        /// The Variant the result belongs to.
        /// </value>
        public virtual Variant Variant { get { return _variantProperty.Value; } set { _variantProperty.Value = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantResult" /> class.
        /// </summary>
        protected internal VariantResult()
            : this((Variant)null)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantResult" /> class with persisted data.
        /// </summary>
        /// <param name="data">The persisted data.</param>
        /// <param name="serializedData">The data passed on the design time or the data that will be passed to the calculation.</param>
        protected internal VariantResult(object data, byte[] serializedData) : base(data, serializedData)
        {
            _variantProperty = new DomainProperty<Variant>("Variant", false, null);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VariantResult" /> class.
        /// </summary>
        /// <param name="variant">The variant the result belongs to.</param>
        public VariantResult(Variant variant)
        {
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);
        }

        #region Overrides of ModuleData

        /// <inheritdoc/>
        /// <returns>
        /// The serialized version of <see cref="ModuleData.Data"/>.
        /// </returns>        
        public override byte[] SerializedData
        {
            get
            {
                // While the project is being saved with result saving switched off, no serialized
                // data is returned, so the results are left out of the saved project.
                if (!UseSerializedResultData)
                {
                    return null;
                }
                return base.SerializedData;
            }
        }

        /// <summary>
        /// Determines whether UseSerializedResultData. This needs to be true if the settings say so and the user requested to save them.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if UseSerializedResultData; otherwise, <c>false</c>.
        /// </returns>
        public static bool UseSerializedResultData
        {
            get
            {
                var opInfo = ServiceLocator.Container.Resolve<OperationInfoBase>();

                var projectSettings = ServiceLocator.Container.Resolve<Interfaces.IProjectManager>().CurrentProjectVersion?.Settings;
                // Results are serialized whenever no save is running or no project settings exist;
                // only a save with SaveResultsInProject off turns them off.
                return !opInfo.ProjectIsSaving || projectSettings == null || projectSettings.SaveResultsInProject;
            }

        }

        /// <summary>
        /// Tries to get the serializer.
        /// Override this method to return an implementation of the serializer that handles the concrete type.
        /// </summary>
        /// <param name="serializer">The serializer.</param>
        /// <returns><i>true</i> on success; <i>false</i> otherwise.</returns>
        protected internal override bool TryGetSerializer(out Library.PluginFramework.IModuleDataSerializer serializer)
        {
            Library.PluginFramework.IModuleResultDataSerializer s;
            var result = ServiceLocator.Container.TryResolve(out s);
            serializer = s;
            return result;
        }
        #endregion
    }
}
