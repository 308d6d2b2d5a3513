/*
 * Reads column width and edit-switch metadata for a property descriptor from its attributes; the
 * column width can also be computed by a static method on the component type.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Vab = Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.PluginHost {
    public static class PropertyDescriptorExtensions {
        /// <summary>
        /// Resolves in order: with no MemberDisplayFormatAttribute the default width is returned; a
        /// named static method that takes no parameters and returns TypographyWidth is invoked;
        /// otherwise the attribute's fixed ColumnTypographyWidth is used.
        /// </summary>
        public static Vab.TypographyWidth GetColumnWidth(this PropertyDescriptor propertyDescriptor) {
            if (propertyDescriptor == null) {
                throw new ArgumentNullException("propertyDescriptor");
            }

            var displayFormat = propertyDescriptor.Attributes.OfType<MemberDisplayFormatAttribute>().FirstOrDefault();
            if (displayFormat == null) {
                return default(Vab.TypographyWidth);
            }

            Vab.TypographyWidth columnWidth;
            if (!TryGetColumnWidthByMethod(propertyDescriptor, displayFormat.ColumnWidthMethodName, out columnWidth)) {
                return displayFormat.ColumnTypographyWidth;
            }

            return columnWidth;
        }

        private static bool TryGetColumnWidthByMethod(this PropertyDescriptor propertyDescriptor, string methodName, out Vab.TypographyWidth columnWidth) {
            var type = propertyDescriptor.ComponentType;
            // Both public and non-public static methods are found, while an empty or null name, or
            // a method with the wrong signature, counts as no method.
            var methodInfo = string.IsNullOrEmpty(methodName) ? null : type.GetMethod(methodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (methodInfo == null || !MethodIsValidColumnWidthMethod(methodInfo)) {
                columnWidth = default(Vab.TypographyWidth);
                return false;
            }

            // Invoked with no instance because only static methods are looked up.
            columnWidth = (Vab.TypographyWidth)methodInfo.Invoke(null, null);
            return true;
        }

        private static bool MethodIsValidColumnWidthMethod(MethodInfo method) {
            return !method.GetParameters().Any() && method.ReturnType == typeof(Vab.TypographyWidth);
        }

        /// <summary>
        /// Needs both the edit-switch flag and a bool property type; a null descriptor throws from
        /// GetIsEditSwitch.
        /// </summary>
        public static bool GetIsBooleanEditSwitch(this PropertyDescriptor propertyDescriptor) {
            return propertyDescriptor.GetIsEditSwitch() && propertyDescriptor.PropertyType == typeof(bool);
        }
    }
}
