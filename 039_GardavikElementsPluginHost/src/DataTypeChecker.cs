/*
 * Decides by reflection whether a type describes a nested, tree-like structure. The type's
 * non-simple properties must be enumerables whose item types repeat the parent's simple
 * properties, and this must hold recursively. The IsSimple extension splits properties into simple
 * and complex. Implements walks each enumerable's item type, compares its simple properties with
 * the root's through AreEquivalent, and recurses into its complex ones, sharing one set of visited
 * item types along a walk. The second IsNested overload first finds a single named complex
 * property anywhere in that tree, then applies the same check to it alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Gardavik.Elements.Common;

namespace Gardavik.Elements.PluginHost
{
    public class DataTypeChecker
    {
        #region Methods

        /// <summary>
        /// Returns true only when the type has at least one complex property and every one of them
        /// passes Implements, so a type with only simple properties returns false.
        /// </summary>
        public virtual bool IsNested(Type targetType)
        {
            if (targetType == null)
            {
                throw new ArgumentNullException(nameof(targetType));
            }

            IEnumerable<PropertyInfo> simpleProperties = GetSimpleProperties(targetType);
            PropertyInfo[] complexProperties = GetComplexProperties(targetType).ToArray();

            return complexProperties.Any() &&
                   complexProperties.All(x => Implements(x, simpleProperties));
        }

        private static IEnumerable<PropertyInfo> GetSimpleProperties(Type type)
        {
            return type.GetProperties().Where(x => x.PropertyType.IsSimple());
        }

        private static IEnumerable<PropertyInfo> GetComplexProperties(Type type)
        {
            return type.GetProperties().Where(x => !x.PropertyType.IsSimple());
        }

        private static bool Implements(PropertyInfo complexProperty, IEnumerable<PropertyInfo> simpleProperties)
        {
            return Implements(complexProperty, simpleProperties, new HashSet<Type>());
        }

        private static bool Implements(PropertyInfo complexProperty, IEnumerable<PropertyInfo> simpleProperties, HashSet<Type> visitedItemTypes)
        {
            // A complex property that is not an IEnumerable<> fails at once. An item type already
            // in the visited set is not checked again and counts as a match, which ends the walk
            // on self-referencing item types.
            bool result = TryGetEnumerableItemType(complexProperty, out Type itemType);

            if (result && visitedItemTypes.Add(itemType))
            {
                IEnumerable<PropertyInfo> itemSimpleProperties = GetSimpleProperties(itemType);
                IEnumerable<PropertyInfo> itemComplexProperties = GetComplexProperties(itemType);

                // The array is built once, then compared and handed down to every recursive call,
                // so the root's simple properties remain the reference at every depth.
                PropertyInfo[] simplePropertiesArray = simpleProperties.ToArray();

                result = AreEquivalent(itemSimpleProperties.ToArray(), simplePropertiesArray) &&
                         itemComplexProperties.All(x => Implements(x, simplePropertiesArray, visitedItemTypes));
            }

            return result;
        }

        private static bool TryGetEnumerableItemType(PropertyInfo complexProperty, out Type itemType)
        {
            Type complexPropertyType = complexProperty.PropertyType;
            bool result = complexPropertyType.InheritsOrImplementsGenericType(typeof(IEnumerable<>));

            // Takes the first generic argument of the property type itself; for example,
            // List<Node> gives Node.
            itemType = result ? complexPropertyType.GetGenericArguments()[0] : null;

            return result;
        }

        private static bool AreEquivalent(PropertyInfo[] properties1, PropertyInfo[] properties2)
        {
            int length = properties1.Length;
            int length2 = properties2.Length;
            // Both lists must be non-empty and equal in length. They are compared by position, in
            // the order GetProperties returns them.
            bool result = length == length2 && length > 0;

            if (result)
            {
                for (int i = 0; i < length; i++)
                {
                    PropertyInfo property1 = properties1[i];
                    PropertyInfo property2 = properties2[i];

                    // Position 0 only needs string on both sides, so a root Name property may pair
                    // with an item DisplayName property.
                    if (i == 0)
                    {
                        // Support Name and DisplayName property with string type.
                        result = property1.PropertyType == typeof(string) &&
                                 property2.PropertyType == typeof(string);
                    }
                    else
                    {
                        // Later positions need equal names and equal types once nullability is
                        // removed, so double? on one side matches double on the other.
                        result = property1.Name == property2.Name &&
                                 property1.PropertyType.GetNonNullableVersion() ==
                                 property2.PropertyType.GetNonNullableVersion();
                    }

                    if (!result)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        /// <returns>
        /// <see langword="true" /> if targetType is nested THIS SPECIFIC property is contained in targetType. NOTE: all nested types must be implemented the same  
        /// </returns>
        public virtual bool IsNested(Type targetType, string propertyName)
        {
            if (targetType == null)
            {
                throw new ArgumentNullException(nameof(targetType));
            }

            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            // This is null when no complex property of that name exists anywhere in the tree, and
            // the result is then false.
            PropertyInfo complexProperty = FindComplexProperty(targetType, propertyName);
            bool result = complexProperty != null;

            if (result)
            {
                // The found property is checked against the simple properties of targetType, not
                // those of the type where it was found.
                IEnumerable<PropertyInfo> simpleProperties = GetSimpleProperties(targetType);

                result = Implements(complexProperty, simpleProperties);
            }

            return result;
        }

        private static PropertyInfo FindComplexProperty(Type type, string propertyName)
        {
            PropertyInfo[] complexProperties = GetComplexProperties(type).ToArray();

            PropertyInfo result = complexProperties.FirstOrDefault(x => x.Name == propertyName);

            if (result == null)
            {
                // Searches depth-first through enumerable item types and returns the first match,
                // so direct properties are preferred over nested ones.
                result = complexProperties
                    .Select(x =>
                    {
                        bool recursive = TryGetEnumerableItemType(x, out Type recursiveType);
                        return Tuple.Create(recursive, recursiveType);
                    })
                    .Where(x => x.Item1)
                    .Select(x => FindComplexProperty(x.Item2, propertyName))
                    .FirstOrDefault(x => x != null);
            }

            return result;
        }

        #endregion
    }
}
