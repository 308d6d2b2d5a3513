/*
 * Holds one TData value per variant, either by pointing at a shared template item's data or by
 * owning a custom copy; Actual returns the custom copy when IsOverridden is true and the
 * template's Data otherwise. The Custom, Template and IsOverridden setters each build a small
 * action and wrap it in undo/redo registration, event re-subscription and model-changed raising,
 * then fire PropertyChanged after the wrapped action has run. ModelChanged events from whichever
 * source is active are re-raised as "Actual" changes, and each non-undo "Actual" change stamps the
 * variant's LastModifiedDate. Domain copying runs in two passes: the first reuses or clones the
 * template, and the second swaps listed template references for their clones.
 */
using System;
using System.Diagnostics;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Aspects;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Properties;
using log4net;

namespace Gardavik.NuoGui.DomainModel.Aspects
{
    /// <summary>
    /// Undo/redo snapshots are VariantAspectState values that hold custom data, template and
    /// override flag; TData must be a DomainObject that can report library-item use.
    /// </summary>
    [DebuggerDisplay("VariantAspect<{typeof(TData).Name}> Id={ID}; Data={Actual}")]
    public class VariantAspect<TData> : DomainObject, IUndoRedoRegistrable<VariantAspectState<TData>>
        where TData : DomainObject, ILibraryItemUser
    {
        /// <summary>
        /// A separate logger that receives only the connect/disconnect messages written when
        /// model-change subscriptions are made or removed.
        /// </summary>
        private static readonly ILog Notifylogger = LogManager.GetLogger("NotifyChangedLogger");
        /// <summary>
        /// Receives the debug messages written during domain copying.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (VariantAspect<>));
        /// <summary>
        /// Wraps the property setters for undo/redo; it also reports HandlingUndoOrRedo, which
        /// OnModelChanged copies onto every event it raises.
        /// </summary>
        private readonly UndoRedoRegistrator<VariantAspectState<TData>> _undoRedoRegistrator;
        private readonly DomainProperty<Variant> _variantProperty;
        /// <summary>
        /// True means Actual returns _custom; false means Actual returns _template.Data, or null
        /// when there is no template.
        /// </summary>
        private bool _isOverridden;
        private TData _custom;
        private TemplateItem<TData> _template;

        /// <summary>
        /// Chains to the variant constructor with a null variant, so the aspect starts overridden
        /// with freshly created custom data.
        /// </summary>
        protected internal VariantAspect()
            : this(null)
        {
        }

        /// <summary>
        /// Creates an overridden aspect. Activator.CreateInstance requires TData to have a public
        /// parameterless constructor and throws at run time if it has none.
        /// </summary>
        public VariantAspect(Variant variant)
        {
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);

            _custom = Activator.CreateInstance<TData>();

            _isOverridden = true;
            _undoRedoRegistrator = new UndoRedoRegistrator<VariantAspectState<TData>>(this);

            // Listening to its own ModelChanged is how the aspect updates
            // Variant.LastModifiedDate.
            ModelChanged += VariantAspectOnModelChanged;
        }

        /// <summary>
        /// Creates an aspect that follows the template; _custom stays null, so Actual is null if
        /// the template is null.
        /// </summary>
        public VariantAspect(Variant variant, TemplateItem<TData> template)
        {
            _variantProperty = new DomainProperty<Variant>("Variant", false, variant);
            _template = template;

            _isOverridden = false;
            _undoRedoRegistrator = new UndoRedoRegistrator<VariantAspectState<TData>>(this);

            ModelChanged += VariantAspectOnModelChanged;
        }

        public virtual Variant Variant
        {
            get { return _variantProperty.Value; }
            set { _variantProperty.Value = value; }
        }

        /// <summary>
        /// Replacing the custom data deletes the previous instance through ISessionCleaner, but
        /// only when a cleaner is registered in the service locator.
        /// </summary>
        public virtual TData Custom
        {
            get { return _custom; }
            set
            {
                if (value == _custom) return;

                Action setter = () =>
                    {
                        if ((_custom != null) && ServiceLocator.Container.IsRegistered(typeof (ISessionCleaner)))
                        {
                            ServiceLocator.Container.Resolve<ISessionCleaner>().Delete(_custom);
                        }

                        _custom = value;
                    };

                // Each wrap encloses the action built so far: undo/redo registration is innermost,
                // then the subscription move from old to new custom, then the Custom model-changed
                // event, and outermost the Actual event.
                setter = _undoRedoRegistrator.EncapsulateInUndoRedoPreAndPost(setter, "Wijzigen/Edit Custom data");
                setter = EncapsulateInCustomDataEventSubscription(setter);
                setter = EncapsulateInRaiseModelChanged(setter, VariantAspectPropertyNames.Custom, () => _custom);

                // Actual only returns _custom while overridden, so an Actual change is raised only
                // then.
                if (IsOverridden)
                {
                    setter = EncapsulateInRaiseModelChanged(setter, VariantAspectPropertyNames.Actual, () => Actual);
                }

                setter();
                // PropertyChanged is fired after the whole wrapped action, so listeners see the
                // new value together with the updated subscriptions.
                OnPropertyChanged(VariantAspectPropertyNames.Custom);

                if (IsOverridden)
                {
                    OnPropertyChanged(VariantAspectPropertyNames.Actual);
                }
            }
        }

        public virtual TemplateItem<TData> Template
        {
            get { return _template; }
            set
            {
                // Setting the template it already has does nothing, so no undo entry or event is
                // produced.
                if (value == _template) return;

                Action setter = () =>
                    {
                        _template = value;
                    };

                setter = _undoRedoRegistrator.EncapsulateInUndoRedoPreAndPost(setter, "Wijzigen/Edit Template");
                setter = EncapsulateInTemplateDataEventSubscription(setter);
                setter = EncapsulateInRaiseModelChanged(setter, VariantAspectPropertyNames.Template,
                                                        () => _template);

                // Actual follows the template only while not overridden, so a template swap
                // changes Actual only in that state.
                if (!IsOverridden)
                {
                    setter = EncapsulateInRaiseModelChanged(setter, VariantAspectPropertyNames.Actual, () => Actual);
                }

                setter();
                OnPropertyChanged(VariantAspectPropertyNames.Template);

                if (!IsOverridden)
                {
                    OnPropertyChanged(VariantAspectPropertyNames.Actual);
                }
            }
        }

        public virtual TData Actual
        {
            // Example: with IsOverridden false and _template null, Actual is null even if _custom
            // still holds data.
            get { return IsOverridden ? _custom : _template != null ? _template.Data : null; }
        }

        /// <summary>
        /// Switching the override flag also resets Custom, so one toggle records the flag and the
        /// custom data change together.
        /// </summary>
        public virtual bool IsOverridden
        {
            get { return _isOverridden; }
            set
            {
                if (value == _isOverridden) return;

                Action setter = () =>
                    {
                        _isOverridden = value;
                        // Custom is set while the active component is in non-responsive mode; the
                        // nested Custom setter still registers its own undo step and events.
                        using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
                        {
                            // Turning the override on puts a domain copy of the template data into
                            // Custom, or null without a template; turning it off sets Custom to
                            // null. _isOverridden already holds the new value here, so when the
                            // override is turned off the nested Custom setter raises no Actual
                            // event of its own.
                            Custom = _isOverridden ? Template != null ? (TData) Template.Data.DomainCopy() : null : null;
                        }
                    };

                setter = _undoRedoRegistrator.EncapsulateInUndoRedoPreAndPost(setter, "Wijzigen/Edit IsOverriden");
                // The template wrapper is used because the flag decides whether template events
                // are listened to: afterwards the template is subscribed only when not overridden.
                setter = EncapsulateInTemplateDataEventSubscription(setter);
                setter = EncapsulateInRaiseModelChanged(setter, VariantAspectPropertyNames.IsOverridden,
                                                        () => _isOverridden);
                // Actual always changes source when the flag flips, so its event is raised in
                // every case.
                setter = EncapsulateInRaiseModelChanged(setter, VariantAspectPropertyNames.Actual, () => Actual);

                setter();
                OnPropertyChanged(VariantAspectPropertyNames.IsOverridden);
                OnPropertyChanged(VariantAspectPropertyNames.Actual);
            }
        }

        public override string ToString()
        {
            // Shows the template's name, or the resource text for custom data when there is no
            // template.
            return Template != null ? Template.Name : Properties.Resources.AspectCustomData;
        }

        public override DomainObject DoDomainCopy(IDomainObjectContainer destination, bool deepCopy)
        {
            // The base copy produces the new aspect; the code below then fills in the override
            // flag, the custom data and the template.
            var result = (VariantAspect<TData>) base.DoDomainCopy(destination, deepCopy);

            if (deepCopy)
            {
                // The flag is copied before Custom, so the copied custom data set below replaces
                // whatever the override setter put into result.Custom.
                result.IsOverridden = IsOverridden;
            }

            // Custom data is copied only while overridden; otherwise it is not the active value.
            if (_custom != null && IsOverridden)
            {
                result.Custom = (TData) _custom.DoDomainCopy(destination, deepCopy);
            }
            if (_template != null)
            {
                // With no destination container the copy keeps a reference to the same template,
                // which is queued for replacement in the second pass.
                if (destination == null)
                {
                    result.Template = Template;
                    if (DomainCopySecondPassReference != null)
                    {
                        Logger.DebugFormat("DoDomainCopy : object {0} #{1}# should be replaced in second pass",
                                           Template.GetType().FullName, Template.ID);
                        // The Contains check keeps the second-pass list free of duplicates when
                        // several aspects share one template.
                        if (!DomainCopySecondPassReference.Contains(Template))
                        {
                            DomainCopySecondPassReference.Add(Template);
                        }
                    }
                }
                else
                {
                    var container = destination.GetContainerByType(_template.ProxyAwareType);
                    TemplateItem<TData> clonedTemplate = null;

                    if (container != null)
                    {
                        // In the destination, a template of the same type whose property-values
                        // hash matches is reused instead of being cloned again.
                        clonedTemplate =
                            container.FindObjectWithHashCode(_template.ProxyAwareType,
                                                             _template.GetPropertyValuesHashCode()) as
                            TemplateItem<TData>;
                    }

                    // A clone is made only when no matching template already exists in the
                    // destination.
                    result.Template = clonedTemplate ?? (_template.DoDomainCopy(destination, deepCopy) as TemplateItem<TData>);
                }
            }
            return result;
        }

        /// <summary>
        /// Completes a copy made without a destination: template references queued in the first
        /// pass are replaced with the clones found in the destination container.
        /// </summary>
        public override void DoDomainCopySecondPass(System.Collections.Generic.List<DomainObject> replaceList,
                                                    IDomainObjectContainer destination)
        {
            if (_custom != null && IsOverridden)
            {
                _custom.DoDomainCopySecondPass(replaceList, destination);
            }
            if (_template != null)
            {
                // Only a template that is on the replace list and is not itself a clone (CloneFrom
                // null) is swapped for its clone.
                if (replaceList.Contains(_template) && _template.CloneFrom == null)
                {
                    Logger.DebugFormat("replacing {0} #{1}#", _template.ProxyAwareType, _template.ID);
                    var container = destination.GetContainerByType(_template.ProxyAwareType);
                    var clone = container.FindClone(_template);
                    _template = (TemplateItem<TData>) clone;
                }

                // The recursion runs on the template now held, which is the clone if it was just
                // replaced.
                _template.DoDomainCopySecondPass(replaceList, destination);
            }
        }

        protected override void SubscribeToModelChanged()
        {
            base.SubscribeToModelChanged();

            Notifylogger.DebugFormat("VariantAspect<{0}>.connect", typeof (TData).Name);
            // Only the active source is subscribed: the template while not overridden, the custom
            // data while overridden.
            if ((_template != null) && !IsOverridden)
            {
                _template.ModelChanged += TemplateDataOnModelChanged;
            }
            if ((_custom != null) && IsOverridden)
            {
                _custom.ModelChanged += CustomDataOnModelChanged;
            }
        }

        protected override void UnsubscribeFromModelChanged()
        {
            base.UnsubscribeFromModelChanged();

            Notifylogger.DebugFormat("VariantAspect<{0}>.disconnect", typeof(TData).Name);
            // Both handlers are detached whatever IsOverridden is, so a handler attached under an
            // earlier override state is also removed.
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
        /// When subscribed, the handler is moved across the change. Example: template A replaced by
        /// B removes it from A and adds it to B, but only if not overridden. When not subscribed,
        /// the action is returned unwrapped.
        /// </summary>
        private Action EncapsulateInTemplateDataEventSubscription(Action templateDataChange)
        {
            if (IsModelChangedSubscribed)
            {
                return () =>
                    {
                        if (_template != null)
                        {
                            _template.ModelChanged -= TemplateDataOnModelChanged;
                        }
                        templateDataChange();
                        if ((_template != null) && !_isOverridden)
                        {
                            _template.ModelChanged += TemplateDataOnModelChanged;
                        }
                    };
            }
            return templateDataChange;
        }

        /// <summary>
        /// Same move for the custom data: detached from the old value and attached to the new one
        /// only while overridden.
        /// </summary>
        private Action EncapsulateInCustomDataEventSubscription(Action customDataChange)
        {
            if (IsModelChangedSubscribed)
            {
                return () =>
                    {
                        if (_custom != null)
                        {
                            _custom.ModelChanged -= CustomDataOnModelChanged;
                        }
                        customDataChange();
                        if ((_custom != null) && _isOverridden)
                        {
                            _custom.ModelChanged += CustomDataOnModelChanged;
                        }
                    };
            }
            return customDataChange;
        }

        private void TemplateDataOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            // Only changes to the template's "Data" property affect Actual, and only while the
            // template is active.
            if (!IsOverridden && (e.PropertyName == "Data"))
            {
                var newEvent = new ModelChangedEventArgs(VariantAspectPropertyNames.Actual, e.InnerEventArgs);
                OnModelChanged(newEvent);

                // PropertyChanged for Actual is raised here only when the incoming event carries
                // no inner event args.
                if (e.InnerEventArgs == null)
                {
                    OnPropertyChanged(VariantAspectPropertyNames.Actual);
                }
            }
        }

        private void CustomDataOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            if (IsOverridden)
            {
                // The whole custom-data event is nested as the inner args of an Actual event.
                var newEvent = new ModelChangedEventArgs(VariantAspectPropertyNames.Actual, e);
                OnModelChanged(newEvent);
            }
        }

        protected override void OnModelChanged<T>(string propertyName, T oldValue, T newValue)
        {
            // The IsUndoRedoChange flag lets VariantAspectOnModelChanged leave LastModifiedDate
            // alone during undo and redo.
            var newEvent = new ModelChangedEventArgs(propertyName, oldValue, newValue)
                               {IsUndoRedoChange = _undoRedoRegistrator.HandlingUndoOrRedo};
            OnModelChanged(newEvent);
        }

        public virtual VariantAspectState<TData> RetrieveState()
        {
            // The snapshot holds references to the current custom data and template, plus the
            // override flag.
            return new VariantAspectState<TData>(_custom, _template, IsOverridden);
        }

        public virtual void ApplyState(VariantAspectState<TData> dataState)
        {
            // Restores in order IsOverridden, Custom, Template, so the template copy or null that
            // the override setter puts in Custom is replaced by the restored data.
            IsOverridden = dataState.IsOverridden;
            Custom = dataState.CustomData;
            Template = dataState.TemplateData;
        }

        public override bool GetRelevancy(string propertyPath)
        {
            // Example: "Actual.Name" is passed on as "Name" to the current Actual value. When
            // Actual is null the path counts as relevant.
            if (propertyPath.StartsWith("Actual."))
            {
                var phase = propertyPath.Remove(0, "Actual.".Length);
                if (Actual != null)
                    return Actual.GetRelevancy(phase);
                return true;
            }

            // Paths that do not start with "Actual." are judged by this aspect's own IsRelevant.
            return IsRelevant(propertyPath);
        }

        public override bool GetRelevancy(string propertyPath, Library.Attributes.CalculationModuleType modules, Library.Attributes.ExposedDataType exposedTypes)
        {
            if (propertyPath.StartsWith("Actual."))
            {
                var phase = propertyPath.Remove(0, "Actual.".Length);

                if (Actual != null)
                    return Actual.GetRelevancy(phase, modules, exposedTypes);
                return true;
            }

            // In this overload every path that does not start with "Actual." counts as relevant.
            return true;
        }

        #region Event handler methods

        private void VariantAspectOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            // Only user-made changes to Actual count as modifications; undo/redo changes and
            // changes to other properties leave the date alone.
            if (!e.IsUndoRedoChange && (Variant != null) && (e.PropertyName == VariantAspectPropertyNames.Actual))
            {
                Variant.LastModifiedDate = DateTime.Now;
            }
        }

        #endregion

        /// <summary>
        /// Checks both the template data and the custom data whatever the override flag is, so a
        /// resource counts as used even by the inactive source.
        /// </summary>
        public virtual bool IsUsed<TResource>(LibraryItem<TResource> resource) where TResource : Components.PluginFramework.DataAspectContainerBase
        {
            if ((Template != null) && Template.Data.IsUsed(resource)) return true;
            if ((Custom != null) && Custom.IsUsed(resource)) return true;
            return false;
        }
    }

    /// <summary>
    /// Names carried in ModelChanged and PropertyChanged events; the template handler matches the
    /// literal "Data" instead of a constant from this class.
    /// </summary>
    public class VariantAspectPropertyNames : DomainObject.PropertyNames
    {
        public const string Variant = "Variant";
        public const string Custom = "Custom";
        public const string Template = "Template";
        public const string Actual = "Actual";
        public const string IsOverridden = "IsOverridden";
    }
}
