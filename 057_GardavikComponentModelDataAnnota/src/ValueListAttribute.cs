/*
 * Marks a class-typed property whose allowed values come from a method on the declaring type, and
 * checks that setup by reflection. The constructor only stores three names: the values method, and
 * the key and display members on the property's type. ValidateMemberNames runs the checks in a
 * fixed order: property type, key member, display member, then values method. It stops at the
 * first failure with InvalidOperationException, so a wrong key name is reported even when the
 * values method is also wrong.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// AllowMultiple is false, so a property carries at most one value list.
    /// </summary>
    [AttributeUsage( AttributeTargets.Property, AllowMultiple = false, Inherited = true )]
    public sealed class ValueListAttribute : Attribute
    {
        /// <summary>
        /// No name is checked here. A null name later makes the matching reflection lookup throw
        /// ArgumentNullException instead of the InvalidOperationException used for other bad names.
        /// </summary>
        public ValueListAttribute( string valuesMethodName, string keyMemberName, string displayMemberName )
        {
            ValuesMethodName = valuesMethodName;
            KeyMemberName = keyMemberName;
            DisplayMemberName = displayMemberName;
        }

        public string ValuesMethodName { get; private set; }

        public string KeyMemberName { get; private set; }

        public string DisplayMemberName { get; private set; }

        /// <summary>Method called by Model builder to validate the assigned values.</summary>
        public void ValidateMemberNames( Type declaringType, Type propertyType )
        {
            // declaringType is where the values method is looked up. propertyType is the
            // attributed property's type and must be exactly the element type that method returns.
            if ( declaringType == null )
            {
                throw new ArgumentNullException( "declaringType" );
            }

            if ( propertyType == null )
            {
                throw new ArgumentNullException( "propertyType" );
            }

            ValidateProperty( propertyType );
            ValidateKeyMemberProperty( propertyType );
            ValidateDisplayMemberProperty( propertyType );
            ValidateValuesMethod( declaringType, propertyType );
        }

        private static void ValidateProperty( Type propertyType )
        {
            // IsClass is false for structs, enums and interfaces; string and array types pass.
            if ( !propertyType.IsClass )
            {
                throw new InvalidOperationException(
                    string.Format( CultureInfo.InvariantCulture,
                                   "The value-list attribute is specified on a property that is not of type class",
                                   new object[0] ) );
            }
        }

        private void ValidateKeyMemberProperty( Type propertyType )
        {
            // Finds a public property, instance or static, with exactly this case-sensitive name
            // and string type, so an int Id property is not found. GetGetMethod returns only a
            // public getter, so a property whose getter is not public also fails.
            PropertyInfo propertyInfo = propertyType.GetProperty( KeyMemberName, typeof( string ) );
            if ( propertyInfo == null || propertyInfo.GetGetMethod() == null )
            {
                throw new InvalidOperationException(
                    string.Format( CultureInfo.InvariantCulture,
                                   "The value-list attribute is specified with an incorrect key-member argument '{0}'",
                                   KeyMemberName ) );
            }
        }

        private void ValidateDisplayMemberProperty( Type propertyType )
        {
            // Same rule as for the key member: the display member must be a public string property
            // with a public getter.
            PropertyInfo propertyInfo = propertyType.GetProperty( DisplayMemberName, typeof( string ) );
            if ( propertyInfo == null || propertyInfo.GetGetMethod() == null )
            {
                throw new InvalidOperationException(
                    string.Format( CultureInfo.InvariantCulture,
                                   "The value-list attribute is specified with an incorrect display-member argument '{0}'",
                                   DisplayMemberName ) );
            }
        }

        private void ValidateValuesMethod( Type declaringType, Type propertyType )
        {
            // Only public instance methods match, so a static or non-public values method is
            // reported as not found. Several public overloads with this name make GetMethod throw
            // AmbiguousMatchException.
            MethodInfo methodInfo = declaringType.GetMethod( ValuesMethodName, BindingFlags.Instance | BindingFlags.Public );
            if ( methodInfo == null )
            {
                throw new InvalidOperationException( "Values method not found" );
            }

            Type returnType = methodInfo.ReturnType;
            Type[] genericArguments = returnType.GetGenericArguments();
            // The return type must be generic with exactly one type argument equal to
            // propertyType, must implement IEnumerable, and the method must take no parameters.
            // For a Customer property, List<Customer> or IEnumerable<Customer> passes. Customer[]
            // fails because arrays are not generic types, and List<object> fails because the
            // argument must be Customer itself.
            if ( !typeof( IEnumerable ).IsAssignableFrom( returnType ) ||
                 !returnType.IsGenericType ||
                 genericArguments.Length != 1 ||
                 !genericArguments.Contains( propertyType ) ||
                 methodInfo.GetParameters().Any() )
            {
                throw new InvalidOperationException(
                    string.Format( CultureInfo.InvariantCulture,
                                   "The value-list attribute is specified with an incorrect values-method argument '{0}'",
                                   ValuesMethodName ) );
            }
        }
    }
}
