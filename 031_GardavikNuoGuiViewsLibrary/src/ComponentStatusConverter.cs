namespace Gardavik.NuoGui.Views.Library
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Globalization;
    using System.Reflection;

    /// <summary>
    /// This class converts an ComponentStatus class in or out of a string, etc for 
    /// typedescriptors.
    /// </summary>
    public class ComponentStatusConverter : TypeConverter
    {

        /// <summary>
        /// Indicates whether this object supports creating an instance using the 
        /// 'CreateInstance'.
        /// </summary>
        /// <param name="context">Format context interface.</param>
        public override bool GetCreateInstanceSupported(ITypeDescriptorContext context)
        {
            // Lets the property grid rebuild the immutable-by-designer value from its edited
            // sub-properties through CreateInstance.
            return true;
        }


        /// <summary>
        /// Provides the implementation for creating an instance of the ComponentStatus class.
        /// </summary>
        /// <param name="context">Format context interface.</param>
        /// <param name="propertyValues">Collection of new property values.</param>
        public override object CreateInstance(ITypeDescriptorContext context, System.Collections.IDictionary propertyValues)
        {
            // The dictionary must hold boxed bools under "Enabled" and "Highlighted", or the casts
            // throw. Label may be absent and then becomes null.
            return new ComponentStatus((bool)propertyValues["Enabled"],
                                       (bool)propertyValues["Highlighted"],
                                       propertyValues["Label"] as string);
        }


        /// <summary>
        /// Indicates whether this objet supports getting/setting 
        /// its properties individually or not.
        /// </summary>
        /// <param name="context">Format context interface.</param>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }


        /// <summary>
        /// Retrieves the property descriptors of the given value.
        /// </summary>
        /// <param name="context">Format context interface.</param>
        /// <param name="value">Current value</param>
        /// <param name="attributes">Array of attributes.</param>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // Exposes the object's own public properties as expandable sub-properties in the
            // designer.
            return TypeDescriptor.GetProperties(value, attributes);
        }


        /// <summary>
        /// Indicates whether this converter can convert an object of the given type 
        /// to an instance of a ComponentStatus object. 
        /// </summary>
        /// <param name="context">Format context interface.</param>
        /// <param name="sourceType">Convert from object type.</param>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            bool ret = sourceType == typeof(string);
            if (!ret)
            {
                ret = base.CanConvertFrom(context, sourceType);
            }
            return ret;
        }


        /// <summary>
        /// Converts the given object to a ComponentStatus object instance, if possible.
        /// </summary>
        /// <param name="context">Format context interface.</param>
        /// <param name="culture">Culture information.</param>
        /// <param name="value">Value to convert.</param>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            object ret = null;
            if (s != null)
            {
                s = s.Trim();
                // Blank or whitespace-only input converts to null rather than to a default status.
                if (s.Length != 0)
                {
                    if (culture == null)
                    {
                        culture = CultureInfo.CurrentCulture;
                    }
                    // Splits on only the first character of the culture's list separator. For
                    // example, with ", " the text "True, False, Door" gives three parts.
                    string[] parsed = s.Split(new char[] { culture.TextInfo.ListSeparator[0] });
                    // Any other part count returns null. This includes a label that itself
                    // contains the separator.
                    if (parsed.Length == 3)
                    {
                        // Booleans match "true" case-insensitively after trimming, and any other
                        // text reads as false. The label part is trimmed as well.
                        ret = new ComponentStatus(parsed[0].Trim().ToLower() == "true", parsed[1].Trim().ToLower() == "true", parsed[2].Trim());
                    }
                }
            }
            else
            {
                ret = base.ConvertFrom(context, culture, value);
            }
            return ret;
        }


        /// <summary>
        /// Indicates whether this converter can convert a ComponentStatus object to
        /// the given destination type using the specified context. 
        /// </summary>
        /// <param name="context">Format context interface.</param>
        /// <param name="destinationType">Type to convert into.</param>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            bool ret = destinationType == typeof(InstanceDescriptor);
            if (!ret)
            {
                ret = base.CanConvertTo(context, destinationType);
            }
            return ret;
        }


        /// <summary>
        /// Converts the given value object to the specified destination type.
        /// </summary>
        /// <param name="context">Format context interface.</param>
        /// <param name="culture">Culture information.</param>
        /// <param name="value">ComponentStatus object to convert.</param>
        /// <param name="destinationType">Type to convert into.</param>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object ret = null;
            // The cast throws for a value that is not a ComponentStatus, including in the fallback
            // branch.
            ComponentStatus componentstatus = (ComponentStatus)value;
            // InstanceDescriptor lets designer serialization emit a call to the three-argument
            // constructor.
            if (destinationType == typeof(InstanceDescriptor))
            {
                ret = new InstanceDescriptor(typeof(ComponentStatus).GetConstructor(new Type[] { typeof(bool), typeof(bool), typeof(string) }), new object[] { componentstatus.Enabled, componentstatus.Highlighted, componentstatus.Label });
            }
            else if (destinationType == typeof(string))
            {
                if (culture == null)
                {
                    culture = CultureInfo.CurrentCulture;
                }
                string[] list = new string[3];
                // The bool converter gives culture-formatted "True"/"False", which ConvertFrom
                // reads back case-insensitively.
                TypeConverter titem = TypeDescriptor.GetConverter(typeof(bool));
                list[0] = titem.ConvertToString(context, culture, componentstatus.Enabled);
                list[1] = titem.ConvertToString(context, culture, componentstatus.Highlighted);
                list[2] = componentstatus.Label;
                // Joins with the list separator plus a space, so Enabled = true, Highlighted =
                // false and Label "Door" become "True, False, Door" under a comma separator.
                ret = String.Join(culture.TextInfo.ListSeparator + " ", list);
            }
            else
            {
                ret = base.ConvertTo(context, culture, value, destinationType);
            }
            return ret;
        }
    }
}
