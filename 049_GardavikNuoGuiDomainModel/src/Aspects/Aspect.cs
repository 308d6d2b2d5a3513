using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.Properties;
using Gardavik.NuoGui.DomainModel.Interfaces;

namespace Gardavik.NuoGui.DomainModel.Aspects
{
	/// <summary>
	/// Represents an aspect, something like a physical parameter or database recipe, that can be applied to one
	/// or more boundary conditions. An aspect holds for each project variant at most one variant aspect, that
	/// consists of a template data object which can be used as a basis for custom instances, and a data object that
	/// can either be equal to the template, or a custom instance which may contain overridden data from the template.
	/// In case no project is opened, the aspect uses a default dummy variant auto instantiated.
	/// <para></para>
	/// The variant aspect contains a reference to the project variant and various methods for manipulating the state
	/// of the variant aspect. The consumer of the aspect also specify a class argument to further refine the type of
	/// <see cref="DomainObject">DomainObject</see> that was must be implemented by the library item, such as the
	/// Armim type for a boundary condition.
	/// </summary>
	/// <typeparam name="TData">Any type of <see cref="DomainObject">DomainObject</see>.</typeparam>
	/// <typeparam name="TTemplateItem">Any type of <see cref="TemplateItem{TData}">TemplateItem</see>.</typeparam>
	[Serializable]
	[DebuggerDisplay("Aspect<{typeof(TData).Name}>; Id={ID}; Data={ActualData}")]
	public class Aspect<TData, TTemplateItem> : DomainObject, IAspect, IUndoRedoRegistrable<VariantAspect<TData, TTemplateItem>>, IVariantsEventHandler where TData : DomainObject, ILibraryItemUser where TTemplateItem : TemplateItem<TData>
	{
		private readonly DomainProperty<IAssociationCollection<VariantAspect<TData, TTemplateItem>>> _variantAspectsProperty;
		private readonly UndoRedoRegistrar<VariantAspect<TData, TTemplateItem>> _undoRedoRegistrar;
		private VariantAspect<TData, TTemplateItem> _currentVariantAspect;
		private VariantAspect<TData, TTemplateItem> _specifiedVariantAspect;

		/// <summary>
		/// Constructor.
		/// </summary>
		public Aspect()
		{
			// Every variant gets its own freshly created data instance, so the variants never
			// share custom data.
			var variantAspects = BuildVariantAspectsForProjectVariants(variant => new VariantAspect<TData, TTemplateItem>(variant, Activator.CreateInstance<TData>()));

			//Backing field is used in constructor to prevent raising notify change events before returning from constructor,
			//since notify change is only set by Binding received on the creation tick in BoundaryConditionControl.
			_variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAspect<TData, TTemplateItem>>>("VariantAspects", true,
				new AssociationCollection<VariantAspect<TData, TTemplateItem>>(variantAspects));
			// The registrar takes this instance, which supplies state through RetrieveState and
			// ApplyState.
			_undoRedoRegistrar = new UndoRedoRegistrar<VariantAspect<TData, TTemplateItem>>(this);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public Aspect(TData customData)
		{
			// Each variant receives its own domain copy of the given data, so editing one variant
			// leaves the caller's object and the other variants untouched.
			var variantAspects = BuildVariantAspectsForProjectVariants(variant => new VariantAspect<TData, TTemplateItem>(variant, (TData) customData.DomainCopy()));

			//Backing field is used in constructor to prevent raising notify change events before returning from constructor,
			//since notify change is only set by Binding received on the creation tick in BoundaryConditionControl.
			_variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAspect<TData, TTemplateItem>>>("VariantAspects", true,
				new AssociationCollection<VariantAspect<TData, TTemplateItem>>(variantAspects));
			_undoRedoRegistrar = new UndoRedoRegistrar<VariantAspect<TData, TTemplateItem>>(this);
		}

		/// <summary>
		/// Constructor. Sets the template for all variants.
		/// </summary>
		public Aspect(TTemplateItem template)
		{
			// All variants share the same template instance rather than a copy.
			var variantAspects = BuildVariantAspectsForProjectVariants(variant => new VariantAspect<TData, TTemplateItem>(variant, template));

			//Backing field is used in constructor to prevent raising notify change events before returning from constructor,
			//since notify change is only set by Binding received on the creation tick in BoundaryConditionControl.
			_variantAspectsProperty = new DomainProperty<IAssociationCollection<VariantAspect<TData, TTemplateItem>>>("VariantAspects", true,
				new AssociationCollection<VariantAspect<TData, TTemplateItem>>(variantAspects));
			_undoRedoRegistrar = new UndoRedoRegistrar<VariantAspect<TData, TTemplateItem>>(this);
		}

		private static List<VariantAspect<TData, TTemplateItem>> BuildVariantAspectsForProjectVariants(
			Func<Variant, VariantAspect<TData, TTemplateItem>> newVariantAspectAction)
		{
			List<VariantAspect<TData, TTemplateItem>> variantAspects;

            // The project manager decides the layout: one aspect per project variant, none when
            // the version has no variants, or one dummy when no manager is registered.
            if (Elements.Common.ServiceLocator.Container.TryResolve(out IProjectManager projectManager))
            {
                if (projectManager.CurrentProjectVersion?.Variants != null)
                {
                    //Project exists with variants, return an aspect for each variant.
                    variantAspects = projectManager.CurrentProjectVersion.Variants.Select(newVariantAspectAction).ToList();
                }
                else
                {
                    //Project exists but has no variants, return no aspects.
                    variantAspects = new List<VariantAspect<TData, TTemplateItem>>();
                }
            }
			else
			{
				//No project is opened, return an aspect for the default 'dummy' variant.
				var variantAspect = newVariantAspectAction(new Variant("dummy"));
				variantAspects = new List<VariantAspect<TData, TTemplateItem>> { variantAspect };
			}

			return variantAspects;
		}

		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public override event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				// The model-changed handler is attached only when the first non-null subscriber
				// arrives, before it is added, so it is attached once however many subscribers
				// follow.
				if (value != null && !IsPropertyChangedSubscribed)
				{
					_variantAspectsProperty.ModelChanged += VariantAspectsPropertyOnModelChanged;
				}

				base.PropertyChanged += value;
			}
			remove
			{
				base.PropertyChanged -= value;

				// This check runs after removal, so the handler is detached only once the last
				// subscriber has gone.
				if (value != null && !IsPropertyChangedSubscribed)
				{
					_variantAspectsProperty.ModelChanged -= VariantAspectsPropertyOnModelChanged;
				}
			}
		}

		/// <summary>
		/// Gets or sets the list of <see cref="VariantAspect{TData,TTemplateItem}">VariantAspects</see>.
		/// </summary>
		public virtual IAssociationCollection<VariantAspect<TData, TTemplateItem>> VariantAspects
		{
			get => _variantAspectsProperty.Value;
			set => _variantAspectsProperty.Value = value;
		}

		/// <summary>
		/// Gets or sets the <see cref="TData">custom data</see> within the currently selected
		/// <see cref="VariantAspect{TData,TTemplateItem}">VariantAspects</see> in the list.
		/// </summary>
		public virtual TData CustomData
		{
			get => CurrentVariantAspectForPropertyPassing.Custom;
			set => CurrentVariantAspectForPropertyPassing.Custom = value;
		}

		/// <summary>
		/// Gets or sets the template item of type <see cref="TemplateItem{TData}">TemplateItem</see>
		/// within the currently selected <see cref="VariantAspect{TData,TTemplateItem}">VariantAspects</see> in the list.
		/// </summary>
		public virtual TTemplateItem TemplateData
		{
			get => CurrentVariantAspectForPropertyPassing.Template;
			set => CurrentVariantAspectForPropertyPassing.Template = value;
		}

		/// <summary>
		/// Gets the actual data, based on the <see cref="IsOverriden">IsOverriden</see> property,
		/// within the currently selected <see cref="VariantAspect{TData,TTemplateItem}">VariantAspects</see> in the list.
		/// <para></para>
		/// In case <see cref="IsOverriden">IsOverriden</see> is false,
		/// the actual data will return the <see cref="TemplateItem{TData}.Data">libraryItem.Data</see> object, instead of the custom data object itself.
		/// </summary>
		public virtual TData ActualData => CurrentVariantAspectForPropertyPassing.Actual;

		/// <summary>
		/// Gets or sets whether the custom data is overridden (modified) according to the template.
		/// </summary>
		public virtual bool IsOverriden
		{
			get => CurrentVariantAspectForPropertyPassing.IsOverridden;
			set => CurrentVariantAspectForPropertyPassing.IsOverridden = value;
		}

		/// <summary>
		/// Gets or sets whether the custom data uses the template (not overriden).
		/// </summary>
		public virtual bool UsesTemplate
		{
			get => !CurrentVariantAspectForPropertyPassing.IsOverridden;
			set => CurrentVariantAspectForPropertyPassing.IsOverridden = !value;
		}

		/// <summary>
		/// Every property that passes through to the current variant aspect throws when none can be
		/// resolved, for example while the project has no current variant.
		/// </summary>
		private VariantAspect<TData, TTemplateItem> CurrentVariantAspectForPropertyPassing
		{
			get
			{
				if (CurrentVariantAspect == null)
				{
					throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Properties.Resources.AspectHasNoVariantAspectFormat, typeof(VariantAspect<TData, TTemplateItem>)));
				}

				return CurrentVariantAspect;
			}
		}

		/// <summary>
		/// Gets the actual data, based on the <see cref="IsOverriden">IsOverriden</see> property,
		/// for the variant aspect that corresponds to the specified <paramref name="variant">variant</paramref>.
		/// </summary>
		public virtual TData GetActualData(Variant variant)
		{
			return GetVariantAspect(variant).Actual;
		}

		/// <summary>
		/// Gets the <see cref="VariantAspect{TData,TTemplateItem}">VariantAspect</see>
		/// that corresponds to the specified <paramref name="variant">variant</paramref>;
		/// </summary>
		protected internal virtual VariantAspect<TData, TTemplateItem> GetVariantAspect(Variant variant)
		{
			if (Elements.Common.ServiceLocator.Container.TryResolve(out IProjectManager projectManager))
			{
				// Without an open project version, the fallback below is used.
				if (projectManager.CurrentProjectVersion?.Variants?.Contains(variant) == true)
				{
					// The aspect of the requested variant is returned, whether or not a current
					// variant is selected.
					_specifiedVariantAspect = VariantAspects.Single(x => x.Variant == variant);
				}
				else // in case the current NuoGui document does not have any variants.
				{
					// A variant outside the project's list falls back to the first variant aspect;
					// First throws when the collection is empty.
					return VariantAspects.First();
				}
			}
			else
			{
				_specifiedVariantAspect = VariantAspects.Single();
			}

			return _specifiedVariantAspect;
		}

		/// <summary>
		/// Determines whether undo stack has to remove changes for this property path or not.
		/// </summary>
		public override bool GetRelevancy(string propertyPath)
		{
			if (propertyPath == null) throw new ArgumentNullException(nameof(propertyPath));

			if (propertyPath.StartsWith("ActualData.", StringComparison.InvariantCulture))
			{
				// Paths under "ActualData." are stripped of that prefix and handed to the actual
				// data. With no actual data they count as relevant.
				return ActualData == null || ActualData.GetRelevancy(propertyPath.Remove(0, "ActualData.".Length));
			}

			return IsRelevant(propertyPath);
		}

		/// <summary>
		/// Determines whether undo stack has to remove changes for this property path or not.
		/// </summary>
		public override bool GetRelevancy(string propertyPath, CalculationModuleType modules, ExposedDataType exposedTypes)
		{
			if (propertyPath == null) throw new ArgumentNullException(nameof(propertyPath));

			if (propertyPath.StartsWith("ActualData.", StringComparison.InvariantCulture))
			{
				return ActualData == null || ActualData.GetRelevancy(propertyPath.Remove(0, "ActualData.".Length), modules, exposedTypes);
			}

			// Every other path is relevant for module- and type-filtered queries.
			return true;
		}

		/// <summary>
		/// Returns an object representing the current internal state to be used my an undo operation.
		/// </summary>
		public virtual VariantAspect<TData, TTemplateItem> RetrieveState()
		{
			// The state is the current variant aspect reference itself, so undo restores which
			// variant aspect was selected, not a snapshot of its values.
			return CurrentVariantAspect;
		}

		/// <summary>
		/// Restores the state of this instance with to the specified <paramref name="dataState">dataState</paramref>.
		/// </summary>
		public virtual void ApplyState(VariantAspect<TData, TTemplateItem> dataState)
		{
			// This goes through the protected setter, so change notifications fire and the
			// registrar decides whether another undo step is recorded.
			CurrentVariantAspect = dataState;
		}

		/// <summary>
		/// Gets the <see cref="VariantAspect{TData,TTemplateItem}">VariantAspect</see>
		/// that corresponds to the current selected <see cref="Project{TProjectVersion}.CurrentVariant">
		/// Project.CurrentVariant</see>;
		/// </summary>
		protected internal virtual VariantAspect<TData, TTemplateItem> CurrentVariantAspect
		{
			get
			{
				// The current variant aspect is resolved lazily and then cached. It is looked up
				// again only while the field is null, so a project without a current variant
				// yields null on every call.
				if (_currentVariantAspect == null)
				{
                    // ServiceLocator is used in case no Project currently viewed/edited in NuoGui.
                    if (Elements.Common.ServiceLocator.Container.TryResolve(out IProjectManager projectManager))
                    {
                        if (projectManager.CurrentProjectVersion?.CurrentVariant != null)
                        {
                            // Single throws unless exactly one variant aspect belongs to the
                            // current variant.
                            _currentVariantAspect = VariantAspects.Single(x => x.Variant == projectManager.CurrentProjectVersion.CurrentVariant);
                        }
                    }
                    else
                    {
                        // With no project manager there is exactly one dummy variant aspect;
                        // Single throws otherwise.
                        _currentVariantAspect = VariantAspects.Single();
                    }
                }

				return _currentVariantAspect;
			}
			protected set
			{
				// Equal values are skipped, so reselecting the same variant records no undo step
				// and raises no notifications.
				if (CurrentVariantAspect != value)
				{
					// The field is written directly rather than through the setter, so the wrapped
					// action does not re-enter this setter.
					Action currentVariantAspectAssignment = () => _currentVariantAspect = value;

					currentVariantAspectAssignment = EncapsulateInRaisePropertyChanged(currentVariantAspectAssignment);

					// The undo/redo wrapper goes outermost, so it wraps the assignment together
					// with its change notifications; the notifications wrap the bare field write.
					currentVariantAspectAssignment = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(currentVariantAspectAssignment, "Wijzig/Edit CurrentVariantAspect");

					currentVariantAspectAssignment();
				}
			}
		}

		private void VariantAspectsPropertyOnModelChanged(object sender, Library.ModelChange.ModelChangedEventArgs e)
		{
			if (CurrentVariantAspect != null)
			{
				// Only changes under "Value" at the current variant aspect's index are forwarded;
				// changes to other variants' aspects raise nothing on this aspect.
				var overriddenPropertyPath = new PropertyPathBuilder().Add("Value").Add(VariantAspects.IndexOf(CurrentVariantAspect));

				// This prefix check only narrows the search; each helper call below then matches
				// one exact property path.
				if (e.PropertyPath.StartsWith(overriddenPropertyPath.ToString(), StringComparison.InvariantCulture))
				{
					RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAspect<TData, TTemplateItem>.IsOverridden), nameof(IsOverriden));
					// A change to IsOverridden is reported twice, because UsesTemplate is its
					// inverse.
					RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAspect<TData, TTemplateItem>.IsOverridden), nameof(UsesTemplate));
					RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAspect<TData, TTemplateItem>.Actual), nameof(ActualData));
					RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAspect<TData, TTemplateItem>.Template), nameof(TemplateData));
					RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(e, nameof(VariantAspect<TData, TTemplateItem>.Custom), nameof(CustomData));
				}
			}
		}

		/// <summary>
		/// This builds a path such as "Value", index, property name. Because of the index, the path
		/// shifts whenever items are added to or removed before the current variant aspect.
		/// </summary>
		private void RaisePropertyChangedIfModelChangedIsRaisedForCurrentVariantAspectProperty(Library.ModelChange.ModelChangedEventArgs e, string variantAspectPropertyName, string aspectPropertyName)
		{
			//PropertyPath where IntervalAspect.VariantAspects is raised when VariantAspect of type IntervalInputBoundaryCondition or
			// VariantAspect of type IntervalOutputBoundaryCondition changed its property Actual (or Custom / Template):
			string propertyPath = new PropertyPathBuilder()
				.Add("Value")//The property in AssociationCollection.
				.Add(VariantAspects.IndexOf(CurrentVariantAspect))//Index to the current variant aspect.
				.Add(variantAspectPropertyName)//VariantAspect.Actual, VariantAspect.Custom, VariantAspect.Template or VariantAspect.IsOverridden.
				.ToString();

			//We are interested if the current variant aspect raised this property path.
			if (e.PropertyPath == propertyPath)
			{
				OnPropertyChanged(aspectPropertyName);
			}
		}

		/// <summary>
		/// Raise change notifications on current properties if CurrentVariantAspect changes with this action.
		/// </summary>
		/// <param name="currentVariantAspectAssignment">Action to assign CurrentVariantAspect.</param>
		/// <returns>Action that includes change notification code.</returns>
		protected virtual Action EncapsulateInRaisePropertyChanged(Action currentVariantAspectAssignment)
		{
			// Without a PropertyChanged subscriber the assignment is returned unwrapped, which
			// avoids comparing states for nobody.
			if (IsPropertyChangedSubscribed)
			{
				return () =>
				{
					// The old value is read through the property, so it may be resolved lazily
					// here; comparing it with the field after assignment decides which properties
					// actually changed.
					VariantAspect<TData, TTemplateItem> oldTemplate = CurrentVariantAspect;
					currentVariantAspectAssignment();
					// When the assignment leaves no current variant aspect, no notifications are
					// raised.
					if (_currentVariantAspect != null)
					{
						// A null old value means nothing was reported before, so every dependent
						// property is raised.
						if (oldTemplate == null || oldTemplate.IsOverridden != _currentVariantAspect.IsOverridden)
						{
							OnPropertyChanged(nameof(IsOverriden));
							OnPropertyChanged(nameof(UsesTemplate));
						}
						if (oldTemplate == null || (oldTemplate.Template != _currentVariantAspect.Template))
						{
							OnPropertyChanged(nameof(TemplateData));
						}
						if (oldTemplate == null || (oldTemplate.Custom != _currentVariantAspect.Custom))
						{
							OnPropertyChanged(nameof(CustomData));
						}
						if (oldTemplate == null || (oldTemplate.Actual != _currentVariantAspect.Actual))
						{
							OnPropertyChanged(nameof(ActualData));
						}
					}
				};
			}

			return currentVariantAspectAssignment;
		}

		/// <summary>
		/// Returns true when any of it's <see cref="TemplateItem{TData}">TemplateItems</see> uses the specified
		/// <paramref name="templateItem">templateItem</paramref> itself or any sub library item.
		/// </summary>
		/// <param name="templateItem"></param>
		public virtual bool IsUsed(TemplateItem<TData> templateItem)
		{
			if (templateItem == null) throw new ArgumentNullException(nameof(templateItem));

			// Templates are compared by reference, not by value.
			return VariantAspects.Any(aspect => aspect.Template == templateItem);
		}

		/// <summary>
		/// Returns true when the current active <see cref="TemplateItem{TData}">TemplateItem of the current VariantAspect</see>
		/// is the specified <paramref name="templateItem">templateItem</paramref>.
		/// </summary>
		/// <param name="templateItem"></param>
		public virtual bool IsUsedByCurrentVariant(TemplateItem<TData> templateItem)
		{
			if (templateItem == null) throw new ArgumentNullException(nameof(templateItem));

			// This throws a NullReferenceException when no current variant aspect can be resolved.
			return CurrentVariantAspect.Template == templateItem;
		}

		/// <summary>
		/// Returns true when any of it's <see cref="TemplateItem{TData}">TemplateItems</see> is, uses,
		/// or has a descendant that is or uses the specified <paramref name="libraryItem">libraryItem</paramref>.
		/// </summary>
		/// <typeparam name="TLibrary">The type of library.</typeparam>
		/// <param name="libraryItem">libraryItem</param>
		public virtual bool IsUsed<TLibrary>(LibraryItem<TLibrary> libraryItem)
			where TLibrary : DataContainerBase
		{
			// Only LibraryItem instances or subtypes are accepted; any other object raises
			// ArgumentException.
			if (!Components.NamedDomainObject.IsLibraryItemOrSubtype(libraryItem))
			{
				throw new ArgumentException(
				string.Format("value must be of type {0} with " +
							  "generic argument of type derived from {1}.",
							  typeof(LibraryItem<>), typeof(DataContainerBase)), nameof(libraryItem));
			}

			return VariantAspects.Any(aspect => aspect.IsUsed<TLibrary>(libraryItem));
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		public override string ToString()
		{
			return CurrentVariantAspect?.ToString() ?? base.ToString();
		}

		/// <summary>
		/// Handles the copy of a Variant (used in Copy to New Version):
		/// Copies the VariantAspect from the original variant to the copied variant. 
		/// </summary>
		/// <param name="originalVariant">The original variant.</param>
		/// <param name="copiedVariant">The copied variant to be used to add VariantAspect with.</param>
		public virtual void HandleVariantCopy(Variant originalVariant, Variant copiedVariant)
		{
			// During undo or redo the collection is restored by undo itself, so copying here would
			// add a duplicate.
			if (!_undoRedoRegistrar.HandlingUndoOrRedo)
			{
				// The copy is deep enough to be independent of the original; it is then repointed
				// at the new variant and added. Single throws if the original has no aspect or
				// more than one.
				var variantAspect = (VariantAspect<TData, TTemplateItem>) VariantAspects.Single(x => x.Variant == originalVariant).DomainCopy();
				variantAspect.Variant = copiedVariant;
				VariantAspects.Add(variantAspect);
			}
		}

		/// <summary>
		/// Handles the removal of a Variant: Removes the VariantAspect that belongs to the specified
		/// <see cref="Variant" />
		/// from the <see cref="VariantAspects" /> collection.
		/// </summary>
		/// <param name="variant">The variant.</param>
		public virtual void HandleVariantRemoved(Variant variant)
		{
			// Removal is skipped during undo or redo for the same reason as the copy.
			if (!_undoRedoRegistrar.HandlingUndoOrRedo)
			{
				// If the removed aspect was the cached current one, _currentVariantAspect keeps
				// pointing at it until the current variant changes.
				var variantAspect = VariantAspects.Single(x => x.Variant == variant);
				VariantAspects.Remove(variantAspect);
			}
		}

		/// <summary>
		/// Handles the current Variant Changed: Changes the currentVariant to the specified
		/// <see cref="Variant">Variant</see>.
		/// This is based on the
		/// <see cref="Variant">Variant</see>.Guid.
		/// </summary>
		/// <param name="newVariant">The new variant.</param>
		/// <param name="isUndoRedoChange"></param>
		public virtual void HandleCurrentVariantChanged(Variant newVariant, bool isUndoRedoChange)
		{
			// Any undo state is finalised around the switch, and isUndoRedoChange is passed to the
			// registrar. Single throws if the new variant has no matching aspect.
			using (_undoRedoRegistrar.FinalizeUndoRedoState(isUndoRedoChange))
				this.CurrentVariantAspect = VariantAspects.Single(x => x.Variant == newVariant);
		}
	}

	/// <summary>
	/// Represents a state of the Aspect object.
	/// </summary>
	[Serializable]
	public class VariantAspectState<TData, TTemplateItem> where TData : DomainObject where TTemplateItem : TemplateItem<TData>
	{
		internal VariantAspectState(TData customData, TTemplateItem templatedData, bool isOverridden)
		{
			CustomData = customData;
			TemplateData = templatedData;
			IsOverridden = isOverridden;
		}

		internal TData CustomData
		{
			get;
		}

		internal TTemplateItem TemplateData
		{
			get;
		}

		internal bool IsOverridden
		{
			get;
		}
	}
}
