namespace Gardavik.CodeDom
{
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;

    using Gardavik.CodeDom.Generic;

    /// <summary>
    /// Extensions for lambda expressions.
    /// </summary>
    public static class LambdaExpressionExtension
    {
        /// <summary>
        /// The <see cref="LambdaExpressionConverter"/> to convert lambda expressions to CodeDom structures.
        /// </summary>
        private static readonly LambdaExpressionConverter LamdaExpressionConverter = new LambdaExpressionConverter();

        /// <summary>
        /// Converts the specified <paramref name="functionExpression"/> to a 
        /// <see cref="CodeMethodInvokeExpression"/> with the specified parameters.
        /// </summary>
        /// <typeparam name="T">
        /// The type of the function's return value.
        /// </typeparam>
        /// <param name="functionExpression">
        /// The function to convert to a <see cref="CodeMethodInvokeExpression"/> with the 
        /// specified parameters.
        /// </param>
        /// <param name="parameters">
        /// The parameters for the function.
        /// </param>
        /// <returns>
        /// A <see cref="CodeMethodInvokeExpression"/> for the specified <paramref name="functionExpression"/>
        /// with the specified parameteres.
        /// </returns>
        public static CodeMethodInvokeExpression<T> ConvertToInvokeWithParameters<T>(
            this LambdaExpression functionExpression,
            params CodeExpression[] parameters)
        {
            // All calls share one static converter, and none sets a TargetExpression on it, so
            // calls from every thread use the same instance.
            return LamdaExpressionConverter.ConvertToInvokeWithParameters<T>(
                functionExpression,
                parameters);
        }

        /// <summary>
        /// Converts the specified <paramref name="actionExpression"/> to a 
        /// <see cref="CodeMethodInvokeExpression"/> with the specified parameters.
        /// </summary>
        /// <param name="actionExpression">
        /// The action to convert to a <see cref="CodeMethodInvokeExpression"/> with the 
        /// specified parameters.
        /// </param>
        /// <param name="parameters">
        /// The parameters for the action.
        /// </param>
        /// <returns>
        /// A <see cref="CodeMethodInvokeExpression"/> for the specified <paramref name="actionExpression"/>
        /// with the specified parameteres.
        /// </returns>
        public static CodeMethodInvokeExpression ConvertToInvokeWithParameters(
            this LambdaExpression actionExpression,
            params CodeExpression[] parameters)
        {
            // No null check is made here; null arguments are handled by the shared converter.
            return LamdaExpressionConverter.ConvertToInvokeWithParameters(
                actionExpression,
                parameters);
        }
    }
}
