/*
 * Reads display, layout, editing and visibility settings for a reflected type or member from the
 * attributes placed on it, and turns each into a plain value with a fixed fallback. Most public
 * getters check the argument and then call a private Try method. That method looks up one
 * attribute through the GetCustomAttribute<T> helper at the end of the class and reports whether
 * the attribute was found. Some settings name a method instead of giving a value: that method is
 * looked up by name on the member's declaring type, or on the type itself, checked for the
 * expected signature, and invoked by reflection, either statically or on a supplied data object.
 * No state is kept between calls, so attributes and methods are looked up again on every call.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.Library.Attributes;

namespace Gardavik.Elements.PluginHost
{
    public static class MemberInfoExtensions
    {
        public static string GetCaption(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string caption;
            // With no display attributes the member's own Name is the caption, so a property Width
            // with no display attributes is captioned "Width".
            if (!memberInfo.TryGetLocalizedCaption(out caption)) { caption = memberInfo.Name; }
            return caption;
        }

        /// <summary>
        /// The two attributes are read in order and the later one wins, so [DisplayName("A")]
        /// together with [Display(Name = "B")] gives B. If a DisplayAttribute is present but
        /// GetName returns null, the earlier DisplayName value is replaced by null and the method
        /// reports false, which makes GetCaption use the member name.
        /// </summary>
        private static bool TryGetLocalizedCaption(this MemberInfo memberInfo, out string caption)
        {
            caption = null;

            DisplayNameAttribute displayNameAttribute = memberInfo.GetCustomAttribute<DisplayNameAttribute>();
            if (displayNameAttribute != null)
            {
                caption = displayNameAttribute.DisplayName;
            }

            DisplayAttribute displayAttribute = memberInfo.GetCustomAttribute<DisplayAttribute>();
            if (displayAttribute != null)
            {
                // GetName resolves Name through the attribute's ResourceType when one is set,
                // which is where the localized text comes from.
                caption = displayAttribute.GetName();
            }

            return caption != null;
        }

        /// <summary>
        /// Resolves like GetCaption but through the short name. DisplayAttribute.GetShortName
        /// itself returns the full name when no ShortName is set, so [Display(Name = "Length")]
        /// yields "Length" here too.
        /// </summary>
        public static string GetShortCaption(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string shortCaption;
            if (!memberInfo.TryGetLocalizedShortCaption(out shortCaption)) { shortCaption = memberInfo.Name;}
            return shortCaption;
        }

        /// <summary>
        /// Mirrors TryGetLocalizedCaption, including the order in which a DisplayAttribute result
        /// replaces the DisplayName value.
        /// </summary>
        private static bool TryGetLocalizedShortCaption(this MemberInfo memberInfo, out string shortCaption)
        {
            shortCaption = null;

            DisplayNameAttribute displayNameAttribute = memberInfo.GetCustomAttribute<DisplayNameAttribute>();
            if (displayNameAttribute != null)
            {
                shortCaption = displayNameAttribute.DisplayName;
            }

            DisplayAttribute displayAttribute = memberInfo.GetCustomAttribute<DisplayAttribute>();
            if (displayAttribute != null)
            {
                shortCaption = displayAttribute.GetShortName();
            }

            return shortCaption != null;
        }

        /// <summary>
        /// Category comes only from DisplayAttribute.GroupName and has no DisplayName-based source.
        /// A missing attribute or an unset group gives an empty string rather than null.
        /// </summary>
        public static string GetCategory(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string category;
            if (!memberInfo.TryGetLocalizedCategory(out category))
            {
                category = string.Empty;
            }
            return category;
        }

        private static bool TryGetLocalizedCategory(this MemberInfo memberInfo, out string category)
        {
            category = null;

            var displayAttribute = memberInfo.GetCustomAttribute<DisplayAttribute>();
            if (displayAttribute != null)
            {
                // GetGroupName returns null when GroupName is unset, which the caller turns into
                // an empty string.
                category = displayAttribute.GetGroupName();
            }

            return category != null;
        }

        /// <summary>
        /// Returns the unit text from the unit-of-measurement attribute, or an empty string when
        /// the attribute is missing or its GetUnitOfMeasurement returns null.
        /// </summary>
        public static string GetUnitOfMeasurement(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string unit;
            if (!memberInfo.TryGetUnitOfMeasurement(out unit))
            {
                unit = string.Empty;
            }
            return unit;
        }

        private static bool TryGetUnitOfMeasurement(this MemberInfo memberInfo, out string unit)
        {
            var unitOfMeasurementAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.UnitOfMeasurementAttribute>();
            // The null-conditional call leaves unit null when the attribute is absent, so one null
            // check covers both a missing attribute and a null unit.
            unit = unitOfMeasurementAttribute?.GetUnitOfMeasurement();

            return unit != null;
        }

        /// <summary>
        /// Uses the same empty-string fallback as GetUnitOfMeasurement, applied to the reference
        /// attribute.
        /// </summary>
        public static string GetReference(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string reference;
            if (!memberInfo.TryGetReference(out reference))
            {
                reference = string.Empty;
            }
            return reference;
        }

        private static bool TryGetReference(this MemberInfo memberInfo, out string reference)
        {
            var referenceAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.ReferenceAttribute>();
            reference = referenceAttribute?.GetReference();

            return reference != null;
        }

        /// <summary>
        /// The format string and the null display text in GetNullDisplayText both come from the
        /// standard DisplayFormatAttribute. A missing attribute or an unset DataFormatString gives
        /// an empty string.
        /// </summary>
        public static string GetDataFormatString(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string format;
            if (!memberInfo.TryGetDataFormatString(out format)) { format = string.Empty; }
            return format;
        }

        private static bool TryGetDataFormatString(this MemberInfo memberInfo, out string format)
        {
            var displayFormatAttribute = memberInfo.GetCustomAttribute<DisplayFormatAttribute>();
            format = displayFormatAttribute?.DataFormatString;

            return format != null;
        }

        /// <summary>
        /// Builds a ValueLayout from the numeric edit attribute, whose mask, minimum and maximum
        /// are each named by a method rather than given as values. Each part is resolved on its own
        /// through a parameterless static method on the data type, and a part that cannot be
        /// resolved is passed as null. For example, MinValueMethodName naming static double Min()
        /// =&gt; 0, with no mask or maximum, gives ValueLayout(null, 0, null) and true. Without the
        /// attribute the layout is all nulls and the result is false.
        /// </summary>
        public static bool TryGetLayoutByMethod(this MemberInfo memberInfo, out ValueLayout layout)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var numericPropertyEditAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.NumericPropertyEditAttribute>();

            string dataInputMask = null;
            // The && short-circuits, so the helper runs only when the attribute exists, and
            // dataInputMask stays null otherwise.
            var hasDataInputMask = numericPropertyEditAttribute != null
                && numericPropertyEditAttribute.TryGetDataInputMask(memberInfo, out dataInputMask);

            double minValue = 0;
            var hasMinValue = numericPropertyEditAttribute != null
                && numericPropertyEditAttribute.TryGetMinValue(memberInfo, out minValue);

            double maxValue = 0;
            var hasMaxValue = numericPropertyEditAttribute != null
                && numericPropertyEditAttribute.TryGetMaxValue(memberInfo, out maxValue);

            // The has-flags decide null rather than the values, so a resolved minimum of 0 is kept
            // as 0 and not read as unset.
            layout = new ValueLayout(hasDataInputMask ? dataInputMask : null, hasMinValue ? (double?)minValue : null, hasMaxValue ? (double?)maxValue : null);
            return hasDataInputMask || hasMinValue || hasMaxValue;
        }

        /// <summary>
        /// Takes the base PropertyEditAttribute, so the numeric attribute passed in derives from
        /// it. A null DataInputMaskMethodName means no mask, and no reflection is done.
        /// </summary>
        private static bool TryGetDataInputMask(this Gardavik.ComponentModel.DataAnnotations.PropertyEditAttribute propertyEditAttribute, MemberInfo memberInfo, out string dataInputMask)
        {
            string methodName = propertyEditAttribute.DataInputMaskMethodName;
            dataInputMask = null;
            return methodName != null && memberInfo.TryGetDataInputMaskByMethod(methodName, out dataInputMask);
        }

        /// <summary>
        /// Searches public and non-public static methods only, so an instance method with the same
        /// name is not found here. Type.GetMethod by name throws AmbiguousMatchException when
        /// several overloads share the name.
        /// </summary>
        private static bool TryGetDataInputMaskByMethod(this MemberInfo memberInfo, string methodName, out string dataInputMask)
        {
            MethodInfo method = memberInfo.GetDataType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            // A method that exists but takes parameters, or returns something other than string,
            // is treated like a missing one.
            if (method == null || !method.MethodIsValidStringMethod())
            {
                dataInputMask = null;
                return false;
            }
            else
            {
                // Invoked with a null target because the method is static. The cast succeeds given
                // the return-type check, but the returned string may itself be null and still
                // counts as found.
                dataInputMask = (string)method.Invoke(null, null);
                return true;
            }
        }

        /// <summary>
        /// The return type must be exactly string. Derived types and conversions are not accepted.
        /// </summary>
        private static bool MethodIsValidStringMethod(this MethodInfo method)
        {
            return !method.GetParameters().Any() && method.ReturnType == typeof(string);
        }

        /// <summary>
        /// Minimum and maximum resolution differ only in which method name they read from the
        /// attribute, and both share TryGetConstraintByMethod.
        /// </summary>
        private static bool TryGetMinValue(this Gardavik.ComponentModel.DataAnnotations.NumericPropertyEditAttribute numericPropertyEditAttribute, MemberInfo memberInfo, out double value)
        {
            var methodName = numericPropertyEditAttribute.MinValueMethodName;
            value = 0;
            return methodName != null && memberInfo.TryGetConstraintByMethod(methodName, out value);
        }

        private static bool TryGetMaxValue(this Gardavik.ComponentModel.DataAnnotations.NumericPropertyEditAttribute numericPropertyEditAttribute, MemberInfo memberInfo, out double value)
        {
            var methodName = numericPropertyEditAttribute.MaxValueMethodName;
            value = 0;
            return methodName != null && memberInfo.TryGetConstraintByMethod(methodName, out value);
        }

        /// <summary>
        /// Static-only numeric lookup. The method must take no parameters and be declared to return
        /// double, so a method returning int or decimal is rejected rather than converted.
        /// </summary>
        private static bool TryGetConstraintByMethod(this MemberInfo memberInfo, string methodName, out double value)
        {
            MethodInfo method = memberInfo.GetDataType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            if (method == null || !method.MethodIsValidNumericMethod())
            {
                value = 0;
                return false;
            }
            else
            {
                // Unboxing to double succeeds because the return type was checked to be exactly
                // double.
                value = (double)method.Invoke(null, null);
                return true;
            }
        }

        /// <summary>
        /// Per-object version of the layout lookup. Each part is first sought as an instance method
        /// invoked on data and, if none fits, as a static method, so one type can mix both kinds.
        /// Null data is rejected up front, even when the member has no attribute. data is expected
        /// to be an instance of the data type, because instance methods are invoked on it.
        /// </summary>
        public static bool TryGetLayoutByMethod(this MemberInfo memberInfo, object data, out ValueLayout layout)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }
            if (data == null) { throw new ArgumentNullException(nameof(data)); }

            var numericPropertyEditAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.NumericPropertyEditAttribute>();

            string dataInputMask = null;
            var hasDataInputMask = numericPropertyEditAttribute != null
                && numericPropertyEditAttribute.TryGetDataInputMask(memberInfo, data, out dataInputMask);

            double minValue = 0;
            var hasMinValue = numericPropertyEditAttribute != null
                && numericPropertyEditAttribute.TryGetMinValue(memberInfo, data, out minValue);

            double maxValue = 0;
            var hasMaxValue = numericPropertyEditAttribute != null
                && numericPropertyEditAttribute.TryGetMaxValue(memberInfo, data, out maxValue);

            layout = new ValueLayout(hasDataInputMask ? dataInputMask : null, hasMinValue ? (double?)minValue : null, hasMaxValue ? (double?)maxValue : null);
            return hasDataInputMask || hasMinValue || hasMaxValue;
        }

        /// <summary>
        /// The || gives the instance method priority, and the static lookup runs only if the
        /// instance one is missing or has the wrong signature. Both calls write to the same out
        /// variable, so the static result replaces the null left by a failed instance lookup.
        /// </summary>
        private static bool TryGetDataInputMask(this Gardavik.ComponentModel.DataAnnotations.PropertyEditAttribute propertyEditAttribute, MemberInfo memberInfo, object data, out string dataInputMask)
        {
            string methodName = propertyEditAttribute.DataInputMaskMethodName;
            dataInputMask = null;
            return methodName != null
                   && (memberInfo.TryGetDataInputMaskByMethod(methodName, data, out dataInputMask)
                   || memberInfo.TryGetDataInputMaskByMethod(methodName, out dataInputMask));
        }

        /// <summary>
        /// Only instance methods are searched here, which is why callers fall back to the static
        /// overload.
        /// </summary>
        private static bool TryGetDataInputMaskByMethod(this MemberInfo memberInfo, string methodName, object data, out string dataInputMask)
        {
            MethodInfo method = memberInfo.GetDataType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null || !method.MethodIsValidStringMethod())
            {
                dataInputMask = null;
                return false;
            }
            else
            {
                // MethodInfo.Invoke throws a TargetException when data is not an instance of the
                // type that declares the method.
                dataInputMask = (string)method.Invoke(data, null);
                return true;
            }
        }

        /// <summary>
        /// Uses the same instance-then-static order as the input mask, so a limit can be computed
        /// from the current object or supplied as a fixed value.
        /// </summary>
        private static bool TryGetMinValue(this Gardavik.ComponentModel.DataAnnotations.NumericPropertyEditAttribute numericPropertyEditAttribute, MemberInfo memberInfo, object data, out double value)
        {
            var methodName = numericPropertyEditAttribute.MinValueMethodName;
            value = 0;
            return methodName != null 
                   && (memberInfo.TryGetConstraintByMethod(methodName, data, out value)
                   || memberInfo.TryGetConstraintByMethod(methodName, out value));
        }

        private static bool TryGetMaxValue(this Gardavik.ComponentModel.DataAnnotations.NumericPropertyEditAttribute numericPropertyEditAttribute, MemberInfo memberInfo, object data, out double value)
        {
            var methodName = numericPropertyEditAttribute.MaxValueMethodName;
            value = 0;
            return methodName != null 
                   && (memberInfo.TryGetConstraintByMethod(methodName, data, out value) 
                   || memberInfo.TryGetConstraintByMethod(methodName, out value));
        }

        private static bool TryGetConstraintByMethod(this MemberInfo memberInfo, string methodName, object data, out double value)
        {
            // Instance counterpart of the static constraint lookup, with the same exact-double
            // check and unboxing.
            MethodInfo method = memberInfo.GetDataType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null || !method.MethodIsValidNumericMethod())
            {
                value = 0;
                return false;
            }
            else
            {
                value = (double)method.Invoke(data, null);
                return true;
            }
        }

        /// <summary>
        /// Requires an exact double return type and no parameters. The static and the instance
        /// constraint lookups both use this check.
        /// </summary>
        private static bool MethodIsValidNumericMethod(this MethodInfo method)
        {
            return !method.GetParameters().Any() && method.ReturnType == typeof(double);
        }

        /// <summary>
        /// Returns DisplayFormatAttribute.NullDisplayText, or an empty string when the attribute or
        /// the text is missing, so the result is never null.
        /// </summary>
        public static string GetNullDisplayText(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string text;
            if (!memberInfo.TryGetNullDisplayText(out text)) { text = string.Empty; }
            return text;
        }

        private static bool TryGetNullDisplayText(this MemberInfo memberInfo, out string text)
        {
            var displayFormatAttribute = memberInfo.GetCustomAttribute<DisplayFormatAttribute>();
            text = displayFormatAttribute?.NullDisplayText;

            return text != null;
        }

        /// <summary>
        /// Left is the default both when the member has no MemberDisplayFormatAttribute and inside
        /// the Try method, so the caller's fallback and the out value agree.
        /// </summary>
        public static Gardavik.ComponentModel.DataAnnotations.HorizontalAlign GetHorizontalAlign(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            Gardavik.ComponentModel.DataAnnotations.HorizontalAlign horizontalAlign;
            if (!memberInfo.TryGetHorizontalAlign(out horizontalAlign)) { horizontalAlign = Gardavik.ComponentModel.DataAnnotations.HorizontalAlign.Left;}
            return horizontalAlign;
        }

        private static bool TryGetHorizontalAlign(this MemberInfo memberInfo, out Gardavik.ComponentModel.DataAnnotations.HorizontalAlign horizontalAlign)
        {
            var memberDisplayFormatAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.MemberDisplayFormatAttribute>();
            horizontalAlign = memberDisplayFormatAttribute?.HorizontalAlign ?? Gardavik.ComponentModel.DataAnnotations.HorizontalAlign.Left;

            return memberDisplayFormatAttribute != null;
        }

        /// <summary>
        /// Column width has three sources, tried in order. First comes a static method named by
        /// ColumnWidthMethodName that returns TypographyWidth. Next is the attribute's
        /// ColumnTypographyWidth. Last is a default-constructed TypographyWidth, used when the
        /// member has no MemberDisplayFormatAttribute at all.
        /// </summary>
        public static Gardavik.ComponentModel.DataAnnotations.TypographyWidth GetColumnWidth(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var memberDisplayFormatAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.MemberDisplayFormatAttribute>();
            if (memberDisplayFormatAttribute != null)
            {
                Gardavik.ComponentModel.DataAnnotations.TypographyWidth columnWidth;
                // A width computed by the named method takes precedence over the attribute's fixed
                // ColumnTypographyWidth.
                if (!memberInfo.TryGetColumnWidthByMethod(memberDisplayFormatAttribute.ColumnWidthMethodName, out columnWidth)) {
                    columnWidth  = memberDisplayFormatAttribute.ColumnTypographyWidth;
                }
                return columnWidth;
            }
            return new Gardavik.ComponentModel.DataAnnotations.TypographyWidth();
        }

        private static bool TryGetColumnWidthByMethod(this MemberInfo memberInfo, string methodName, out Gardavik.ComponentModel.DataAnnotations.TypographyWidth columnWidth)
        {
            var dataType = memberInfo.GetDataType();
            // A null or empty method name skips the lookup, so an attribute that only sets
            // ColumnTypographyWidth goes straight to the fixed width.
            MethodInfo method = string.IsNullOrEmpty(methodName) ? null : dataType.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            if (method == null || !method.MethodIsValidColumnWidthMethod())
            {
                columnWidth = new Gardavik.ComponentModel.DataAnnotations.TypographyWidth();
                return false;
            }
            else
            {
                // The cast succeeds because the return type was checked to be exactly
                // TypographyWidth.
                columnWidth = (Gardavik.ComponentModel.DataAnnotations.TypographyWidth)method.Invoke(null, null);
                return true;
            }
        }

        private static bool MethodIsValidColumnWidthMethod(this MethodInfo method)
        {
            return !method.GetParameters().Any() && method.ReturnType == typeof(Gardavik.ComponentModel.DataAnnotations.TypographyWidth);
        }

        /// <summary>
        /// Input-side visibility that defaults to visible: a member without a VisibleAttribute is
        /// shown. With the attribute, the Visible flag or the method the attribute names decides.
        /// </summary>
        public static bool GetIsVisible(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool isVisible;
            if (!memberInfo.TryGetIsVisible(false, out isVisible))
            {
                isVisible = true;
            }
            return isVisible;
        }

        /// <summary>
        /// Returns whether a VisibleAttribute exists, and isVisible is false whenever it does not,
        /// so callers check the return value before relying on isVisible. inOutput selects between
        /// the output pair (VisibleInOutputMethodName, VisibleInOutput) and the input pair
        /// (VisibleMethodName, Visible).
        /// </summary>
        public static bool TryGetIsVisible(this MemberInfo memberInfo, bool inOutput, out bool isVisible)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var visibileAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.VisibleAttribute>();
            // The && keeps the missing attribute from being dereferenced and leaves isVisible
            // false in that case.
            isVisible = visibileAttribute != null && (inOutput ? GetIsVisibleInOutput(visibileAttribute, memberInfo) : GetIsVisibleInInput(visibileAttribute, memberInfo));

            return visibileAttribute != null;
        }

        /// <summary>
        /// A named method takes precedence over the VisibleInOutput flag, and the flag is read only
        /// when no method name is set.
        /// </summary>
        private static bool GetIsVisibleInOutput(this Gardavik.ComponentModel.DataAnnotations.VisibleAttribute visibleAttribute, MemberInfo memberInfo)
        {
            string methodName = visibleAttribute.VisibleInOutputMethodName;
            if (methodName == null)
            {
                return visibleAttribute.VisibleInOutput;
            }
            return GetIsVisibleByMethod(memberInfo, methodName);
        }

        /// <summary>
        /// The same precedence holds on the input side, where VisibleMethodName overrides Visible.
        /// </summary>
        private static bool GetIsVisibleInInput(this Gardavik.ComponentModel.DataAnnotations.VisibleAttribute visibleAttribute, MemberInfo memberInfo)
        {
            string methodName = visibleAttribute.VisibleMethodName;
            if (methodName == null)
            {
                return visibleAttribute.Visible;
            }
            return GetIsVisibleByMethod(memberInfo, methodName);
        }

        /// <summary>
        /// Accepts only static, parameterless methods that return bool. A name that does not
        /// resolve to such a method yields visible, so a misspelled method name shows the member
        /// instead of hiding it.
        /// </summary>
        private static bool GetIsVisibleByMethod(MemberInfo memberInfo, string methodName)
        {
            MethodInfo method = memberInfo.GetDataType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            if (method == null || !method.MethodIsValidBooleanMethod())
            {
                return true;
            }
            else
            {
                return (bool)method.Invoke(null, null);
            }
        }
        
        /// <summary>
        /// Per-object visibility. Unlike the layout lookups, the named method is sought only among
        /// instance methods and invoked on data, with no fallback to a static method. A name that
        /// refers to a static method therefore resolves to nothing, and the member counts as
        /// visible.
        /// </summary>
        public static bool TryGetIsVisible(this MemberInfo memberInfo, object data, bool inOutput, out bool isVisible)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }
            if (data == null) { throw new ArgumentNullException(nameof(data)); }

            var visibileAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.VisibleAttribute>();
            isVisible = visibileAttribute != null && (inOutput ? GetIsVisibleInOutput(visibileAttribute, memberInfo, data) : GetIsVisibleInInput(visibileAttribute, memberInfo, data));

            return visibileAttribute != null;
        }

        private static bool GetIsVisibleInOutput(this Gardavik.ComponentModel.DataAnnotations.VisibleAttribute visibleAttribute, MemberInfo memberInfo, object data)
        {
            string methodName = visibleAttribute.VisibleInOutputMethodName;
            if (methodName == null)
            {
                return visibleAttribute.VisibleInOutput;
            }
            return GetIsVisibleByMethod(memberInfo, data, methodName);
        }

        private static bool GetIsVisibleInInput(this Gardavik.ComponentModel.DataAnnotations.VisibleAttribute visibleAttribute, MemberInfo memberInfo, object data)
        {
            string methodName = visibleAttribute.VisibleMethodName;
            if (methodName == null)
            {
                return visibleAttribute.Visible;
            }
            return GetIsVisibleByMethod(memberInfo, data, methodName);
        }

        private static bool GetIsVisibleByMethod(MemberInfo memberInfo, object data, string methodName)
        {
            MethodInfo method = memberInfo.GetDataType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null || !method.MethodIsValidBooleanMethod())
            {
                return true;
            }
            else
            {
                return (bool)method.Invoke(data, null);
            }
        }

        /// <summary>
        /// Attribute-named methods are looked up on this type. A Type is used as it is, and any
        /// other member uses its declaring type, so for a property Length declared on class Pipe a
        /// method named by its attribute is searched on Pipe.
        /// </summary>
        private static Type GetDataType(this MemberInfo memberInfo)
        {
            var type = memberInfo as Type;
            if (type != null)
            {
                return type;
            }
            return memberInfo.DeclaringType;
        }

        /// <summary>
        /// Requires an exact bool return and no parameters. The static and instance visibility
        /// checks and the editability check all use it.
        /// </summary>
        private static bool MethodIsValidBooleanMethod(this MethodInfo method)
        {
            return !method.GetParameters().Any() && method.ReturnType == typeof(bool);
        }

        /// <summary>
        /// Decides visibility from plugin usage instead of attributes. A Type is checked as a whole
        /// with a null property name, and any other member is checked as a property of its
        /// declaring type. The member is visible when either the licensed and active native modules
        /// or the exposed data types in use mark it as relevant. Both services are resolved from
        /// the service locator on every call, so the container must be set up before this is used.
        /// </summary>
        public static bool IsVisibleInNativeAspect(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            Type type;
            string propertyName;
            var memberType = memberInfo as Type;
            if (memberType != null)
            {
                type = memberType;
                propertyName = null;
            }
            else
            {
                type = memberInfo.DeclaringType;
                propertyName = memberInfo.Name;
            }

            // Both checks run before they are combined, so both services must resolve even when
            // the first check alone would already give true.
            bool nativeProperty = CalculationModuleUsageAttributeHelper.IsRelevant(ServiceLocator.Container.Resolve<PluginModuleInfoContainer>().NativeLicensedAndActiveModules, type, propertyName);
            bool exposedProperty = ExposedDataUsageAttributeHelper.IsRelevant(ServiceLocator.Container.Resolve<ModuleHostProvider>().UsedExposedDataTypes, type, propertyName);

            return nativeProperty || exposedProperty;
        }

        /// <summary>
        /// Context-dependent visibility. Members without a VisibleAttribute are visible, and with
        /// one only the output method name is consulted; the VisibleInOutput and Visible flags are
        /// not read here.
        /// </summary>
        internal static bool GetIsVisibleByContext(this MemberInfo memberInfo, DataContainerContext dataContainerContext)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var visibileAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.VisibleAttribute>();
            var isVisible = visibileAttribute == null || GetIsVisibleByContext(visibileAttribute, memberInfo, dataContainerContext);

            return isVisible;
        }

        private static bool GetIsVisibleByContext(this Gardavik.ComponentModel.DataAnnotations.VisibleAttribute visibleAttribute, MemberInfo memberInfo, DataContainerContext dataContainerContext)
        {
            string methodName = visibleAttribute.VisibleInOutputMethodName;
            // No method name means visible, and the method is consulted only when a name is set.
            var isVisible = methodName == null || GetIsVisibleByMethodByContext(memberInfo, methodName, dataContainerContext);

            return isVisible;
        }

        /// <summary>
        /// The method must be static, take exactly one parameter of exactly type
        /// DataContainerContext and return bool. Anything else counts as visible, including a
        /// parameterless method that the other visibility checks would accept. The is var pattern
        /// captures the parameter array inside the condition, so GetParameters is called only once.
        /// </summary>
        private static bool GetIsVisibleByMethodByContext(MemberInfo memberInfo, string methodName, DataContainerContext dataContainerContext)
        {
            var dataType = memberInfo.GetDataType();
            MethodInfo method = dataType.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            var methodIsValid = method != null && method.GetParameters() is var methodParameters && methodParameters.Length == 1 && methodParameters[0].ParameterType == typeof(DataContainerContext) && method.ReturnType == typeof(bool);

            if (!methodIsValid)
            {
                return true;
            }
            // The context is passed as the single argument, with a null target because the method
            // is static.
            var isVisible = (bool)method.Invoke(null, new object[] { dataContainerContext });
            return isVisible;
        }

        /// <summary>
        /// Returns the attribute's scheme converted through ToColorScheme, or default(ColorScheme)
        /// when there is no ColorSchemeAttribute. In that case the DiscreteVividAndColorBlindSafe
        /// value that the Try method puts into its out parameter is discarded here.
        /// </summary>
        public static ColorScheme GetColorScheme(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            ColorScheme colorScheme;
            if (!memberInfo.TryGetColorScheme(out colorScheme))
            {
                colorScheme = default(ColorScheme);
            }
            return colorScheme;
        }

        private static bool TryGetColorScheme(this MemberInfo memberInfo, out ColorScheme colorScheme)
        {
            var colorSchemeAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.ColorSchemeAttribute>();
            colorScheme = colorSchemeAttribute != null ? colorSchemeAttribute.ColorScheme.ToColorScheme() : ColorScheme.DiscreteVividAndColorBlindSafe;

            return colorSchemeAttribute != null;
        }

        /// <summary>
        /// NaN marks an unset bound, so a missing attribute and an attribute whose Minimum is NaN
        /// both give false. A bound of 0 is a real value and gives true.
        /// </summary>
        public static bool TryGetMinimumColorValue(this MemberInfo memberInfo, out double minimum)
        {
            var colorSchemeAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.ColorSchemeAttribute>();
            minimum = colorSchemeAttribute?.Minimum ?? double.NaN;

            return !double.IsNaN(minimum);
        }

        /// <summary>
        /// Follows the same NaN convention for the upper bound as TryGetMinimumColorValue.
        /// </summary>
        public static bool TryGetMaximumColorValue(this MemberInfo memberInfo, out double maximum)
        {
            var colorSchemeAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.ColorSchemeAttribute>();
            maximum = colorSchemeAttribute?.Maximum ?? double.NaN;

            return !double.IsNaN(maximum);
        }

        /// <summary>
        /// Returns default(FlowType), the enum value 0, when there is no
        /// FlowVisualizationAttribute.
        /// </summary>
        public static Gardavik.ComponentModel.DataAnnotations.FlowType GetFlowType(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            Gardavik.ComponentModel.DataAnnotations.FlowType flowType;
            if (!memberInfo.TryGetFlowType(out flowType))
            {
                flowType = default(Gardavik.ComponentModel.DataAnnotations.FlowType);
            }
            return flowType;
        }

        private static bool TryGetFlowType(this MemberInfo memberInfo, out Gardavik.ComponentModel.DataAnnotations.FlowType flowType)
        {
            var flowVisualizationAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.FlowVisualizationAttribute>();
            flowType = flowVisualizationAttribute?.FlowType ?? default(Gardavik.ComponentModel.DataAnnotations.FlowType);

            return flowVisualizationAttribute != null;
        }

        /// <summary>
        /// Returns Black only when the member has no FlowVisualizationAttribute. With the attribute
        /// its Color is returned as set, even Color.Empty.
        /// </summary>
        public static Color GetFlowColor(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            Color color;
            if (!memberInfo.TryGetFlowColor(out color))
            {
                color = Color.Black;
            }
            return color;
        }

        private static bool TryGetFlowColor(this MemberInfo memberInfo, out Color color)
        {
            var flowVisualizationAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.FlowVisualizationAttribute>();
            color = flowVisualizationAttribute?.Color ?? Color.Empty;

            return flowVisualizationAttribute != null;
        }

        /// <summary>
        /// Returns null rather than an empty string, both when there is no DisplayValueAttribute
        /// and when the attribute names no conversion method, unlike the text getters above.
        /// </summary>
        public static string GetDisplayValueConversionMethodName(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string methodName;
            if (!memberInfo.TryGetDisplayValueConversionMethodName(out methodName))
            {
                methodName = null;
            }
            return methodName;
        }

        private static bool TryGetDisplayValueConversionMethodName(this MemberInfo memberInfo, out string methodName)
        {
            var displayValueAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.DisplayValueAttribute>();
            methodName = displayValueAttribute?.ConversionMethodName;

            return displayValueAttribute != null;
        }

        /// <summary>
        /// This calls Attribute.GetCustomAttribute directly, with inherit true, which behaves like
        /// the private helper. Returns false and None when no IconAttribute is present or it names
        /// no icon. memberInfo is not checked for null here.
        /// </summary>
        public static bool TryGetIconType(this MemberInfo memberInfo, out Gardavik.ComponentModel.DataAnnotations.IconType iconType)
        {
            var iconAttribute = Attribute.GetCustomAttribute(memberInfo, typeof(Gardavik.ComponentModel.DataAnnotations.IconAttribute), true) as Gardavik.ComponentModel.DataAnnotations.IconAttribute;
            iconType = iconAttribute?.IconType ?? Gardavik.ComponentModel.DataAnnotations.IconType.None;

            return iconType != Gardavik.ComponentModel.DataAnnotations.IconType.None;
        }

        /// <summary>
        /// Namespace and keyword come from two different attributes, HelpUrlAttribute and
        /// HelpAttribute. Either may be present without the other, and each missing value becomes
        /// an empty string.
        /// </summary>
        public static string GetHelpNamespace(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string helpNamespace;
            if (!memberInfo.TryGetHelpNamespace(out helpNamespace))
            {
                helpNamespace = string.Empty;
            }
            return helpNamespace;
        }

        private static bool TryGetHelpNamespace(this MemberInfo memberInfo, out string helpNamespace)
        {
            var helpAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.HelpUrlAttribute>();
            helpNamespace = helpAttribute?.GetNamespace();

            return helpNamespace != null;
        }

        public static string GetHelpKeyword(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string keyword;
            if (!memberInfo.TryGetHelpKeyword(out keyword))
            {
                keyword = string.Empty;
            }
            return keyword;
        }

        private static bool TryGetHelpKeyword(this MemberInfo memberInfo, out string keyword)
        {
            var helpAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.HelpAttribute>();
            keyword = helpAttribute?.Keyword;

            return keyword != null;
        }

        /// <summary>
        /// Layout flags are true only when a LayoutAttribute is present and the matching flag is
        /// set, so a missing attribute means false.
        /// </summary>
        public static bool GetSuppressCaption(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool suppressed;
            return memberInfo.TryGetSuppressCaption(out suppressed) && suppressed;
        }

        private static bool TryGetSuppressCaption(this MemberInfo memberInfo, out bool suppressed)
        {
            var layoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.LayoutAttribute>();
            suppressed = layoutAttribute?.SuppressCaption ?? false;

            return layoutAttribute != null;
        }

        /// <summary>
        /// Reports whether the attribute is present, and suppressed is false when it is missing.
        /// </summary>
        internal static bool TryGetSuppressVisibilityChange(this MemberInfo memberInfo, out bool suppressed)
        {
            var layoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.LayoutAttribute>();
            suppressed = layoutAttribute?.SuppressVisibilityChange ?? false;

            return layoutAttribute != null;
        }

        /// <summary>
        /// Has the opposite default to the other layout flags: no LayoutAttribute means initially
        /// visible, and with the attribute its InitialVisibility decides.
        /// </summary>
        internal static bool GetInitialVisibility(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool initialVisibility;
            // With no attribute the || short-circuits to true without reading initialVisibility.
            return !memberInfo.TryGetInitialVisibility(out initialVisibility) || initialVisibility;
        }

        private static bool TryGetInitialVisibility(this MemberInfo memberInfo, out bool initialVisibility)
        {
            var layoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.LayoutAttribute>();
            initialVisibility = layoutAttribute?.InitialVisibility ?? true;

            return layoutAttribute != null;
        }

        internal static bool GetSuppressPositionChange(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool suppressed;
            return memberInfo.TryGetSuppressPositionChange(out suppressed) && suppressed;
        }

        private static bool TryGetSuppressPositionChange(this MemberInfo memberInfo, out bool suppressed)
        {
            var layoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.LayoutAttribute>();
            suppressed = layoutAttribute?.SuppressPositionChange ?? false;

            return layoutAttribute != null;
        }

        /// <summary>
        /// Page break is inserted only when a LayoutAttribute is present and its InsertPageBreak is
        /// set.
        /// </summary>
        public static bool GetInsertPageBreak(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool inserted;
            return memberInfo.TryGetInsertPageBreak(out inserted) && inserted;
        }

        private static bool TryGetInsertPageBreak(this MemberInfo memberInfo, out bool inserted)
        {
            var layoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.LayoutAttribute>();
            inserted = layoutAttribute?.InsertPageBreak ?? false;

            return layoutAttribute != null;
        }

        /// <summary>
        /// Table flags follow the same rule on TableLayoutAttribute: each getter down to
        /// GetShowAsValueList returns true only when the attribute is present and the matching
        /// property is true.
        /// </summary>
        public static bool GetTableAllowsEdit(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool allowEdit;
            return memberInfo.TryGetTableAllowsEdit(out allowEdit) && allowEdit;
        }

        private static bool TryGetTableAllowsEdit(this MemberInfo memberInfo, out bool allowed)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            allowed = tableLayoutAttribute?.AllowEdit ?? false;

            return tableLayoutAttribute != null;
        }

        public static bool GetSuppress3DVisualization(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool suppressed;
            return memberInfo.TryGetSuppress3DVisualization(out suppressed) && suppressed;
        }

        private static bool TryGetSuppress3DVisualization(this MemberInfo memberInfo, out bool suppressed)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            suppressed = tableLayoutAttribute?.Suppress3DVisualization ?? false;

            return tableLayoutAttribute != null;
        }

        public static bool GetSuppressContainerColumns(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool suppressed;
            return memberInfo.TryGetSuppressContainerColumns(out suppressed) && suppressed;
        }

        private static bool TryGetSuppressContainerColumns(this MemberInfo memberInfo, out bool suppressed)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            suppressed = tableLayoutAttribute?.SuppressContainerColumns ?? false;

            return tableLayoutAttribute != null;
        }

        public static bool GetSuppressColumnHeaders(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool suppressed;
            return memberInfo.TryGetSuppressColumnHeaders(out suppressed) && suppressed;
        }

        private static bool TryGetSuppressColumnHeaders(this MemberInfo memberInfo, out bool suppressed)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            suppressed = tableLayoutAttribute?.SuppressColumnHeaders ?? false;

            return tableLayoutAttribute != null;
        }

        public static bool GetUseShortColumnHeaders(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool used;
            return memberInfo.TryGetUseShortColumnHeaders(out used) && used;
        }

        private static bool TryGetUseShortColumnHeaders(this MemberInfo memberInfo, out bool used)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            used = tableLayoutAttribute?.UseShortColumnHeaders ?? false;

            return tableLayoutAttribute != null;
        }

        public static bool GetSuppressReferences(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool suppressed;
            return memberInfo.TryGetSuppressReferences(out suppressed) && suppressed;
        }

        private static bool TryGetSuppressReferences(this MemberInfo memberInfo, out bool suppressed)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            suppressed = tableLayoutAttribute?.SuppressReferences ?? false;

            return tableLayoutAttribute != null;
        }

        public static bool GetShowAsValueList(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool showAsValueList;
            return memberInfo.TryGetShowAsValueList(out showAsValueList) && showAsValueList;
        }

        private static bool TryGetShowAsValueList(this MemberInfo memberInfo, out bool showAsValueList)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            showAsValueList = tableLayoutAttribute?.ShowAsValueList ?? false;

            return tableLayoutAttribute != null;
        }

        /// <summary>
        /// Reports attribute presence rather than whether a style is set, so true can come with a
        /// null rowStyle.
        /// </summary>
        public static bool TryGetRowStyle(this MemberInfo memberInfo, out string rowStyle)
        {
            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            rowStyle = tableLayoutAttribute?.RowStyle;

            return tableLayoutAttribute != null;
        }

        /// <summary>
        /// Each of the four width getters returns the matching TableLayoutAttribute width, or a
        /// default-constructed TypographyWidth when the member has no TableLayoutAttribute.
        /// </summary>
        public static Gardavik.ComponentModel.DataAnnotations.TypographyWidth GetContainerTagNumberColumnWidth(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            return tableLayoutAttribute?.ContainerTagNumberColumnTypographyWidth ?? new Gardavik.ComponentModel.DataAnnotations.TypographyWidth();
        }

        public static Gardavik.ComponentModel.DataAnnotations.TypographyWidth GetContainerNameColumnWidth(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            return tableLayoutAttribute?.ContainerNameColumnTypographyWidth ?? new Gardavik.ComponentModel.DataAnnotations.TypographyWidth();
        }

        public static Gardavik.ComponentModel.DataAnnotations.TypographyWidth GetTableWidth(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            return tableLayoutAttribute?.TableTypographyWidth ?? new Gardavik.ComponentModel.DataAnnotations.TypographyWidth();
        }

        public static Gardavik.ComponentModel.DataAnnotations.TypographyWidth GetTableHeaderWidth(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            var tableLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.TableLayoutAttribute>();
            return tableLayoutAttribute?.TableHeaderTypographyWidth ?? new Gardavik.ComponentModel.DataAnnotations.TypographyWidth();
        }

        /// <summary>
        /// Read from GroupLayoutAttribute, not from the table or general layout attributes.
        /// </summary>
        public static bool GetUseTagNumber(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool used;
            return memberInfo.TryGetUseTagNumber(out used) && used;
        }

        private static bool TryGetUseTagNumber(this MemberInfo memberInfo, out bool used)
        {
            var groupLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.GroupLayoutAttribute>();
            used = groupLayoutAttribute?.UseTagNumber ?? false;

            return groupLayoutAttribute != null;
        }

        /// <summary>
        /// Both container page-break flags come from RepeatClusterLayoutAttribute and are false
        /// when it is missing.
        /// </summary>
        public static bool GetInsertContainerPageBreak(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool inserted;
            return memberInfo.TryGetInsertContainerPageBreak(out inserted) && inserted;
        }

        private static bool TryGetInsertContainerPageBreak(this MemberInfo memberInfo, out bool inserted)
        {
            var repeatClusterLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.RepeatClusterLayoutAttribute>();
            inserted = repeatClusterLayoutAttribute?.InsertContainerPageBreak ?? false;

            return repeatClusterLayoutAttribute != null;
        }

        public static bool GetSuppressFirstContainerPageBreak(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool inserted;
            return memberInfo.TryGetSuppressFirstContainerPageBreak(out inserted) && inserted;
        }

        private static bool TryGetSuppressFirstContainerPageBreak(this MemberInfo memberInfo, out bool inserted)
        {
            var repeatClusterLayoutAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.RepeatClusterLayoutAttribute>();
            inserted = repeatClusterLayoutAttribute?.SuppressFirstContainerPageBreak ?? false;

            return repeatClusterLayoutAttribute != null;
        }

        /// <summary>
        /// Returns default(RenderingType), the enum value 0, when there is no ProcessAttribute.
        /// </summary>
        public static Gardavik.ComponentModel.DataAnnotations.RenderingType GetRenderingType(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            Gardavik.ComponentModel.DataAnnotations.RenderingType renderingType;
            if (!memberInfo.TryGetRenderingType(out renderingType))
            {
                renderingType = default(Gardavik.ComponentModel.DataAnnotations.RenderingType);
            }
            return renderingType;
        }

        private static bool TryGetRenderingType(this MemberInfo memberInfo, out Gardavik.ComponentModel.DataAnnotations.RenderingType renderingType)
        {
            var processAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.ProcessAttribute>();
            renderingType = processAttribute?.RenderingType ?? default(Gardavik.ComponentModel.DataAnnotations.RenderingType);

            return processAttribute != null;
        }

        /// <summary>
        /// The lookup for PropertyEditAttribute also matches attributes derived from it, such as
        /// the numeric edit attribute used by the layout methods. AllowEdit, IsEditSwitch and
        /// AssociatedEditSwitch are therefore read from those attributes as well.
        /// </summary>
        public static bool GetAllowEdit(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool allowEdit;
            return memberInfo.TryGetAllowEdit(out allowEdit) && allowEdit;
        }

        private static bool TryGetAllowEdit(this MemberInfo memberInfo, out bool allowed)
        {
            var propertyEditAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.PropertyEditAttribute>();
            allowed = propertyEditAttribute?.AllowEdit ?? false;

            return propertyEditAttribute != null;
        }

        public static bool GetIsEditSwitch(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            bool allowEdit;
            return memberInfo.TryGetIsEditSwitch(out allowEdit) && allowEdit;
        }
        private static bool TryGetIsEditSwitch(this MemberInfo memberInfo, out bool allowed)
        {
            var propertyEditAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.PropertyEditAttribute>();
            allowed = propertyEditAttribute?.IsEditSwitch ?? false;

            return propertyEditAttribute != null;
        }

        /// <summary>
        /// Returns the associated edit switch name, or null when there is no PropertyEditAttribute
        /// or it names none.
        /// </summary>
        public static string GetAssociatedEditSwitch(this MemberInfo memberInfo)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }

            string editSwitchName;
            return memberInfo.TryGetAssociatedEditSwitch(out editSwitchName) ? editSwitchName : null;
        }

        private static bool TryGetAssociatedEditSwitch(this MemberInfo memberInfo, out string editSwitchName)
        {
            var propertyEditAttribute = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.PropertyEditAttribute>();
            editSwitchName = propertyEditAttribute?.AssociatedEditSwitch;

            return propertyEditAttribute != null;
        }

        /// <summary>
        /// Editable unless IsEditableMethodName names a parameterless, bool-returning instance
        /// method that returns false when invoked on data. For example, IsEditableMethodName =
        /// "CanEdit" with bool CanEdit() =&gt; false on the data object gives false.
        /// </summary>
        public static bool GetIsEditable(this MemberInfo memberInfo, object data)
        {
            if (memberInfo == null) { throw new ArgumentNullException(nameof(memberInfo)); }
            if (data == null) { throw new ArgumentNullException(nameof(data)); }

            var methodName = memberInfo.GetCustomAttribute<Gardavik.ComponentModel.DataAnnotations.PropertyEditAttribute>().IsEditableMethodName;

            bool isEditable;
            // The || chain reads: no method name gives true, a method that cannot be used gives
            // true, and otherwise the method's answer decides.
            return methodName == null || !TryGetIsEditableByMethod(memberInfo, methodName, data, out isEditable) || isEditable;
        }

        /// <summary>
        /// Searches instance methods only and invokes them on data. isEditable is set to false on
        /// failure, but GetIsEditable ignores it in that case.
        /// </summary>
        private static bool TryGetIsEditableByMethod(MemberInfo memberInfo, string methodName, object data, out bool isEditable)
        {
            MethodInfo method = memberInfo.GetDataType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null || !method.MethodIsValidBooleanMethod())
            {
                isEditable = false;
                return false;
            }
            else
            {
                isEditable = (bool)method.Invoke(data, null);
                return true;
            }
        }

        /// <summary>
        /// Searches with inherit set to true, so attributes on base members count, and returns null
        /// when none is found. Attribute.GetCustomAttribute throws AmbiguousMatchException when
        /// more than one matching attribute is present.
        /// </summary>
        private static T GetCustomAttribute<T>(this MemberInfo memberInfo) where T : Attribute
        {
            return (T)Attribute.GetCustomAttribute(memberInfo, typeof(T), true);
        }
    }
}
