/*
 * AppliedAspectBase keeps one VariantAppliedAspect per project variant and shows the entry for the
 * current variant through its DefinitionId, Custom, Template, Actual and IsOverridden properties.
 * The list is built at construction from the resolved IProjectManager's current project version;
 * if no project manager resolves, it holds a single entry with a null variant. The current entry
 * is cached lazily and switched through an undo/redo-wrapped setter when the current variant
 * changes, while variant copy and remove events add or drop entries outside undo/redo replay.
 * Model changes inside the list are turned into PropertyChanged on the matching properties, but
 * only while PropertyChanged has subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.Properties;

namespace Gardavik.NuoGui.DomainModel.Components.PluginFramework
{
    /// <summary>
    /// The DebuggerDisplay reads Actual, which throws InvalidOperationException when no current
    /// entry can be found.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Id={ID}; Data={Actual}")]
    public abstract class AppliedAspectBase : Library.DomainObject.DomainObject, IUndoRedoRegistrable<VariantAppliedAspect>, IAppliedData, IVariantsEventHandler
    {
        #region Private Fields
        /// <summary>
        /// Prefix of property paths that address the current data: GetRelevancy strips it, so
        /// "Actual.Foo" is passed on to Actual as "Foo".
        /// </summary>
        private const string _IgnorePropertyPath = "Actual.";
        /// <summary>
        /// Holds the per-variant list under the name "VariantAspects"; its ModelChanged event is
        /// hooked only while PropertyChanged has subscribers.
        /// </summary>
        private readonly DomainProperty<IAssociationCollection<VariantAppliedAspect>> _variantAspectsProperty;
        /// <summary>
        /// Cache for the current entry, filled lazily by the CurrentVariantAspect getter and
        /// replaced by its setter.
        /// </summary>
        private VariantAppliedAspect _currentVariantAspect;
        /// <summary>
        /// Records CurrentVariantAspect changes for undo/redo; its HandlingUndoOrRedo flag keeps
        /// the variant copy and remove handlers from editing the list during replay.
        /// </summary>
        private readonly UndoRedoRegistrar<VariantAppliedAspect> _undoRedoRegistrar;
        #endregion

        #region Constructor
        /// <summary>
        /// Each variant gets an entry built from the variant alone.
        /// </summary>
        protected AppliedAspectBase()
        {
            var variantAspects = BuildVariantAspectsForProjectVariants(v => new VariantAppliedAspect(v));
            _variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAppliedAspect>>("VariantAspects", true,
                new AssociationCollection<VariantAppliedAspect>(variantAspects));
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAppliedAspect>(this);
        }

        /// <summary>
        /// Each variant gets an entry built from the given custom data; see
        /// CreateCustomizedVariantAspect for which entries share the instance.
        /// </summary>
        protected AppliedAspectBase(ModuleAspect custom)
        {
            var variantAspects = BuildVariantAspectsForProjectVariants(v => CreateCustomizedVariantAspect(v, custom));
            _variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAppliedAspect>>("VariantAspects", true,
                new AssociationCollection<VariantAppliedAspect>(variantAspects));
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAppliedAspect>(this);
        }

        /// <summary>
        /// Every variant's entry refers to the same template instance.
        /// </summary>
        protected AppliedAspectBase(AspectTemplate template)
        {
            var variantAspects = BuildVariantAspectsForProjectVariants(v => new VariantAppliedAspect(v, template));
            _variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAppliedAspect>>("VariantAspects", true,
                new AssociationCollection<VariantAppliedAspect>(variantAspects));
            _undoRedoRegistrar = new UndoRedoRegistrar<VariantAppliedAspect>(this);
        }

        /// <summary>
        /// With a project manager, one entry per variant of the current project version in that
        /// order (three variants give three entries), or an empty list if there is no current
        /// version or no variant list; without one, a single entry created with a null variant.
        /// </summary>
        private static List<VariantAppliedAspect> BuildVariantAspectsForProjectVariants(Func<Variant, VariantAppliedAspect> newVariantAspectAction)
        {
            if (ServiceLocator.Container.TryResolve(out IProjectManager projectManager))
            {
                var variants = projectManager.CurrentProjectVersion?.Variants;
                return variants != null
                    ? variants.Select(newVariantAspectAction).ToList()
                    : new List<VariantAppliedAspect>();
            }

            return new List<VariantAppliedAspect> { newVariantAspectAction(null) };
        }

        /// <summary>
        /// Variants other than the current one get their own DomainCopy of the custom data, so
        /// editing one variant's data leaves the others unchanged; the current variant, or the only
        /// entry when no project manager resolves, keeps the passed instance.
        /// </summary>
        private static VariantAppliedAspect CreateCustomizedVariantAspect(Variant variant, ModuleAspect custom)
        {
            if (ServiceLocator.Container.TryResolve(out IProjectManager projectManager) &&
                variant != projectManager.CurrentProjectVersion.CurrentVariant)
            {
                return new VariantAppliedAspect(variant, (ModuleAspect) custom.DomainCopy());
            }

            return new VariantAppliedAspect(variant, custom);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// The add accessor checks IsPropertyChangedSubscribed before adding the subscriber, and
        /// the remove accessor checks it after removing one, so ModelChanged is hooked and unhooked
        /// only when that check reports false.
        /// </summary>
        public override event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (value != null && !IsPropertyChangedSubscribed)
                {
                    _variantAspectsProperty.ModelChanged += VariantAspectsPropertyOnModelChanged;
                }

                base.PropertyChanged += value;
            }
            remove
            {
                base.PropertyChanged -= value;

                if (value != null && !IsPropertyChangedSubscribed)
                {
                    _variantAspectsProperty.ModelChanged -= VariantAspectsPropertyOnModelChanged;
                }
            }
        }

        /// <summary>
        /// The setter replaces the whole list but does not clear the cached current entry.
        /// </summary>
        public virtual IAssociationCollection<VariantAppliedAspect> VariantAspects
        {
            get { return _variantAspectsProperty.Value; }
            set { _variantAspectsProperty.Value = value; }
        }
        #endregion

        #region Getter and Setter for Var aspect properties

        /// <summary>
        /// Reads from the current entry but writes to every entry, so all variants end up with the
        /// same definition id.
        /// </summary>
        [Persistence(false)]
        public virtual Guid DefinitionId
        {
            get => CurrentVariantAspectForPropertyPassing.DefinitionId;
            set
            {
                foreach (var variantAspect in VariantAspects)
                {
                    variantAspect.DefinitionId = value;
                }
            }
        }

        /// <summary>
        /// Reads and writes only the current variant's entry.
        /// </summary>
        [Persistence(false)]
        public virtual ModuleAspect Custom
        {
            get => CurrentVariantAspectForPropertyPassing.Custom;
            set => CurrentVariantAspectForPropertyPassing.Custom = value;
        }

        [Persistence(false)]
        public virtual AspectTemplate Template
        {
            get => CurrentVariantAspectForPropertyPassing.Template;
            set
            {
                CurrentVariantAspectForPropertyPassing.Template = value;
            }
        }

        /// <summary>
        /// Read-only: the value comes from the current variant's entry.
        /// </summary>
        [Persistence(false)]
        public virtual ModuleAspect Actual => CurrentVariantAspectForPropertyPassing.Actual;

        [Persistence(false)]
        public virtual bool IsOverridden
        {
            get => CurrentVariantAspectForPropertyPassing.IsOverridden;
            set => CurrentVariantAspectForPropertyPassing.IsOverridden = value;
        }
        #endregion

        #region Protected Properties
        /// <summary>
        /// Every pass-through property goes through this check; it throws InvalidOperationException
        /// with a resource message when no current entry can be found, for example when a project
        /// manager resolves but has no current variant.
        /// </summary>
        private VariantAppliedAspect CurrentVariantAspectForPropertyPassing
        {
            get
            {
                if (CurrentVariantAspect == null)
                {
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.InvariantCulture, Properties.Resources.AspectHasNoVariantAspectFormat,
                            typeof(VariantAppliedAspect))
                    );
                }

                return CurrentVariantAspect;
            }
        }

        /// <summary>
        /// On an empty cache with a project manager and a current variant, it picks the one entry
        /// whose Variant matches, and Single throws on zero or several matches; without a project
        /// manager, the list must hold exactly one entry. If there is no current variant, the
        /// result stays null and is looked up again on the next read.
        /// </summary>
        protected internal virtual VariantAppliedAspect CurrentVariantAspect
        {
            get
            {
                if (_currentVariantAspect == null)
                {
                    if (ServiceLocator.Container.TryResolve(out IProjectManager projectManager))
                    {
                        if (projectManager.CurrentProjectVersion?.CurrentVariant != null)
                        {
                            _currentVariantAspect = VariantAspects.Single(x => x.Variant == projectManager.CurrentProjectVersion.CurrentVariant);
                        }
                    }
                    else
                    {
                        _currentVariantAspect = VariantAspects.Single();
                    }
                }

                return _currentVariantAspect;
            }
            // Does nothing for the same value; otherwise it wraps the assignment first in change
            // notification and then in undo/redo pre/post recording, so the undo/redo wrapper is
            // outermost, and runs it once.
            protected set
            {
                if (CurrentVariantAspect == value)
                {
                    return;
                }

                Action encapsulatedAction = () => { _currentVariantAspect = value; };
                encapsulatedAction = EncapsulateInRaisePropertyChanged(encapsulatedAction);
                encapsulatedAction = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(encapsulatedAction, "Wijzig/Edit CurrentVariantAspect");
                encapsulatedAction();
            }
        }

        /// <summary>
        /// When nobody listens, the bare assignment is returned; otherwise it compares the old and
        /// new entries and raises PropertyChanged for each differing property, for all five if the
        /// old entry was null, and for none if the new one is null.
        /// </summary>
        protected virtual Action EncapsulateInRaisePropertyChanged(Action currentVariantAspectAssignment)
        {
            if (IsPropertyChangedSubscribed)
            {
                return () =>
                {
                    // Reading through the getter may fill the cache lazily before the assignment
                    // replaces it.
                    var oldValue = CurrentVariantAspect;
                    currentVariantAspectAssignment();

                    if (_currentVariantAspect != null)
                    {
                        // DefinitionId and IsOverridden are compared with Equals, while Template,
                        // Custom and Actual are compared by reference.
                        if (oldValue == null || !Equals(oldValue.DefinitionId, _currentVariantAspect.DefinitionId))
                        {
                            OnPropertyChanged(nameof(DefinitionId));
                        }

                        if (oldValue == null || !Equals(oldValue.IsOverridden, _currentVariantAspect.IsOverridden))
                        {
                            OnPropertyChanged(nameof(IsOverridden));
                        }

                        if (oldValue == null || oldValue.Template != _currentVariantAspect.Template)
                        {
                            OnPropertyChanged(nameof(Template));
                        }

                        if (oldValue == null || oldValue.Custom != _currentVariantAspect.Custom)
                        {
                            OnPropertyChanged(nameof(Custom));
                        }

                        if (oldValue == null || oldValue.Actual != _currentVariantAspect.Actual)
                        {
                            OnPropertyChanged(nameof(Actual));
                        }
                    }
                };
            }

            return currentVariantAspectAssignment;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Only changes whose path starts with the prefix built from "Value" and the current
        /// entry's index in the list are forwarded; changes to entries of other variants raise
        /// nothing.
        /// </summary>
        private void VariantAspectsPropertyOnModelChanged(object sender, ModelChangedEventArgs e)
        {
            if (CurrentVariantAspect != null)
            {
                var propertyPathBuilder =
                    new PropertyPathBuilder()
                        .Add(nameof(_variantAspectsProperty.Value))
                        .Add(VariantAspects.IndexOf(CurrentVariantAspect));
                if (e.PropertyPath.StartsWith(propertyPathBuilder.ToString(), StringComparison.InvariantCulture))
                {
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAppliedAspect.DefinitionId),
                        nameof(DefinitionId));
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAppliedAspect.IsOverridden),
                        nameof(IsOverridden));
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAppliedAspect.Actual),
                        nameof(Actual));
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAppliedAspect.Template),
                        nameof(Template));
                    RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAppliedAspect.Custom),
                        nameof(Custom));
                }
            }
        }

        /// <summary>
        /// Needs an exact path match on a direct property of the current entry, so deeper changes
        /// below that property are not forwarded.
        /// </summary>
        private void RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(ModelChangedEventArgs e,
            string variantAspectPropertyName, string aspectPropertyName)
        {
            var variantAspectPropertyListItemOfCurrentVariantAspect =
                new PropertyPathBuilder().Add(nameof(_variantAspectsProperty.Value))
                    .Add(VariantAspects.IndexOf(CurrentVariantAspect)).Add(variantAspectPropertyName).ToString();
            if (e.PropertyPath == variantAspectPropertyListItemOfCurrentVariantAspect)
            {
                OnPropertyChanged(aspectPropertyName);
            }
        }

        /// <summary>
        /// True if any variant's entry refers to this exact template instance; a null template
        /// throws ArgumentNullException.
        /// </summary>
        public virtual bool IsUsed(AspectTemplate aspectTemplate)
        {
            if (aspectTemplate == null) throw new ArgumentNullException(nameof(aspectTemplate));

            return VariantAspects.Any(aspect => aspect.Template == aspectTemplate);
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// Falls back to the base text when there is no current entry.
        /// </summary>
        public override string ToString()
        {
            return CurrentVariantAspect?.ToString() ?? base.ToString();
        }

        /// <summary>
        /// For paths starting with "Actual.", the result is true when Actual is null; otherwise the
        /// rest of the path is passed to Actual, so "Actual.X" is decided by
        /// Actual.GetRelevancy("X"). Every other path goes to IsRelevant.
        /// </summary>
        public override bool GetRelevancy(string propertyPath)
        {
            if (propertyPath == null) throw new ArgumentNullException(nameof(propertyPath));

            if (propertyPath.StartsWith(_IgnorePropertyPath, StringComparison.InvariantCulture))
            {
                return Actual == null || Actual.GetRelevancy(propertyPath.Remove(0, _IgnorePropertyPath.Length));
            }

            return IsRelevant(propertyPath);
        }

        /// <summary>
        /// Unlike the one-argument overload, a path without the "Actual." prefix counts as relevant
        /// here without calling IsRelevant.
        /// </summary>
        public override bool GetRelevancy(string propertyPath, Library.Attributes.CalculationModuleType modules,
            Library.Attributes.ExposedDataType exposedTypes)
        {
            if (propertyPath == null) throw new ArgumentNullException(nameof(propertyPath));

            return !propertyPath.StartsWith(_IgnorePropertyPath, StringComparison.InvariantCulture) ||
                   Actual == null ||
                   Actual.GetRelevancy(propertyPath.Remove(0, _IgnorePropertyPath.Length), modules, exposedTypes);
        }
        #endregion

        #region IUndoRedoRegistrable<VariantAppliedAspect> Members
        /// <summary>
        /// The undo/redo state is just the current entry.
        /// </summary>
        public virtual VariantAppliedAspect RetrieveState() => CurrentVariantAspect;

        /// <summary>
        /// Restores through the CurrentVariantAspect setter, so the same notification and undo/redo
        /// wrapping applies.
        /// </summary>
        public virtual void ApplyState(VariantAppliedAspect dataState)
        {
            // If you need other behavior in AspectBase when the user select other Variant Aspect
            // override this ApplyState in AspectBase
            CurrentVariantAspect = dataState;
        }
        #endregion

        #region IVariantsEventHandler Members
        /// <summary>
        /// Outside undo/redo replay, it deep-copies the original variant's entry, points the copy
        /// at the new variant and appends it; Single throws unless exactly one entry matches the
        /// original.
        /// </summary>
        public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
        {
            if (!_undoRedoRegistrar.HandlingUndoOrRedo)
            {
                var originalVariantAspect = (VariantAppliedAspect) VariantAspects.Single(x => x.Variant == originalVariant).DomainCopy();
                originalVariantAspect.Variant = copiedVariant;
                VariantAspects.Add(originalVariantAspect);
            }
        }

        /// <summary>
        /// Outside replay, it removes the one matching entry; the cached current entry is not
        /// touched here.
        /// </summary>
        public virtual void HandleVariantRemoved(Variant variant)
        {
            if (!_undoRedoRegistrar.HandlingUndoOrRedo)
            {
                VariantAppliedAspect variantAppliedAspect = VariantAspects.Single(x => x.Variant == variant);
                VariantAspects.Remove(variantAppliedAspect);
            }
        }

        /// <summary>
        /// Switches the current entry inside a FinalizeUndoRedoState scope, passing on whether the
        /// switch comes from undo/redo; Single throws unless exactly one entry matches.
        /// </summary>
        public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
        {
            using (_undoRedoRegistrar.FinalizeUndoRedoState(isUndoRedoChange))
            {
                CurrentVariantAspect = VariantAspects.Single(x => x.Variant == newVariant);
            }
        }
        #endregion

        #region BackwardsCompatibility

        /// <summary>
        /// Null when Actual is null, but still throws when there is no current entry, because
        /// Actual does.
        /// </summary>
        [Persistence(false)]
        public virtual object Data => Actual?.Data;

        /// <summary>
        /// Reads data for any variant, not just the current one; it throws if no single entry
        /// matches, or if that entry's Actual is null.
        /// </summary>
        public virtual object GetData(Variant variant)
        {
            return VariantAspects.Single(x => x.Variant == variant).Actual.Data;
        }

        #endregion
    }

    /// <summary>
    /// A NamedItem of ModuleAspect with no members of its own; AppliedAspectBase uses it as the
    /// template that variant entries point to.
    /// </summary>
    [Serializable]
    public class AspectTemplate : NamedItem<ModuleAspect>
    {
    }
}
