namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;

    /// <summary>
    /// Extensions to the <see cref="CodeParameterDeclarationExpression"/> class.
    /// </summary>
    public static class CodeParameterDeclarationExpressionExtension
    {
        /// <summary>
        /// Creates a new code variable reference expression.
        /// </summary>
        /// <param name="parameter">
        /// The parameter to create the code reference to.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeVariableReferenceExpression"/> class.
        /// </returns>
        public static CodeVariableReferenceExpression ToReference(
            this CodeParameterDeclarationExpression parameter)
        {
            if (parameter == null)
            {
                throw new ArgumentNullException("parameter");
            }

            // Parameters are referenced as plain variables, since inside a method body a parameter
            // is read by name alone.
            return new CodeVariableReferenceExpression(parameter.Name);
        }
    }
}
