/*
 * Gives display text for AcImportErrorType values through a type converter. Conversion to string
 * returns a member's DescriptionAttribute text when it has one and its name otherwise; every other
 * conversion goes to EnumConverter. The two enums list the severities and error kinds used by the
 * import error settings.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Gardavik.Elements.ExternalSystems.AutoCad.ImportModel
{
  public class ImportModelEnumConverter : EnumConverter
  {
    public ImportModelEnumConverter(Type enumType)
      : base(enumType)
    { }

    public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
    {
      if (destinationType == typeof(string))
      {
        // The value is cast to AcImportErrorType, so this converter serves only that enum; no
        // member shown carries a DescriptionAttribute, so names such as ChildFaceToWide are
        // returned.
        AcImportErrorType es = (AcImportErrorType)value;
        var type = es.GetType();
        var memberInfo = type.GetMember(es.ToString());

        var descriptionAttribute = Attribute.GetCustomAttribute(memberInfo[0], typeof(DescriptionAttribute)) as DescriptionAttribute;
        if (descriptionAttribute?.Description != null)
          return descriptionAttribute.Description;

        return es.ToString();
      }

      return base.ConvertTo(context, culture, value, destinationType);
    }
  }

  //DO NOT CHANGE THE ORDER OF THESE ENUMS
  public enum AcImportErrorSeverity
  {
    Ignore,
    Warning,
    Error
  }

  //DO NOT CHANGE THE ORDER OF THESE ENUMS!!!!!
  [TypeConverter(typeof(ImportModelEnumConverter))]
  public enum AcImportErrorType
  {
    DxfEntityNotSupported,
    LineLengthTooSmall,
    LineNotConnected,
    RoomAlreadyContainsText,
    InsertionPointNotFound,
    OverlappingLines,
    ChildFaceToSmall,
    ChildFaceToHigh,
    ChildFaceToWide,
    ChildFaceDoesNotFit,
    ChildFaceOverlap,
    /// <summary>
    /// None is last, with value 11, and has no severity entry in AcImportErrorTypeSettings.
    /// </summary>
    None
  }
}
