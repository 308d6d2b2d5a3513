/*
 * Aspect<TData> keeps one VariantAspect per project variant and forwards its custom, template,
 * actual and override values to whichever entry is current. The entries are built at construction
 * from the resolved project manager's current version. Aggregated events keep the list and the
 * current selection in step: a variant switch reselects the entry through an undo/redo-wrapped
 * assignment, copies and removals add or drop entries, and project closing unsubscribes.
 * ModelChanged events on the list become PropertyChanged notifications for the forwarded names,
 * but only while a handler is attached.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq.Expressions;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Aspects
{
    [DebuggerDisplay("Aspect<{typeof(TData).Name}>; Id={ID}; Data={ActualData}")]
    public class Aspect<TData> : DomainObject, IAspect, IUndoRedoRegistrable<VariantAspect<TData>> where TData : DomainObject, ILibraryItemUser 
    {
        #region Private members

        /// <summary>
        /// Holds the per-variant entries. Its ModelChanged event is what
        /// VariantAspectsPropertyOnModelChanged turns into aspect-level notifications.
        /// </summary>
        private readonly DomainProperty<IAssociationCollection<VariantAspect<TData>>> _variantAspectsProperty;
        private readonly UndoRedoRegistrator<VariantAspect<TData>> _undoRedoRegistrator;
        /// <summary>
        /// Lazily resolved cache of the current entry. It stays null until a read of
        /// CurrentVariantAspect finds a match, and it is then reused until the setter replaces it.
        /// </summary>
        private VariantAspect<TData> _currentVariantAspect;

        #endregion Private members

        /// <summary>
        /// Each variant entry is created without a template, and the undo/redo registrator and
        /// event subscriptions are set up after the list exists.
        /// </summary>
        public Aspect()
        {
            var variantAspects = BuildVariantAspectsForProjectVariants(
                (variant) => new VariantAspect<TData>(variant));

            _variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAspect<TData>>>(AspectPropertyNames.VariantAspects, true, new AssociationCollection<VariantAspect<TData>>(variantAspects));
            _undoRedoRegistrator = new UndoRedoRegistrator<VariantAspect<TData>>(this);
            SubscribeToAggregatedEvents();
        }

        /// <summary>
        /// Every variant entry starts from the same template instance.
        /// </summary>
        public Aspect(TemplateItem<TData> template)
        {
            var variantAspects = BuildVariantAspectsForProjectVariants(
                variant => new VariantAspect<TData>(variant, template));

            _variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAspect<TData>>>(AspectPropertyNames.VariantAspects, true, new AssociationCollection<VariantAspect<TData>>(variantAspects));
            _undoRedoRegistrator = new UndoRedoRegistrator<VariantAspect<TData>>(this);
            SubscribeToAggregatedEvents();
        }

        /// <summary>
        /// There are three outcomes. With a project manager and three variants, it returns three
        /// entries. With a project manager but no current version or no variant list, it returns an
        /// empty list, so CurrentVariantAspect stays null and the forwarding properties throw. With
        /// no project manager registered, it returns exactly one entry.
        /// </summary>
        private static List<VariantAspect<TData>> BuildVariantAspectsForProjectVariants(
            Func<Variant, VariantAspect<TData>> newVariantAspectAction)
        {
            List<VariantAspect<TData>> variantAspects;
            ProjectManager projectManager;
            if (ServiceLocator.Container.TryResolve(out projectManager))
            {
                if (projectManager.CurrentProjectVersion != null &&
                    projectManager.CurrentProjectVersion.Variants != null)
                {
                    variantAspects = projectManager.CurrentProjectVersion.Variants.Select(newVariantAspectAction).ToList();
                }
                else
                {
                    variantAspects = new List<VariantAspect<TData>>();
                }
            }
            else
            {
                // The factory receives a null variant here, so this lone entry belongs to no
                // variant.
                var variantAspect = newVariantAspectAction(null);
                variantAspects = new List<VariantAspect<TData>> { variantAspect };
            }

            return variantAspects;
        }

        /// <summary>
        /// The ModelChanged hook is tested before the base add and after the base remove. It is
        /// attached when IsPropertyChangedSubscribed is still false as a handler is added, and
        /// detached when it is false again after a removal. Null handlers never touch the hook.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (value != null && !IsPropertyChangedSubscribed)
                    _variantAspectsProperty.ModelChanged +=
                     VariantAspectsPropertyOnModelChanged;
                base.PropertyChanged += value;
            }
            remove
            {
                base.PropertyChanged -= value;
                if (value != null && !IsPropertyChangedSubscribed)
                    _variantAspectsProperty.ModelChanged -=
                        VariantAspectsPropertyOnModelChanged;
            }
        }

        #region Public properties

        public virtual IAssociationCollection<VariantAspect<TData>> VariantAspects
        {
            get { return _variantAspectsProperty.Value; }
            set { _variantAspectsProperty.Value = value; }
        }

        /// <summary>
        /// This and the other forwarding properties read or write the current entry and throw
        /// InvalidOperationException when there is none.
        /// </summary>
        public virtual TData CustomData
        {
            get { return CurrentVariantAspectForPropertyPassing.Custom; }
            set { CurrentVariantAspectForPropertyPassing.Custom = value; }
        }

        public virtual TemplateItem<TData> TemplateData
        {
            get { return CurrentVariantAspectForPropertyPassing.Template; }
            set { CurrentVariantAspectForPropertyPassing.Template = value; }
        }

        public TData ActualData
        {
            get { return CurrentVariantAspectForPropertyPassing.Actual; }
        }

        public bool IsOverriden
        {
            get { return CurrentVariantAspectForPropertyPassing.IsOverridden; }
            set { CurrentVariantAspectForPropertyPassing.IsOverridden = value; }
        }

        /// <summary>
        /// This is the inverse view of the same flag as IsOverriden, so setting UsesTemplate to
        /// true stores IsOverridden = false.
        /// </summary>
        public virtual bool UsesTemplate
        {
            get { return !CurrentVariantAspectForPropertyPassing.IsOverridden; }
            set { CurrentVariantAspectForPropertyPassing.IsOverridden = !value; }
        }

        /// <summary>
        /// This is a guard used by all forwarding properties. It turns a null current entry, for
        /// example from an empty variant list, into a formatted InvalidOperationException instead
        /// of a NullReferenceException.
        /// </summary>
        private VariantAspect<TData> CurrentVariantAspectForPropertyPassing
        {
            get
            {
                if (CurrentVariantAspect == null)
                {
                    string message = string.Format(CultureInfo.InvariantCulture,
                        Properties.Resources.AspectHasNoVariantAspectFormat,
                        typeof(VariantAspect<TData>));

                    throw new InvalidOperationException(message);
                }
                return CurrentVariantAspect;
            }
        }

        #endregion

        #region Relevancy override

        /// <summary>
        /// Paths under "ActualData." lose that prefix and go to the actual data, so
        /// "ActualData.Width" becomes ActualData.GetRelevancy("Width"). A null ActualData counts as
        /// relevant. Any other path is answered by IsRelevant.
        /// </summary>
        public override bool GetRelevancy(string propertyPath)
        {
            if (propertyPath.StartsWith(AspectPropertyNames.ActualData + "."))
            {
                return ActualData == null || ActualData.GetRelevancy(
                    propertyPath.Remove(0, (AspectPropertyNames.ActualData + ".").Length));
            }

            return IsRelevant(propertyPath);
        }

        /// <summary>
        /// Unlike the single-argument overload, any path outside ActualData is reported relevant
        /// without a check.
        /// </summary>
        public override bool GetRelevancy(string propertyPath, CalculationModuleType modules, ExposedDataType exposedTypes)
        {
            if (propertyPath.StartsWith(AspectPropertyNames.ActualData + "."))
            {
                return ActualData == null || ActualData.GetRelevancy(
                        propertyPath.Remove(0, (AspectPropertyNames.ActualData + ".").Length),
                        modules, exposedTypes);
            }

            return true;
        }

        #endregion Relevancy override

        #region Public methods

        /// <summary>
        /// The captured state is only the reference to the current entry, not a copy of its
        /// contents.
        /// </summary>
        public virtual VariantAspect<TData> RetrieveState()
        {
            return CurrentVariantAspect;
        }

        /// <summary>
        /// This goes through the private setter, so the assignment is again wrapped in
        /// notifications and undo/redo handling.
        /// </summary>
        public virtual void ApplyState(VariantAspect<TData> dataState)
        {
            CurrentVariantAspect = dataState;
        }

        #endregion Public methods

        #region Internal properties

        /// <summary>
        /// The getter resolves lazily. With a project manager, it picks the single entry whose
        /// Variant is the current variant; Single throws when none or several match. With no
        /// current version or variant, it stays null and retries on the next read. Without a
        /// project manager, the list must hold exactly one entry.
        /// </summary>
        protected internal virtual VariantAspect<TData> CurrentVariantAspect
        {
            get
            {
                if (_currentVariantAspect == null)
                {
                    ProjectManager projectManager;
                    if (ServiceLocator.Container.TryResolve(out projectManager))
                    {
                        if (projectManager.CurrentProjectVersion != null &&
                            projectManager.CurrentProjectVersion.CurrentVariant != null)
                        {
                            _currentVariantAspect =
                                VariantAspects.Single(x =>
                                    x.Variant == projectManager.CurrentProjectVersion.CurrentVariant);
                        }
                    }
                    else
                    {
                        _currentVariantAspect = VariantAspects.Single();
                    }
                }
                return _currentVariantAspect;
            }
            // Reading CurrentVariantAspect here may trigger lazy resolution first. An equal value
            // does nothing. Otherwise the raw field assignment is wrapped in change notifications,
            // that is wrapped in undo/redo pre/post steps, and only the outermost action is run.
            private set
            {
                if (CurrentVariantAspect != value)
                {
                    Action assignCurrentVariantAspectToBackingField = () => { _currentVariantAspect = value; };
                    Action assignment = EncapsulateInRaisePropertyChanged(assignCurrentVariantAspectToBackingField);
                    Action encapsulatedInUndoRedoActions = _undoRedoRegistrator.EncapsulateInUndoRedoPreAndPost(assignment, "Wijzig/Edit CurrentVariantAspect");

                    encapsulatedInUndoRedoActions();
                }
            }
        }

        #endregion Internal properties

        #region Event handling

        /// <summary>
        /// Nothing is subscribed when no EventAggregator is registered, so such an aspect never
        /// follows variant changes.
        /// </summary>
        private void SubscribeToAggregatedEvents()
        {
            EventAggregator eventAggregator;
            if (ServiceLocator.Container.TryResolve(out eventAggregator))
            {
                eventAggregator.GetEvent<CurrentVariantChangedEvent>().Subscribe(CurrentVariantChangedEventHandler);
                eventAggregator.GetEvent<VariantCopiedEvent>().Subscribe(VariantCopiedEventHandler);
                eventAggregator.GetEvent<VariantRemovedEvent>().Subscribe(VariantRemovedEventHandler);
                eventAggregator.GetEvent<ProjectClosingEvent>().Subscribe(ProjectClosingEventHandler);
            }
        }

        /// <summary>
        /// This is reached only from the project-closing handler, which is subscribed only after
        /// the aggregator was resolved.
        /// </summary>
        private void UnsubscribeFromAggregatedEvents()
        {
            var eventAggregator = ServiceLocator.Container.Resolve<EventAggregator>();
            eventAggregator.GetEvent<CurrentVariantChangedEvent>().Unsubscribe(CurrentVariantChangedEventHandler);
            eventAggregator.GetEvent<VariantCopiedEvent>().Unsubscribe(VariantCopiedEventHandler);
            eventAggregator.GetEvent<VariantRemovedEvent>().Unsubscribe(VariantRemovedEventHandler);
            eventAggregator.GetEvent<ProjectClosingEvent>().Unsubscribe(ProjectClosingEventHandler);
        }

        private void ProjectClosingEventHandler(Project project)
        {
            UnsubscribeFromAggregatedEvents();
        }

        /// <summary>
        /// The reselection runs inside the registrator's finalize scope, which is told whether this
        /// change is itself an undo/redo replay. Single throws if no entry belongs to the new
        /// variant.
        /// </summary>
        private void CurrentVariantChangedEventHandler(VariantChange variantChange)
        {
            using (_undoRedoRegistrator.FinalizeUndoRedoState(variantChange.IsUndoRedoChange))
            {
                CurrentVariantAspect =
                    VariantAspects.Single(x => x.Variant == variantChange.NewVariant);
            }
        }

        /// <summary>
        /// This is skipped while the registrator is handling an undo or redo. Otherwise the entry
        /// matching the removed variant is dropped, and Single throws if there is none.
        /// </summary>
        private void VariantRemovedEventHandler(Variant variant)
        {
            if (!_undoRedoRegistrator.HandlingUndoOrRedo)
            {
                var variantAspect =
                    VariantAspects.Single(x => x.Variant == variant);

                VariantAspects.Remove(variantAspect);
            }
        }

        /// <summary>
        /// The original variant's entry is deep-copied with DomainCopy, rebound to the new variant,
        /// and appended. While an undo or redo is being handled, nothing is added.
        /// </summary>
        private void VariantCopiedEventHandler(VariantCopy obj)
        {
            if (!_undoRedoRegistrator.HandlingUndoOrRedo)
            {
                var originalVariantAspect = VariantAspects.Single(
                    x => x.Variant == obj.OriginalVariant);

                var copyOfVariantAspect =
                    (VariantAspect<TData>)originalVariantAspect.DomainCopy();

                copyOfVariantAspect.Variant = obj.CopiedVariant;

                VariantAspects.Add(copyOfVariantAspect);
            }
        }

        #endregion Event handling

        /// <summary>
        /// Only changes whose path starts with the current entry's "Value" plus index prefix are
        /// examined; changes to other variants' entries raise nothing. Each of five entry
        /// properties is then matched exactly, and IsOverridden is reported under both IsOverriden
        /// and UsesTemplate.
        /// </summary>
        private void VariantAspectsPropertyOnModelChanged(object sender, Library.ModelChange.ModelChangedEventArgs e)
        {
            // This read can lazily resolve the current entry. It also keeps IndexOf from being
            // asked for null.
            if (CurrentVariantAspect != null)
            {
                PropertyPathBuilder pbCurrent = new PropertyPathBuilder().Add("Value").Add(VariantAspects.IndexOf(CurrentVariantAspect));
                if (e.PropertyPath.StartsWith(pbCurrent.ToString()))
                {
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, 
                        "IsOverridden", AspectPropertyNames.IsOverriden);
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e,
                        "IsOverridden", AspectPropertyNames.UsesTemplate);
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e,
                        "Actual", AspectPropertyNames.ActualData);
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e,
                        "Template", AspectPropertyNames.TemplateData);
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e,
                        "Custom", AspectPropertyNames.CustomData);
                }
            }
        }

        /// <summary>
        /// The match is exact, so a change nested deeper inside the Actual object, under a longer
        /// path, does not raise ActualData.
        /// </summary>
        private void RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(Library.ModelChange.ModelChangedEventArgs e, 
            string variantAspectPropertyName, string aspectPropertyName)
        {
            string propertyPath =
                new PropertyPathBuilder().Add("Value").Add(VariantAspects.IndexOf(CurrentVariantAspect)).Add(variantAspectPropertyName).ToString();

            if (e.PropertyPath == propertyPath)
            {
                OnPropertyChanged(aspectPropertyName);
            }
        }

        /// <summary>
        /// When nobody listens, the bare assignment is returned unchanged. Otherwise the old entry
        /// is read through the getter, the assignment runs, and the new backing field is compared
        /// property by property. Each difference raises its name, and a null old entry raises all
        /// five. A null new entry raises nothing.
        /// </summary>
        protected virtual Action EncapsulateInRaisePropertyChanged(Action currentVariantAspectAssignment)
        {
            if (IsPropertyChangedSubscribed)
            {
                return () =>
                {
                    var oldCurrentVariantAspect = CurrentVariantAspect;
                    currentVariantAspectAssignment();
                    if (_currentVariantAspect != null)
                    {
                        if (oldCurrentVariantAspect == null
                            || oldCurrentVariantAspect.IsOverridden != _currentVariantAspect.IsOverridden)
                        {
                            OnPropertyChanged(AspectPropertyNames.IsOverriden);
                            OnPropertyChanged(AspectPropertyNames.UsesTemplate);
                        }

                        if (oldCurrentVariantAspect == null
                            || oldCurrentVariantAspect.Template != _currentVariantAspect.Template)
                        {
                            OnPropertyChanged(AspectPropertyNames.TemplateData);
                        }

                        if (oldCurrentVariantAspect == null
                            || oldCurrentVariantAspect.Custom != _currentVariantAspect.Custom)
                        {
                            OnPropertyChanged(AspectPropertyNames.CustomData);
                        }

                        if (oldCurrentVariantAspect == null
                            || oldCurrentVariantAspect.Actual != _currentVariantAspect.Actual)
                        {
                            OnPropertyChanged(AspectPropertyNames.ActualData);
                        }
                    }
                };
            }
            return currentVariantAspectAssignment;
        }

        /// <summary>
        /// Every variant's entry is checked, not just the current one, so a template chosen only in
        /// an inactive variant still counts as used.
        /// </summary>
        public virtual bool IsUsed(TemplateItem<TData> template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }
            return VariantAspects.Any((aspect) => aspect.Template == template);
        }

        /// <summary>
        /// The check is delegated to each entry's own IsUsed, and it is true if any variant uses
        /// the resource.
        /// </summary>
        public virtual bool IsUsed<TResource>(LibraryItem<TResource> resource)
            where TResource : Gardavik.NuoGui.DomainModel.Components.PluginFramework.DataAspectContainerBase
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }
            return VariantAspects.Any(aspect => aspect.IsUsed<TResource>(resource));
        }

        /// <summary>
        /// Falls back to the base text when no current entry resolves, instead of throwing like the
        /// forwarding properties.
        /// </summary>
        public override string ToString()
        {
            return CurrentVariantAspect != null ? CurrentVariantAspect.ToString() : base.ToString();
        }
    }
}
