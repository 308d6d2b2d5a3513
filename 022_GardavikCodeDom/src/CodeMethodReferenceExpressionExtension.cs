namespace Gardavik.CodeDom
{
    using System.CodeDom;

    /// <summary>
    /// Extensions the <see cref="CodeMethodReferenceExpression"/> class.
    /// </summary>
    public static class CodeMethodReferenceExpressionExtension
    {
        /// <summary>
        /// Creates a new code method invoke expression based on the specified 
        /// <paramref name="methodReference"/> and the specified values.
        /// </summary>
        /// <param name="methodReference">
        /// The method to invoke the code reference to.
        /// </param>
        /// <param name="parameters">
        /// Array containing the parameters to invoke the method with.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeMethodInvokeExpression"/> class.
        /// </returns>
        public static CodeMethodInvokeExpression InvokeWith(
            this CodeMethodReferenceExpression methodReference,
            params CodeExpression[] parameters)
        {
            // The method reference is not checked; a null reference fails only when code is
            // generated.
            return new CodeMethodInvokeExpression(methodReference, parameters);
        }
    }
}
