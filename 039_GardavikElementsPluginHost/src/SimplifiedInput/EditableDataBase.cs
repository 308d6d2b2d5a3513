namespace Gardavik.Elements.PluginHost.SimplifiedInput
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.CompilerServices;

  /// <summary>
  /// Abstract base set of <see cref="EditableData{TData}"/>.
  /// </summary>
  [SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "DataBase", Justification = "This class is the abstract base class for specific data, so DataBase is not a compound word.")]
  public abstract class EditableDataBase : INotifyPropertyChanged
  {
    #region Public Methods

    /// <summary>
    /// Derived types return whether merging other changed this instance.
    /// </summary>
    public abstract bool Merge(EditableDataBase other);

    #endregion Public Methods

    #region Protected Methods

    /// <summary>
    /// Gets the field value.
    /// <para/>
    /// Returns the value of the field, if the value is not null. Otherwise the value is taken from <paramref name="func"/>.
    /// </summary>
    /// <typeparam name="T">The type of the field.</typeparam>
    /// <param name="field">The value as given by the caller.</param>
    /// <param name="func">The delegate that returns the value to use in case <paramref name="field"/> is <see langword="null"/>.</param>
    /// <returns>The <paramref name="field"/> value, if specified; otherwise the value returned by <paramref name="func"/>.</returns>
    /// <exception cref="ArgumentNullException"><paramref name="func"/> is <see langword="null"/>.</exception>
    protected internal virtual T GetField<T>(T field, Func<T> func) where T : class
    {
      // Checked before field is looked at, so a null func throws even when field already holds a
      // value.
      if (func == null)
      {
        throw new ArgumentNullException(nameof(func));
      }

      // func runs only when field is null, so a costly lookup is skipped whenever the caller has
      // supplied a value.
      return field ?? func();
    }

    /// <summary>
    /// Gets the field value.
    /// <para/>
    /// Returns the value of the field, if the value has been specified. Otherwise the value is taken from <paramref name="func"/>.
    /// <para/>
    /// If the field value can never be <see langword="null"/>, use the other overload.
    /// </summary>
    /// <typeparam name="T">The type of the field.</typeparam>
    /// <param name="field">The value as given by the caller. Can be <see langword="null"/>.</param>
    /// <param name="func">The delegate that returns the value to use in case <paramref name="field"/> is <see langword="null"/>.</param>
    /// <returns>The <paramref name="field"/> value, if specified; otherwise the value returned by <paramref name="func"/>.</returns>
    protected internal virtual T GetField<T>(T? field, Func<T> func) where T : struct
    {
      T value;
      // Both flags are true, so the set field wins and func runs only when the field is null;
      // success is therefore certain.
      var succes = TryGetField(true, field, true, func, out value);

      if (!succes)
      {
        // Not reached with the arguments above unless a derived class overrides TryGetField to
        // return false.
        throw new InvalidOperationException(string.Empty);
      }

      return value;
    }

    /// <summary>
    /// Tries to get the field value.
    /// <para/>
    /// Returns the value of the field, If <paramref name="funcCallAllowed"/> is <see langword="false"/> and the field value has not been specified,
    /// there is no value to set in the <paramref name="value"/> argument, in that case <see langword="false"/> is returned.
    /// <para/>
    /// If <paramref name="funcCallAllowed"/> is <see langword="true"/> as described below:
    /// If the value has been specified and <paramref name="preferFieldValue"/> is set to <see langword="true"/>, the field value is used.
    /// Otherwise the value is taken from <paramref name="func"/>, that is only called if <paramref name="funcCallAllowed"/> is set to <see langword="true"/>.
    /// </summary>
    /// <typeparam name="T">The type of the field.</typeparam>
    /// <param name="preferFieldValue">
    /// Indicates whether to prefer the field value over the value that resides in the business logic.
    /// If set to <see langword="false"/> and <paramref name="funcCallAllowed"/> is <see langword="true"/>, the business logic value is used. The <paramref name="func"/> is called in that case.
    /// </param>
    /// <param name="field">The value as given by the caller. Can be <see langword="null"/>.</param>
    /// <param name="funcCallAllowed">Indicates whether calling <paramref name="func"/> is allowed if the field value is not specified.</param>
    /// <param name="func">The delegate that returns the business logic value or value to use in case <paramref name="field"/> is <see langword="null"/>.</param>
    /// <param name="value">The value of the field, or the business logic value, depending on the function arguments.</param>
    /// <returns><see langword="true"/> if a value is assigned in the <paramref name="value"/> argument; otherwise <see langword="false"/>.</returns>
    protected internal virtual bool TryGetField<T>(bool preferFieldValue, T? field, bool funcCallAllowed, Func<T> func, out T value) where T : struct
    {
      if (func == null)
      {
        throw new ArgumentNullException(nameof(func));
      }

      // With funcCallAllowed false, func is never called and an unset field yields default(T),
      // e.g. 0 for int, so the return value must be checked before value is trusted.
      value = funcCallAllowed ? (preferFieldValue && field.HasValue) ? field.Value : func() : field.GetValueOrDefault();

      // False only when func may not be called and the field is unset; any call that allows func
      // reports success even if the field was ignored.
      return funcCallAllowed || field.HasValue;
    }

    /// <summary>
    /// Tries to get the field value.
    /// <para/>
    /// Returns the value of the field, If <paramref name="funcCallAllowed"/> is <see langword="false"/> and the field value has not been specified,
    /// the field value itself is assigned. In all cases <see langword="true"/> is returned.
    /// <para/>
    /// If <paramref name="funcCallAllowed"/> is <see langword="true"/> as described below:
    /// If the value has been specified and <paramref name="preferFieldValue"/> is set to <see langword="true"/>, the field value is used.
    /// Otherwise the value is taken from <paramref name="func"/>, that is only called if <paramref name="funcCallAllowed"/> is set to <see langword="true"/>.
    /// </summary>
    /// <typeparam name="T">The type of the field.</typeparam>
    /// <param name="preferFieldValue">
    /// Indicates whether to prefer the field value over the value that resides in the business logic.
    /// If set to <see langword="false"/> and <paramref name="funcCallAllowed"/> is <see langword="true"/>, the business logic value is used. The <paramref name="func"/> is called in that case.
    /// </param>
    /// <param name="field">The value as given by the caller. Can be <see langword="null"/>.</param>
    /// <param name="funcCallAllowed">Indicates whether calling <paramref name="func"/> is allowed if the field value is not specified.</param>
    /// <param name="func">The delegate that returns the business logic value or value to use in case <paramref name="field"/> is <see langword="null"/>.</param>
    /// <param name="value">The value of the field, or the business logic value, depending on the function arguments.</param>
    /// <returns>Whether a value is assigned in the <paramref name="value"/> argument.</returns>
    protected internal virtual bool TryGetField<T>(bool preferFieldValue, T? field, bool funcCallAllowed, Func<T?> func, out T? value) where T : struct
    {
      if (func == null)
      {
        throw new ArgumentNullException(nameof(func));
      }

      // Unlike the non-nullable overload, a null field with funcCallAllowed false is passed
      // through as null, and func() may itself return null.
      value = funcCallAllowed ? (preferFieldValue && field.HasValue) ? new T?(field.Value) : func() : field;

      // Success is reported in every case, so callers have to test value.HasValue themselves.
      return true;
    }

    #endregion Protected Methods

    #region Public Events

    public event PropertyChangedEventHandler PropertyChanged;

    #endregion Public Events

    #region Protected Methods

    [SuppressMessage(
      "Microsoft.Design",
      "CA1026:DefaultParametersShouldNotBeUsed",
      Justification = "Default parameter is required because of CallerMemberName.")]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // Copying the handler through ?. means a subscriber removed on another thread cannot cause a
      // null call.
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    [SuppressMessage(
      "Microsoft.Design",
      "CA1045:DoNotPassTypesByReference",
      MessageId = "0#",
      Justification = "ref is required since the valuye of an external field needs to be set.")]
    [SuppressMessage(
      "Microsoft.Design",
      "CA1026:DefaultParametersShouldNotBeUsed",
      Justification = "Default parameter is required because of CallerMemberName.")]
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
      // Assigning an equal value neither writes the field nor raises PropertyChanged, and the
      // false result lets callers skip dependent work.
      if (EqualityComparer<T>.Default.Equals(field, value))
      {
        return false;
      }

      // The field is written before the event is raised so that handlers reading the property see
      // the new value.
      field = value;
      OnPropertyChanged(propertyName);
      return true;
    }

    #endregion Protected Methods
  }
}
