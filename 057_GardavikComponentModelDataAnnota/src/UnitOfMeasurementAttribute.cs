/*
 * Attribute for methods and properties that names a unit of measurement, with optional
 * localization. The unit text and the resource type both live in a private DisplayAttribute.
 * UnitOfMeasurement therefore returns the text exactly as set, while GetUnitOfMeasurement asks
 * DisplayAttribute.GetName to resolve it. With a ResourceType, that call reads the public static
 * property named by the text. Without one, it returns the text itself.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.ComponentModel.DataAnnotations
{
    [SuppressMessage( "Microsoft.Design",
                      "CA1019:DefineAccessorsForAttributeArguments",
                      Justification = "Constructor 'UnitOfMeasurementAttribute(string)' has become obsolete." )]
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class UnitOfMeasurementAttribute : Attribute
    {
        private readonly DisplayAttribute _displayAttribute = new DisplayAttribute();

        public UnitOfMeasurementAttribute() { }

        /// <summary>
        /// Gives the same result as the default constructor followed by setting UnitOfMeasurement,
        /// and each use raises an obsolete warning.
        /// </summary>
        [Obsolete( "Use default constructor with explicit property setter's" )]
        public UnitOfMeasurementAttribute( string unitOfMeasurement )
        {
            UnitOfMeasurement = unitOfMeasurement;
        }

        /// <summary>
        /// Unit of measurement
        /// </summary>
        [SuppressMessage( "Microsoft.Naming",
                          "CA1721:PropertyNamesShouldNotMatchGetMethods",
                          Justification = "The property and method are a matched pair" )]
        public string UnitOfMeasurement
        {
            get
            {
                return _displayAttribute.Name;
            }
            set
            {
                _displayAttribute.Name = value;
            }
        }

        public Type ResourceType
        {
            get
            {
                return _displayAttribute.ResourceType;
            }
            set
            {
                _displayAttribute.ResourceType = value;
            }
        }

        [SuppressMessage( "Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "This method does work using a property of the same name" )]
        public string GetUnitOfMeasurement()
        {
            // Throws InvalidOperationException when ResourceType is set but has no public static
            // property named by UnitOfMeasurement.
            return _displayAttribute.GetName();
        }
    }
}
