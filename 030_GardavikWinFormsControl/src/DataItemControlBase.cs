using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Gardavik.Elements.Common;

namespace Gardavik.WinForms.Control
{
  /// <summary>Control for editing data items.</summary>
  public class DataItemControlBase : UserControl, IDataItemControl
  {
    private ErrorProvider _errorProvider;
    /// <summary>
    /// Captured once at construction; later screen or resolution changes are not reflected.
    /// </summary>
    private readonly Size _primaryScreenSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);

    /// <summary>Initializes a new instance of the <see cref="DataItemControlBase"/> class.</summary>
    public DataItemControlBase()
    {
      PropertyNamesWithValueControl = new Dictionary<string, System.Windows.Forms.Control>();
    }

    /// <summary>Gets or sets the data item.</summary>
    /// <value>The data item.</value>
    public virtual object DataItem { get; set; }

    public CopierBase Copier { get; set; }

    /// <summary>Initializes the error provider.</summary>
    /// <param name="container">The container.</param>
    protected internal void InitializeErrorProvider(System.ComponentModel.IContainer container)
    {
      var resources = new ComponentResourceManager(typeof(DataItemControlBase));

      _errorProvider = new ErrorProvider(container);
      _errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      // The icon is read from this class's resources under the name "warning".
      _errorProvider.Icon = (Icon)resources.GetObject("warning");
    }

    /// <summary>Gets the enum values for a display names.</summary>
    /// <param name="propertyType">Type of the property.</param>
    /// <returns>A dictionary containing the enum values with the enum type as key and the display name as value.</returns>
    protected internal static Dictionary<Enum, string> GetEnumValues(Type propertyType)
    {
      // Null, or a type that is neither an enum nor a nullable enum, yields null rather than an
      // empty dictionary.
      if (propertyType == null)
      {
        return null;
      }

      if (!propertyType.IsEnum)
      {
        Type nullableEnum;
        if (!TryGetNullableEnum(propertyType, out nullableEnum))
        {
          return null;
        }

        propertyType = nullableEnum;
      }

      // Keys are the boxed enum values; the display name comes from GetDisplayName and serves as
      // the combo text.
      return Enum.GetValues(propertyType).Cast<Enum>().ToDictionary(y => y, x => x.GetDisplayName());
    }

    private static bool TryGetNullableEnum(Type propertyType, out Type enumType)
    {
      enumType = null;
      bool result = propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>);
      if (result)
      {
        enumType = propertyType.GetGenericArguments().Single();
        result = enumType.IsEnum;
      }

      return result;
    }

    /// <summary>Validates the data type.</summary>
    /// <param name="dataType">Type of the data.</param>
    protected internal void ValidateDataType(object dataType)
    {
      // Nothing happens until InitializeErrorProvider has run and a data item is given.
      if (_errorProvider == null || dataType == null || PropertyNamesWithValueControl == null)
      {
        return;
      }

      // Old errors are cleared on every control first so fixed fields lose their icon.
      foreach (System.Windows.Forms.Control control in PropertyNamesWithValueControl.Values)
      {
        _errorProvider.SetError(control, string.Empty);
        _errorProvider.SetIconAlignment(control, ErrorIconAlignment.MiddleLeft);
        _errorProvider.SetIconPadding(control, 2);
      }

      var context = new ValidationContext(dataType, null, null);
      var results = new List<ValidationResult>();
      // The final true validates every property attribute, not only Required.
      if (!Validator.TryValidateObject(dataType, context, results, true))
      {
        foreach (var result in results)
        {
          foreach (var memberName in result.MemberNames)
          {
            // Results for members without an edit control are dropped, so object-level errors with
            // no member name show nowhere.
            if (PropertyNamesWithValueControl.ContainsKey(memberName))
            {
              _errorProvider.SetError(PropertyNamesWithValueControl[memberName], result.ErrorMessage);
            }
          }
        }
      }
    }

    /// <summary>Provides access to the Display attribute for a given type and and a given property.</summary>
    /// <param name="type">The type where the property is on.</param>
    /// <param name="propertyName">Name of the property.</param>
    /// <returns>A DisplayAttribute if present, Null otherwise.</returns>
    public static DisplayAttribute GetDisplayAttribute(Type type, string propertyName)
    {
      if (type == null)
      {
        return null;
      }

      PropertyInfo info = type.GetProperty(propertyName);
      // An unknown property name gives a null PropertyInfo, which GetCustomAttribute rejects with
      // an exception.
      return (DisplayAttribute)Attribute.GetCustomAttribute(info, typeof(DisplayAttribute));
    }

    /// <summary>Gets the size of the primary screen.</summary>
    /// <value>The size of the primary screen.</value>
    public Size PrimaryScreenSize
    {
      get { return _primaryScreenSize; }
    }

    // Do not make it private (used by property writers in code generated classes)
    protected internal Dictionary<string, System.Windows.Forms.Control> PropertyNamesWithValueControl { get; private set; }
  }
}
