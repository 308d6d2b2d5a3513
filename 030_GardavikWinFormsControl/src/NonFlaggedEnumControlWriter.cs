/*
 * Handles properties whose type is an enum without FlagsAttribute, or a nullable of such an enum,
 * and adds statements to InitializeComponent for their combo box. The statements set the display
 * member to "Value" and the value member to "Key", and set the binding source's data source to a
 * call to DataItemControlBase.GetEnumValues for the property type. At run time the combo box is
 * therefore bound to a dictionary that maps each enum value, the key, to its display name, the
 * value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.CodeDom;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.WinForms.Control
{
  /// <summary>
  /// Writer class that writes a <see cref="System.Windows.Forms.ComboBox"/> for Non <see cref="FlagsAttribute"/> enum properties.
  /// </summary>
  public class NonFlaggedEnumControlWriter : ComboBoxWriterBase
  {
    /// <inheritdoc/>
    public override bool CanWrite(PropertyInfoWrapper infoReader)
    {
      if (infoReader == null)
      {
        throw new ArgumentNullException(nameof(infoReader));
      }

      // For DayOfWeek or DayOfWeek? this returns true; for FileAccess, which carries
      // FlagsAttribute, it returns false.
      return IsNonFlaggedEnum(infoReader.PropertyType) || IsNonFlaggedNullableEnum(infoReader.PropertyType);
    }

    #region Protected Methods

    /// <inheritdoc/>
    protected override void AddInitializationForComboBox()
    {
      base.AddInitializationForComboBox();

      // For a nullable property such as DayOfWeek?, this is typeof the nullable type;
      // GetEnumValues unwraps it to the enum through TryGetNullableEnum.
      CodeTypeOfExpressionExtended type = new CodeTypeOfExpressionExtended(Info.PropertyType);

      Control.InitializeComponent.Add(
          ComboBoxField.ToReference()
              .ToProperty((x) => x.DisplayMember)
              .AssignWith("Value".ToCode()));

      Control.InitializeComponent.Add(
          ComboBoxField.ToReference()
              .ToProperty((x) => x.ValueMember)
              .AssignWith("Key".ToCode()));

      // The emitted data source is built from this expression together with the typeof expression
      // above. "Key" and "Value" match the member names of the dictionary's KeyValuePair entries.
      Expression<Func<Dictionary<Enum, string>>> dataSource = () => DataItemControlBase.GetEnumValues(null);
      Control.InitializeComponent.Add(
          ComboBoxFieldBindingSource.ToReference()
              .ToProperty((x) => x.DataSource)
              .AssignWith(dataSource.ConvertToInvokeWithParameters<IEnumerable>(type)));
    }

    #endregion Protected Methods

    #region Private Methods

    private static bool IsNonFlaggedEnum(Type propertyType)
    {
      // Every enum type has System.Enum as its direct base type, while System.Enum itself derives
      // from ValueType and does not match.
      return (propertyType.BaseType == typeof(Enum) &&
               !propertyType.GetCustomAttributes(typeof(FlagsAttribute), true).Any());
    }

    private static bool IsNonFlaggedNullableEnum(Type propertyType)
    {
      // Nullable<T> has exactly one generic argument, so Any checks T alone.
      return (propertyType.IsGenericType &&
              (propertyType.GetGenericTypeDefinition() == typeof(Nullable<>)) &&
              propertyType.GetGenericArguments().Any(IsNonFlaggedEnum));
    }

    #endregion Private Methods
  }
}
