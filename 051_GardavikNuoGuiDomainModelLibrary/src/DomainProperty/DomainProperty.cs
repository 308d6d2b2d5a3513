/*
 * Holds one typed property value of a domain object and adds lazy creation of composed values,
 * change notification, undo/redo registration, copying and validation around it. Reading Value
 * creates a composition value on first use, through InitializeValue. Writing Value builds a chain
 * of closures around the field assignment. From the outside in, the chain unsubscribes from and
 * resubscribes to the composed value's ModelChanged, runs the undo/redo pre and post steps, and
 * raises ModelChanged with the old and new values. PropertyChanged is raised after the whole
 * chain. When an ORM utility is resolved, a value that is still an uninitialized proxy gets its
 * event subscription postponed until Value is read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.NuoGui.DomainModel.Library.Collections;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Library.Validation;
using Resources = Gardavik.NuoGui.DomainModel.Library.Properties.Resources;

namespace Gardavik.NuoGui.DomainModel.Library.DomainProperty
{
  /// <summary>
  /// Generic wrapper for a single property; TValue is the stored type, and the composition flag
  /// decides lazy creation, event forwarding and copy behaviour.
  /// </summary>
  [Serializable]
  [DebuggerDisplay("{GetDebuggerDisplay(),nq}")]
  public class DomainProperty<TValue> : IDomainProperty, INotifyPropertyChanged, INotifyModelChanged, IRuleBasedValidation,
                                        IValidate, IUndoRedoRegistrable<TValue>
  {
    /// <summary>
    /// Receives this instance, whose RetrieveState and ApplyState implement
    /// IUndoRedoRegistrable&lt;TValue&gt; for it.
    /// </summary>
    private readonly UndoRedoRegistrar<TValue> _undoRedoRegistrar;
    /// <summary>
    /// Not serialized, so it is null after deserialization, and DetermineValueIsUninitializedProxy
    /// then reports no proxy.
    /// </summary>
    [NonSerialized] private readonly IOrmUtility _ormUtilityForProxyBasedTypes;

    /// <summary>
    /// Stays false until the setter completes an assignment or InitializeValue finishes; while
    /// false, the getter runs InitializeValue.
    /// </summary>
    private bool _isValueInitialized;
    /// <summary>
    /// Tri-state: null means not yet checked, true means the value was an uninitialized proxy at
    /// the last check and gets rechecked, false stays cached until the setter resets it to null.
    /// </summary>
    private bool? _delayValueMemberActions;
    private TValue _value;
    private readonly bool hasCompositionRelation;

    private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(DomainProperty<TValue>));

    #region constructors

    /// <summary>
    /// Leaves _isValueInitialized false, so the first read of Value runs InitializeValue.
    /// </summary>
    public DomainProperty(string propertyName, bool isCompositeRelation)
    {
      _undoRedoRegistrar = new UndoRedoRegistrar<TValue>(this);
      PropertyName = propertyName;
      hasCompositionRelation = isCompositeRelation;
      DefaultValue = default(TValue);
      _ormUtilityForProxyBasedTypes = TryResolveOrmUtilityForProxyBasedTypes();
    }

    public DomainProperty(string propertyName, bool isCompositeRelation, TValue defaultvalue)
      : this(propertyName, isCompositeRelation)
    {
      _undoRedoRegistrar = new UndoRedoRegistrar<TValue>(this);
      DefaultValue = defaultvalue;
      _value = defaultvalue;
      // For non-compositions this is true. For a composition it is true only when the default is
      // non-null, or TValue is abstract and not IAssociationCollection<>. So
      // IAssociationCollection<Order> with a null default stays uninitialized and is created on
      // first read, while an abstract class type is never auto-created.
      _isValueInitialized = !isCompositeRelation || !Equals(defaultvalue, default(TValue)) ||
                            (typeof(TValue).IsAbstract &&
                             !(typeof(TValue).IsGenericType &&
                               typeof(TValue).GetGenericTypeDefinition() == typeof(IAssociationCollection<>)));
      _ormUtilityForProxyBasedTypes = TryResolveOrmUtilityForProxyBasedTypes();
    }

    /// <summary>
    /// Returns null unless TValue is a DomainObject or an IAssociationCollection&lt;&gt;, or when
    /// the container has no IOrmUtility registered; null disables proxy detection.
    /// </summary>
    private IOrmUtility TryResolveOrmUtilityForProxyBasedTypes()
    {
      if (typeof(DomainObject.DomainObject).IsAssignableFrom(typeof(TValue)) ||
          (typeof(TValue).IsGenericType &&
           typeof(TValue).GetGenericTypeDefinition() == typeof(IAssociationCollection<>)))
      {
        if (ServiceLocator.Container.TryResolve(out IOrmUtility result))
        {
          return result;
        }
      }

      return null;
    }
    #endregion constructors

    /// <summary>
    /// A type qualifies for composition when it can report model changes upward.
    /// </summary>
    public static bool IsCompositRelationSupported(Type type)
    {
      return typeof(INotifyModelChanged).IsAssignableFrom(type);
    }

    /// <summary>
    /// When true, the setter assigns even an equal value, or null into a composition.
    /// </summary>
    public bool ForceSetValue
    {
      get =>
          _forceSetValue                                                                                           ;
      set =>
          _forceSetValue = value                                                                                   ;
    }

    public virtual TValue Value
    {
      get
      {
        // On the first read, creates the composition value; on later reads, subscribes late if the
        // value was a proxy and listeners exist.
        if (!_isValueInitialized)
        {
          InitializeValue();
        }
        else if ((DelayValueMemberActions) && IsModelChangedSubscribed && CanSubscribeToValueModelChanged)
        {
          SubscribeToValueModelChanged();
        }

        // After a read, the value counts as materialized, so later event add and remove calls act
        // directly on it.
        _delayValueMemberActions = false;
        return _value;
      }
      set
      {
        var isSameValue = Equals(_value, value);
        // Null into a composition of a concrete type is refused, because such a value would be
        // recreated lazily anyway; abstract types may be set to null.
        var settingNullToComposition =
          this.hasCompositionRelation &&
          !this.ValueType.IsAbstract &&
          Equals(value, default(TValue));
        if (!(ForceSetValue) && (isSameValue || settingNullToComposition)) // set value only if the values differ because otherwise we can't distinguish and force value anyway
          return;

        // Innermost step; clearing _delayValueMemberActions makes the new value get a fresh proxy
        // check.
        Action valueAssignment = ()=>
                                 {
                                   _value = value;
                                   _isValueInitialized =
                                     true; // if we reach this point, we have done the first explicit value assignment.  after this point there is always a defined value.
                                   _delayValueMemberActions = null;
                                 };

        string description =
            string.Format(
                          CultureInfo.CurrentCulture,
                          Resources.ChangePropertyFormat,
                          PropertyName);

        // Wrapping order matters: the last wrapper runs outermost. Execution is: unsubscribe from
        // the old value, undo/redo pre, capture the old value, assign, raise ModelChanged,
        // undo/redo post, then subscribe to the new value.
        valueAssignment = EncapsulateInRaiseModelChanged(valueAssignment);

        valueAssignment = _undoRedoRegistrar.EncapsulateInUndoRedoPreAndPost(valueAssignment, description);

        valueAssignment = EncapsulateInEventSubscriptionPreAndPost(valueAssignment);
        valueAssignment();

        // Raised after the whole chain, so listeners see the final state.
        OnPropertyChanged(PropertyNames.Value);
      }
    }

    /// <summary>
    /// Reading DelayValueMemberActions here may refresh the cached proxy flag.
    /// </summary>
    private string GetDebuggerDisplay()
    {
      return
          string.Format(
                        CultureInfo.InvariantCulture,
                        "property:{0}({1})",
                        PropertyName,
                        DelayValueMemberActions
                            ? "lazy proxy"
                            : (_value == null
                                   ? "null"
                                   : _value.ToString()));
    }

    /// <summary>
    /// Throws if called twice; the getter only calls it while _isValueInitialized is false.
    /// </summary>
    private void InitializeValue()
    {
      if (_isValueInitialized)
      {
        throw new InvalidOperationException("The value of this instance is already initialized");
      }

      // The assignment below happens inside the scope opened by BeginNonResponsiveModus, which is
      // disposed at the end of the block.
      using (ActiveComponentSetting.Instance.BeginNonResponsiveModus())
      {
        // try to initialize compositions (by default compositions are initialized to empty otherwise they'd be null)
        if (hasCompositionRelation && !OperationInfoBase.IsInDesignMode)
        {
          // An association collection is tried first, then a parameterless constructor; assigning
          // through the setter registers undo and sets _isValueInitialized.
          if (TryCreateAssociationCollection(out TValue compVal) || TryCreateNewValue(out compVal))
          {
            Value = compVal;
            // DO NOT SET _isValueInitialized. the call to Value-setter does it for us, but we want to have it called once on use.
          }
        }

        // If TryCreateNewValue throws, this line is skipped and the next read retries creation.
        _isValueInitialized = true; // avoid eternal loop, whatever happens above
      }
    }

    /// <summary>
    /// Maps the interface to its concrete class, for example IAssociationCollection&lt;Order&gt; to
    /// AssociationCollection&lt;Order&gt;; any other type yields default and false.
    /// </summary>
    private static bool TryCreateAssociationCollection(out TValue associationCollection)
    {
      if (typeof(TValue).IsGenericType && typeof(TValue).GetGenericTypeDefinition() == typeof(IAssociationCollection<>))
      {
        Type contentType = typeof(TValue).GetGenericArguments().First();
        Type concreteType = typeof(AssociationCollection<>).MakeGenericType(contentType);
        associationCollection = (TValue) Activator.CreateInstance(concreteType);
      }
      else
      {
        associationCollection = default(TValue);
      }

      return !Equals(
                     associationCollection,
                     default(TValue));
    }

    /// <summary>
    /// Only public, internal or protected internal parameterless constructors are invoked; private
    /// or protected ones yield false. A class with no parameterless constructor throws
    /// MissingMethodException.
    /// </summary>
    private static bool TryCreateNewValue(out TValue newValue)
    {
      if (typeof(TValue).IsClass && !typeof(TValue).IsAbstract)
      {
        ConstructorInfo takeOrCreateConstructor = typeof(TValue).GetConstructor(
                                                                                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                                                                                null,
                                                                                Type.EmptyTypes,
                                                                                null);

        if (takeOrCreateConstructor == null)
        {
          throw new MissingMethodException(string.Format(CultureInfo.InvariantCulture,
                                                         Resources.MissingMethodException_NoParameterlessCtor,
                                                         typeof(TValue)));
        }

        if (takeOrCreateConstructor.IsPublic || takeOrCreateConstructor.IsAssembly || takeOrCreateConstructor.IsFamilyOrAssembly)
        {
          newValue = (TValue) takeOrCreateConstructor.Invoke(new object[] { });
        }
        else
        {
          newValue = default(TValue);
        }
      }
      else
      {
        newValue = default(TValue);
      }

      return !Equals(
                     newValue,
                     default(TValue));
    }

    public string PropertyName { get; }
    /// <summary>
    /// Stored as object and cast back to TValue in DoDomainCopy.
    /// </summary>
    public object DefaultValue { get; }

    /// <summary>
    /// The setter casts, so a wrong type throws InvalidCastException, and null throws when TValue
    /// is a value type.
    /// </summary>
    object IDomainProperty.Value
    {
      get => Value;
      set => Value = (TValue) value;
    }

    public bool IsCompositionRelation => hasCompositionRelation;

    public Type ValueType => typeof(TValue);

    /// <summary>
    /// Copies the property into a new instance with the same name, composition flag and default.
    /// Only the value handling differs by case.
    /// </summary>
    public virtual IDomainProperty DoDomainCopy(IDomainObjectContainer destination, bool deepCopy)
    {
      var result = new DomainProperty<TValue>(
                                              PropertyName,
                                              hasCompositionRelation,
                                              (TValue) DefaultValue);

      TValue copyValue;
      // when the type of value is a DomainObject

      if (_value is DomainObject.DomainObject domainObject)
      {
        copyValue = default(TValue);
        // Without a destination: compositions are deep-copied; references are queued for a second
        // pass when that list exists, which leaves the copy null; otherwise the reference is
        // shared.
        if (destination == null)
        {
          if (hasCompositionRelation)
          {
            //destination doesnt really matter in composition relations
            copyValue = (TValue) (object) domainObject.DoDomainCopy(null, true);
          }
          else if (DomainObject.DomainObject.DomainCopySecondPassReference != null)
          {
            // we want reference relation, but the opposite object was not yet copied and referenced in this container
            // the property of result points to  "this( or copy )" as oppositeObject. The object "this" on copied to destination without any container.
            // the oppositeObject will be fixed in second pass
            Logger.DebugFormat(
                               "DoDomainCopy : object {0} #{1}# should be replaced in second pass",
                               typeof(TValue).Name, domainObject.ID);

            // Avoids queuing the same object twice.
            if (!DomainObject.DomainObject.DomainCopySecondPassReference.Contains(domainObject))
            {
              DomainObject.DomainObject.DomainCopySecondPassReference.Add(domainObject);
            }
          }
          else
          {
            copyValue = _value;
          }
        }
        else
        {
          if (hasCompositionRelation)
          {
            copyValue = (TValue) (object) domainObject.DoDomainCopy(destination, deepCopy);
          }
          else
          {
            // A reference points at the already-copied counterpart in the destination. Only when
            // none is found and the destination has a container for the type is the object copied
            // there; otherwise the copy stays null.
            copyValue = (TValue) (object) DomainObject.DomainObject.FindObjectByHashCode(domainObject, destination);
            if ((copyValue == null) && destination.GetContainerByType(domainObject.ProxyAwareType) != null)
            {
              copyValue = (TValue) (object) domainObject.DoDomainCopy(destination, deepCopy);
            }
          }
        }
      }
      else if (Equals(_value, default(TValue)))
      {
        copyValue = default(TValue);
      }
      else
      {
        copyValue = CloneNonDomainObjectValueField(deepCopy);
      }

      // Goes through the setter, so null into a concrete composition is ignored and the copy
      // creates its value lazily; the assignment also raises events and registers undo on the
      // copy.
      result.Value =
          copyValue; // when value belongs to composition (hasCompositionRelation==true), we cannot issue it to no container

      return result;
    }

    /// <summary>
    /// For example, a deep copy of an int or string shares the value, an ICloneable is cloned, and
    /// a List&lt;int&gt; throws because it is none of these.
    /// </summary>
    private TValue CloneNonDomainObjectValueField(bool deepCopy)
    {
      TValue copyValue;
      if (deepCopy && _value is ICloneable cloneable)
      {
        copyValue = (TValue) cloneable.Clone();
      }
      else if (!deepCopy || !typeof(TValue).IsClass || (typeof(TValue) == typeof(string)) ||
               typeof(TValue).GetCustomAttributes(typeof(ImmutableObjectAttribute), true)
                             .Cast<ImmutableObjectAttribute>()
                             .Any(attr => attr.Immutable))
      {
        // shallow copy, value type, string or immutable class = share the reference
        copyValue = _value;
      }
      else
      {
        // deny all others
        throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture,
                                                          "The type [{0}] cannot be copies since it is not ICloneable, a value-type(=struct), immutable-Type nor a String-Type. ",
                                                          typeof(TValue)));
      }

      return copyValue;
    }

    #region Undo/Redo

    /// <summary>
    /// Returns the raw field without triggering lazy creation.
    /// </summary>
    public TValue RetrieveState()
    {
      return _value;
    }

    /// <summary>
    /// Restores state through the setter, so undo and redo go through the same notification chain;
    /// the registrar's HandlingUndoOrRedo flag marks those events.
    /// </summary>
    public void ApplyState(TValue dataState)
    {
      this.Value = dataState;
    }
    #endregion

    #region ModelChanged

    private event EventHandler<ModelChangedEventArgs> _modelChanged;
    private readonly object _modelChangedSubscriptionLock = new object();

    /// <summary>
    /// Subscribes to the composed value when the first handler is added, and unsubscribes when the
    /// last is removed. A proxy that is not yet loaded is skipped until Value is read; the lock
    /// keeps the check and the change together.
    /// </summary>
    public event EventHandler<ModelChangedEventArgs> ModelChanged
    {
      add
      {
        if (value != null)
        {
          lock (_modelChangedSubscriptionLock)
          {
            if (!IsModelChangedSubscribed && CanSubscribeToValueModelChanged && !DelayValueMemberActions)
            {
              SubscribeToValueModelChanged();
            }

            _modelChanged += value;
          }
        }
      }
      remove
      {
        if (value != null)
        {
          lock (_modelChangedSubscriptionLock)
          {
            _modelChanged -= value;
            if (!IsModelChangedSubscribed && CanSubscribeToValueModelChanged && !DelayValueMemberActions)
            {
              UnsubscribeFromValueModelChanged();
            }
          }
        }
      }
    }

    /// <summary>
    /// Event forwarding applies only to compositions whose type can raise ModelChanged.
    /// </summary>
    internal bool CanSubscribeToValueModelChanged =>
        hasCompositionRelation && (typeof(INotifyModelChanged).IsAssignableFrom(typeof(TValue)));

    internal bool IsModelChangedSubscribed =>
        (_modelChanged != null) && (_modelChanged.GetInvocationList().Any());

    /// <summary>
    /// The cast is valid because callers check CanSubscribeToValueModelChanged first.
    /// </summary>
    private void SubscribeToValueModelChanged()
    {
      if (_value != null)
      {
        ((INotifyModelChanged) (object) _value).ModelChanged += ValueModelChanged;
      }
    }

    private void UnsubscribeFromValueModelChanged()
    {
      if (_value != null)
      {
        ((INotifyModelChanged) (object) _value).ModelChanged -= ValueModelChanged;
      }
    }

    /// <summary>
    /// Reports a nested change as a change of Value, carrying the inner event args.
    /// </summary>
    private void ValueModelChanged(object sender, ModelChangedEventArgs eventArgs)
    {
      if (hasCompositionRelation)
      {
        var newArgs = new ModelChangedEventArgs(PropertyNames.Value, eventArgs);
        OnModelChanged(newArgs);
      }
    }

    /// <summary>
    /// Moves the forwarding subscription from the old value to the new one, but only while someone
    /// listens and the value is not a pending proxy.
    /// </summary>
    private Action EncapsulateInEventSubscriptionPreAndPost(Action valueAssignment)
    {
      if (CanSubscribeToValueModelChanged)
      {
        return () =>
               {
                 if (IsModelChangedSubscribed && !DelayValueMemberActions)
                 {
                   UnsubscribeFromValueModelChanged();
                 }

                 valueAssignment();

                 if (IsModelChangedSubscribed && !DelayValueMemberActions)
                 {
                   SubscribeToValueModelChanged();
                 }
               };
      }
      else
      {
        return valueAssignment;
      }
    }

    /// <summary>
    /// Captures the old value before assigning, so the event carries both.
    /// </summary>
    private Action EncapsulateInRaiseModelChanged(Action valueAssignment)
    {
      return () =>
             {
               TValue oldValue = _value;
               valueAssignment();
               OnModelChanged(PropertyNames.Value, oldValue, _value);
             };
    }


    protected void OnModelChanged(string propertyName, TValue oldValue, TValue newValue)
    {
      var eventargs = new ModelChangedEventArgs(propertyName, oldValue, newValue);
      eventargs.IsUndoRedoChange = _undoRedoRegistrar.HandlingUndoOrRedo;

      OnModelChanged(eventargs);
    }

    /// <summary>
    /// Suppressed while ActiveComponentSetting reports non-responsive, or when nobody listens.
    /// </summary>
    protected virtual void OnModelChanged(ModelChangedEventArgs eventArgs)
    {
      if (ActiveComponentSetting.Instance.Responsive && IsModelChangedSubscribed)
      {
        _modelChanged?.Invoke(this, eventArgs);
      }
    }

    #endregion ModelChanged

    #region INotifyPropertyChanged - Members

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Like ModelChanged, suppressed while not responsive.
    /// </summary>
    protected virtual void OnPropertyChanged(string propertyName)
    {
      if (!ActiveComponentSetting.Instance.Responsive)
        return;

      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #endregion

    /// <summary>
    /// For example: the value is a proxy, so the flag is true and rechecked on each access; once
    /// the ORM reports it initialized, the flag becomes false and is no longer queried.
    /// </summary>
    private bool DelayValueMemberActions
    {
      get
      {
        if (!_delayValueMemberActions.HasValue || _delayValueMemberActions.Value)
        {
          _delayValueMemberActions = DetermineValueIsUninitializedProxy(_value);
        }

        return _delayValueMemberActions.Value;
      }
    }

    /// <summary>
    /// False when there is no value or no ORM utility, so only resolved proxy-capable types can be
    /// delayed.
    /// </summary>
    private bool DetermineValueIsUninitializedProxy(object value)
    {
      return ((value != null) && (_ormUtilityForProxyBasedTypes != null) && !_ormUtilityForProxyBasedTypes.IsInitialized(value));
    }

    #region IValidatable Members

    public IValidationRule[] Rules { get; set; }

    /// <summary>
    /// Collects three groups of errors: errors from a composed DomainObject, with paths prefixed by
    /// the property name; errors from a rule-based value, attributed to this property; and this
    /// property's own rules.
    /// </summary>
    public ValidationError[] Validate(bool validateCompositions)
    {
      var errors = new List<ValidationError>();

      //only validate unique associations
      if (_value is DomainObject.DomainObject value && hasCompositionRelation && validateCompositions)
      {
        // For example, property "Address" with inner path "City" becomes "Address.City".
        var objectValidationResult = value.Validate(true)
                                          .Select(valerror => new ValidationError(
                                                                                  PropertyName + "." +
                                                                                  valerror.PropertyPath,
                                                                                  valerror.Message));
        errors.AddRange(objectValidationResult);
      }

      if (_value is IRuleBasedValidation ruleBasedValidation)
      {
        var propertyContentValidationResult = ruleBasedValidation.Validate(validateCompositions)
                                                  .Select(valerror => new ValidationError(
                                                                                          PropertyName,
                                                                                          valerror.Message));
        errors.AddRange(propertyContentValidationResult);
      }

      errors.AddRange(ValidationHelper.Validate(this));

      return errors.ToArray();
    }
    #endregion

    /// <summary>
    /// Not serialized, so it is false again after deserialization.
    /// </summary>
    [NonSerialized] private bool _forceSetValue;

    #region PropertyNames
    /// <summary>
    /// The name used for this property in PropertyChanged and ModelChanged events.
    /// </summary>
    public class PropertyNames
    {
      public const string Value = "Value";
      public PropertyNames()
      {
      }
    }
    #endregion
  } // Class DomainProperty
} // Namespace
