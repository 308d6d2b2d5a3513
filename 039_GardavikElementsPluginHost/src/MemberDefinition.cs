using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;
using ColorScheme = Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel.ColorScheme;

namespace Gardavik.Elements.PluginHost
{
    /// <summary>
    /// Contains information about a member of a data definition.
    /// </summary>
    /// <remarks><para>Should <b>not</b> be accessed prior to instantiating the main ribbon menu.</para></remarks>
    public class MemberDefinition : DefinitionBase
    {
        /// <summary>
        /// Gets the type identifier of this member definition, generated per instance.
        /// </summary>
        public override Guid TypeId { get; } = Guid.NewGuid();

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberDefinition" /> class.
        /// </summary>
        /// <param name="property">The property.</param>
        /// <param name="dataDefinition">The data definition that declares this member.</param>
        /// <param name="pluginModule">The plug-in module.</param>
        public MemberDefinition(PropertyInfo property, DataDefinitionBase dataDefinition, ModuleBase pluginModule)
        {
            // Only the data definition is required, since Equals and GetHashCode call it without a
            // null check.
            DataDefinition = dataDefinition ?? throw new ArgumentNullException(nameof(dataDefinition));
            Property = property;
            PluginModule = pluginModule;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberDefinition" /> class.
        /// </summary>
        /// <param name="method">The method.</param>
        /// <param name="dataDefinition">The data definition that declares this member.</param>
        /// <param name="pluginModule">The plug-in module.</param>
        public MemberDefinition(MethodInfo method, DataDefinitionBase dataDefinition, ModuleBase pluginModule)
        {
            DataDefinition = dataDefinition ?? throw new ArgumentNullException(nameof(dataDefinition));
            Method = method;
            PluginModule = pluginModule;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemberDefinition" /> class.
        /// </summary>
        /// <remarks>
        /// For serialization.
        /// </remarks>
        internal MemberDefinition()
        {
        }

        /// <summary>
        /// Gets the property that declares this member.
        /// </summary>
        internal virtual PropertyInfo Property { get; }

        internal virtual MethodInfo Method { get; }

        /// <summary>
        /// Gets the data definition that declares this member.
        /// </summary>
        public virtual DataDefinitionBase DataDefinition { get; }

        /// <summary>
        /// Gets the plug-in module that declares this member.
        /// </summary>
        public virtual ModuleBase PluginModule { get; }

        /// <summary>
        /// Determines whether the specified <see cref="MemberDefinition"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="MemberDefinition"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="MemberDefinition"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(MemberDefinition other)
        {
            if (other == null)
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Two definitions are equal when they have the same property, the same method and an
            // equal data definition; the module is not compared.
            return Equals(Property, other.Property) &&
                   Equals(Method, other.Method) &&
                   DataDefinition.Equals(other.DataDefinition);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            // The type must match exactly, so a subclass never equals a base instance.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((MemberDefinition)obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            unchecked
            {
                // This hashes the same fields that Equals compares, so equal definitions give
                // equal hash codes.
                int hashCode = DataDefinition.GetHashCode();
                hashCode = (hashCode * 397) ^ (Property?.GetHashCode() ?? 0);
                hashCode = (hashCode * 397) ^ (Method?.GetHashCode() ?? 0);
                return hashCode;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="MemberDefinition"/> instances have equal value.
        /// </summary>
        /// <param name="left">A <see cref="MemberDefinition"/> to compare.</param>
        /// <param name="right">The <see cref="MemberDefinition"/> to compare with <paramref name="left"/>.</param>
        /// <returns>
        /// <b>True</b> if <paramref name="left"/> is equal to <paramref name="right"/>; otherwise, <b>false</b>.
        /// </returns>
        public static bool operator ==(MemberDefinition left, MemberDefinition right)
        {
            // This calls the static object.Equals, which handles null on either side before
            // calling the override.
            return Equals(left, right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="MemberDefinition"/> instances have non-equal value.
        /// </summary>
        /// <param name="left">A <see cref="MemberDefinition"/> to compare.</param>
        /// <param name="right">The <see cref="MemberDefinition"/> to compare with <paramref name="left"/>.</param>
        /// <returns>
        /// <b>True</b> if <paramref name="left"/> is unequal to <paramref name="right"/>; otherwise, <b>false</b>.
        /// </returns>
        public static bool operator !=(MemberDefinition left, MemberDefinition right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Gets the base member meta-data of the member; either a <see cref="Property" /> or a
        /// <see cref="Method" />.
        /// </summary>
        public virtual MemberInfo Member => Property ?? (MemberInfo)Method;

        /// <summary>
        /// Gets the name of the member.
        /// </summary>
        public virtual string MemberName => Member?.Name;

        /// <summary>
        /// Gets the type of the underlying member.
        /// </summary>
        public virtual Type MemberType => Property?.PropertyType ?? Method?.ReturnType;

        /// <summary>
        /// Returns a value indicating whether this instance represents a member with the specified
        /// data definition ID and name.
        /// </summary>
        /// <param name="dataDefinitionId">The data definition ID of the member to match.</param>
        /// <param name="memberName">The name of the member to match.</param>
        /// <returns><b>True</b> if this instance represents the member; otherwise, <b>false</b>.</returns>
        public virtual bool Matches(Guid dataDefinitionId, string memberName)
        {
            // The name comparison is case sensitive and ordinal.
            return DataDefinition.TypeId == dataDefinitionId && MemberName == memberName;
        }

        /// <summary>
        /// Gets the caption attribute (<see cref="CaptionAttribute" />) value that is defined
        /// for the member.
        /// </summary>
        public override string Caption
        {
            get
            {
                MemberInfo member = Member;
                if (member == null)
                {
                    return null;
                }

                return member.GetCaption();
            }
        }

        /// <summary>
        /// Gets the short caption attribute (<see cref="ShortCaptionAttribute" />) value that is defined
        /// for the member.
        /// </summary>
        public virtual string ShortCaption
        {
            get
            {
                MemberInfo member = Member;
                if (member == null)
                {
                    return null;
                }

                return member.GetShortCaption();
            }
        }

        /// <summary>
        /// Gets the category attribute (<see cref="CategoryAttribute" />) value indicating to which
        /// category the member belongs.
        /// </summary>
        public virtual string Category
        {
            get
            {
                MemberInfo member = Member;
                if (member == null)
                {
                    return null;
                }

                return member.GetCategory();
            }
        }

        /// <summary>
        /// Gets the unit of measurement attribute (<see cref="UnitOfMeasurementAttribute"/>) value of the member.
        /// </summary>
        public virtual string UnitOfMeasurement
        {
            get
            {
                MemberInfo member = Member;
                if (member == null)
                {
                    return null;
                }

                return member.GetUnitOfMeasurement();
            }
        }

        /// <summary>
        /// Gets the reference attribute (<see cref="ReferenceAttribute" />) value that is defined
        /// for the member.
        /// </summary>
        public virtual string Reference
        {
            get
            {
                MemberInfo member = Member;
                if (member == null)
                {
                    return null;
                }

                return member.GetReference();
            }
        }

        /// <summary>
        /// Gets the data format string attribute (<see cref="DataFormatStringAttribute" />) value
        /// that is defined for the member.
        /// </summary>
        public virtual string DataFormatString
        {
            get
            {
                MemberInfo member = Member;
                if (member == null)
                {
                    return null;
                }

                return member.GetDataFormatString();
            }
        }

        /// <summary>
        /// Gets the value of null-display attribute of this member.
        /// </summary>
        public virtual string NullDisplayText
        {
            get
            {
                MemberInfo member = Member;
                if (member == null)
                {
                    return null;
                }

                return member.GetNullDisplayText();
            }
        }

        /// <summary>
        /// Gets the horizontal align as configured with <see cref="HorizontalAlignAttribute"/> on
        /// the member.
        /// </summary>
        public virtual HorizontalAlign HorizontalAlign => Member == null ? default(HorizontalAlign) : Member.GetHorizontalAlign();

        /// <summary>
        /// Gets the typography width as configured with <see cref="ColumnWidthAttribute"/> on the
        /// member.
        /// </summary>
        public virtual TypographyWidth ColumnWidth => Member == null ? default(TypographyWidth) : Member.GetColumnWidth();

        /// <summary>
        /// Gets a value indicating whether the member is allowed to be edited. Using the
        /// <see cref="AllowEditAttribute"/> can affect the value.
        /// </summary>
        public virtual bool GetAllowEdit => Member != null && Member.GetAllowEdit();

        /// <summary>
        /// Gets a value indicating whether the member is visible, initially.
        /// </summary>
        public virtual bool IsVisible
        {
            get
            {
                bool defaultVisible = false;
                // When the member sets no visibility attribute, output members are visible by
                // default and input members are hidden. A definition with no member is never
                // visible.
                if (Member != null && !Member.TryGetIsVisible(inOutput: true, isVisible: out defaultVisible))
                {
                    defaultVisible = !IsInput;
                }

                return defaultVisible;
            }
        }

        /// <summary>
        /// Gets the name of the module.
        /// </summary>
        public virtual string ModuleName => PluginModule?.TypeName;

        /// <summary>
        /// Returns a value indicating whether the specified data item contains this member, and sets
        /// a reference to the value of this member.
        /// </summary>
        /// <param name="data">The data item for which to retrieve the member value.</param>
        /// <param name="memberValue">The value of the member this instance defines.</param>
        /// <returns><b>True</b> if this instance can represent a member of the specified
        /// data item and the value is initialized; otherwise, <b>false</b>. Also returns false in the case where the
        /// member is defined but the source data item is null.</returns>
        /// <exception cref="ArgumentNullException">data is null.</exception>
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", Justification = "QX: Both data and memberValue can be of any type and cannot be predefined through generic arguments.")]
        public virtual bool TryGetMemberValue(object data, out object memberValue)
        {
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }

            memberValue = null;
            bool result = false;

            try
            {
                // A data item of another type gives false instead of an exception.
                if (DataDefinition.DataType.IsInstanceOfType(data))
                {
                    if (Property != null)
                    {
                        // Reflection failures, including exceptions thrown inside the getter, are
                        // caught below and give false instead of propagating.
                        memberValue = Property.GetValue(data, null);
                        result = true;
                    }
                    else if (Method != null)
                    {
                        memberValue = Method.Invoke(data, null);
                        result = true;
                    }
                }
            }
            catch (Exception ex) when (ex is ArgumentException || ex is TargetException || ex is MethodAccessException || ex is TargetInvocationException || ex is TargetParameterCountException || ex is InvalidOperationException || ex is NotSupportedException)
            {
                memberValue = null;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Gets the <see cref="Type" /> of which the value for this member is displayed, such as a
        /// <see cref="string" />.
        /// </summary>
        /// <value>The type of the value for this member.</value>
        public virtual Type DisplayMemberType => DisplayValueConversionMethod?.ReturnType ?? MemberType;

        /// <summary>
        /// Returns a value indicating whether the specified data item contains this member, as well as the value for displaying.
        /// </summary>
        /// <param name="data">The data item for which to retrieve the member value.</param>
        /// <param name="memberValue">The display value of the member this instance defines.</param>
        /// <returns><b>True</b> if this instance can represent a member of the specified
        /// data item and the value is initialized; otherwise, <b>false</b>. Also returns false in the case where the
        /// member is defined but the source data item is null.</returns>
        /// <exception cref="ArgumentNullException">data is null.</exception>
        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", Justification = "QX: Both data and memberValue can be of any type and cannot be predefined through generic arguments.")]
        public virtual bool TryGetDisplayMemberValue(object data, out object memberValue)
        {
            // The display conversion runs only when the raw value was read. Exceptions thrown by
            // the conversion itself are not caught.
            bool valueAvailable = TryGetMemberValue(data, out memberValue);

            if (valueAvailable && DisplayValueConversionMethod != null)
            {
                // A static converter gets the raw value as its only argument; an instance
                // converter is called on the data item with no arguments.
                memberValue = DisplayValueConversionMethod.IsStatic ?
                    DisplayValueConversionMethod.Invoke(null, new[] { memberValue }) :
                    DisplayValueConversionMethod.Invoke(data, null);
            }

            return valueAvailable;
        }

        /// <summary>
        /// This is looked up again on each access, so each display read repeats the reflection
        /// lookup.
        /// </summary>
        private MethodInfo DisplayValueConversionMethod
        {
            get
            {
                MethodInfo methodInfo = null;
                string methodName = Member?.GetDisplayValueConversionMethodName();
                if (methodName != null)
                {
                    BindingFlags methodFlags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
                    // Non-public and static methods are also searched. An overloaded name makes
                    // GetMethod throw an AmbiguousMatchException.
                    methodInfo = DataDefinition.DataType.GetMethod(methodName, methodFlags);

                    // A name that matches no method gives a null methodInfo, which stays null
                    // without being passed to the validators below.
                    if (methodInfo == null ||
                        (!DisplayValueConversionMethodIsValidStaticMethod(methodInfo) &&
                        !DisplayValueConversionMethodIsValidInstanceMethod(methodInfo)))
                    {
                        methodInfo = null;
                    }
                }

                return methodInfo;
            }
        }

        private bool DisplayValueConversionMethodIsValidStaticMethod(MethodInfo method)
        {
            // SingleOrDefault throws when there are two or more parameters.
            ParameterInfo parameter = method.GetParameters().SingleOrDefault();
            return method.IsStatic &&
                   parameter != null &&
                   !parameter.IsOut &&
                   !parameter.IsRetval &&
                   parameter.ParameterType == MemberType &&
                   method.ReturnType != typeof(void);
        }

        private static bool DisplayValueConversionMethodIsValidInstanceMethod(MethodInfo method)
        {
            ParameterInfo parameter = method.GetParameters().SingleOrDefault();
            return !method.IsStatic && parameter == null && method.ReturnType != typeof(void);
        }

        /// <summary>
        /// Gets the color scheme attribute (<see cref="ColorSchemeAttribute" />) value indicating
        /// what color theme the data item can have.
        /// </summary>
        public virtual ColorScheme ColorScheme => Member?.GetColorScheme() ?? default(ColorScheme);

        /// <summary>
        /// Gets the minimum color value of the member as newly defined with the color scheme
        /// attribute (<see cref="ColorSchemeAttribute" />).
        /// </summary>
        /// <value>The minimum color value.</value>
        public virtual double? MinimumColorValue
        {
            get
            {
                if (Member != null && Member.TryGetMinimumColorValue(out double minColorValue))
                {
                    return minColorValue;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the maximum color value of the member as newly defined with the color scheme
        /// attribute (<see cref="ColorSchemeAttribute" />).
        /// </summary>
        /// <value>The maximum color value.</value>
        public virtual double? MaximumColorValue
        {
            get
            {
                if (Member != null && Member.TryGetMaximumColorValue(out double maxColorValue))
                {
                    return maxColorValue;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating that the data definition that defines this member is defined as
        /// input, based on the type of base definition.
        /// </summary>
        /// <value><b>True</b> if the data definition declaring this member is defined
        /// as input; otherwise, <b>false</b>.</value>
        public virtual bool IsInput => DataDefinition is AspectDefinitionBase;
    }
}
