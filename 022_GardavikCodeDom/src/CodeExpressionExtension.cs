namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;

    using Gardavik.CodeDom.Generic;

    /// <summary>
    /// Extension to the <see cref="CodeExpression"/> class.
    /// </summary>
    public static class CodeExpressionExtension
    {
        /// <summary>
        /// Creates a new property reference expression based on the specified 
        /// <paramref name="codeExpression"/> and the specified propertyName.
        /// </summary>
        /// <param name="codeExpression">
        /// The code-expression to create the new property reference expression from.
        /// </param>
        /// <param name="propertyName">
        /// The name of the property to reference.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodePropertyReferenceExpression"/> class.
        /// </returns>
        public static CodePropertyReferenceExpression ToProperty(
            this CodeExpression codeExpression,
            string propertyName)
        {
            if (codeExpression == null)
            {
                throw new ArgumentNullException("codeExpression");
            }

            // The property name is not checked, so a null or invalid name reaches the generated
            // code unchanged.
            return new CodePropertyReferenceExpression(codeExpression, propertyName);
        }

        /// <summary>
        /// Creates a new method invoke expression based on the specified 
        /// <paramref name="codeExpression"/> and the specified values.
        /// </summary>
        /// <param name="codeExpression">
        /// The code-expression to create the new method invoke expression from.
        /// </param>
        /// <param name="methodName">
        /// The name of the method to invoke.
        /// </param>
        /// <param name="parameters">
        /// Zero ore more parameters required when calling the method.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeMethodInvokeExpression"/> class.
        /// </returns>
        public static CodeMethodInvokeExpression ToInvoke(
            this CodeExpression codeExpression,
            string methodName,
            params CodeExpression[] parameters)
        {
            if (codeExpression == null)
            {
                throw new ArgumentNullException("codeExpression");
            }

            // A null parameters array, as opposed to an empty one, is passed straight to the
            // CodeDom constructor.
            return new CodeMethodInvokeExpression(codeExpression, methodName, parameters);
        }

        /// <summary>
        /// Creates a new method invoke expression based on the specified 
        /// <paramref name="codeExpression"/> and the specified values.
        /// </summary>
        /// <typeparam name="TResult">
        /// The type of the method-invokes return-type.
        /// </typeparam>
        /// <param name="codeExpression">
        /// The code-expression to create the new method invoke expression from.
        /// </param>
        /// <param name="methodName">
        /// The name of the method to invoke.
        /// </param>
        /// <param name="parameters">
        /// Zero ore more parameters required when calling the method.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeMethodInvokeExpression{TResult}"/> class.
        /// </returns>
        public static CodeMethodInvokeExpression<TResult> ToInvoke<TResult>(
            this CodeExpression codeExpression,
            string methodName,
            params CodeExpression[] parameters)
        {
            if (codeExpression == null)
            {
                throw new ArgumentNullException("codeExpression");
            }

            // TResult exists only for typing; it does not change the generated call.
            return new CodeMethodInvokeExpression<TResult>(
                codeExpression, 
                methodName, 
                parameters);
        }

        /// <summary>
        /// Creates a new cast expression based on the specified 
        /// <paramref name="codeExpression"/> and the specified values.
        /// </summary>
        /// <param name="codeExpression">
        /// The code-expression to create the new cast expression from.
        /// </param>
        /// <param name="targetType">
        /// The type to cast to.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeCastExpression"/> class.
        /// </returns>
        public static CodeCastExpression ToCast(
            this CodeExpression codeExpression,
            Type targetType)
        {
            if (codeExpression == null)
            {
                throw new ArgumentNullException("codeExpression");
            }

            // CodeDom puts the type first, so the arguments are in reverse order from this
            // method's signature.
            return new CodeCastExpression(targetType, codeExpression);
        }

        /// <summary>
        /// Creates a new cast expression based on the specified <paramref name="codeExpression"/>
        /// and the specified values.
        /// </summary>
        /// <param name="codeExpression">
        /// The code-expression to create the new cast expression from.
        /// </param>
        /// <typeparam name="TTarget">
        /// The type to cast to.
        /// </typeparam>
        /// <returns>
        /// A new instance of the <see cref="CodeCastExpression{TTarget}"/> class.
        /// </returns>
        public static CodeCastExpression<TTarget> ToCast<TTarget>(
            this CodeExpression codeExpression)
        {
            if (codeExpression == null)
            {
                throw new ArgumentNullException("codeExpression");
            }

            // The target type comes from the type argument rather than from a Type value.
            return new CodeCastExpression<TTarget>(codeExpression);
        }

        /// <summary>
        /// Creates a new attach event statement based on the specified 
        /// <paramref name="targetObject"/>, <paramref name="eventName"/> and 
        /// <paramref name="listener"/>.
        /// </summary>
        /// <param name="targetObject">
        /// The object to attach to.
        /// </param>
        /// <param name="eventName">
        /// The name of the event to attach to.
        /// </param>
        /// <param name="listener">
        /// The object to attach to the event.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeAttachEventStatement"/> class.
        /// </returns>
        public static CodeAttachEventStatement AttachWithEvent(
            this CodeExpression targetObject,
            string eventName,
            CodeExpression listener)
        {
            // No argument is checked here; a null target, name or listener shows up only when code
            // is generated.
            return new CodeAttachEventStatement(targetObject, eventName, listener);
        }
    }
}
