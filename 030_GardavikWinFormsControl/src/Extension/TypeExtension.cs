using System;
using System.CodeDom;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
    /// <summary>
    /// Defines extension methods for Type class.
    /// </summary>
    public static class TypeExtension {
        /// <summary>
        /// Converts the specified Type to CodeTypeReferenceExpression.
        /// </summary>
        /// <param name="type">Type object to convert.</param>
        /// <returns>CodeTypeReferenceExpression that holds type information.</returns>
        public static CodeTypeReferenceExpression ToCode(this Type type) {
            if (type == null) {
                throw new ArgumentNullException("type");
            }

            // This builds a reference for use as the target of static member access, in contrast
            // to ToCodeRef, which gives a bare type reference for type argument lists.
            return new CodeTypeReferenceExpression(type);
        }

        /// <summary>
        /// Converts the specified Type to CodeTypeReference.
        /// </summary>
        /// <param name="type">Type object to convert.</param>
        /// <returns>CodeTypeReference that holds type information.</returns>
        public static CodeTypeReference ToCodeRef(this Type type) {
            if (type == null) {
                throw new ArgumentNullException("type");
            }

            return new CodeTypeReference(type);
        }

        /// <summary>
        /// Converts the specified Type to CodeTypeOfExpressionExtended.
        /// </summary>
        /// <param name="type">Type object to convert.</param>
        /// <returns>CodeTypeOfExpressionExtended that holds type information.</returns>
        public static CodeTypeOfExpressionExtended ToCodeTypeOf(this Type type) {
            if (type == null) {
                throw new ArgumentNullException("type");
            }

            // Used for typeof expressions, where the other two methods give type references.
            return new CodeTypeOfExpressionExtended(type);
        }
    }
}
