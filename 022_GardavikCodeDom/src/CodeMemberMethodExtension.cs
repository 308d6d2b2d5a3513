namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Extensions the <see cref="CodeMemberMethod"/> class.
    /// </summary>
    public static class CodeMemberMethodExtension
    {
        /// <summary>
        /// Creates a new code member method reference expression based on the specified 
        /// <paramref name="method"/> and the specified values.
        /// </summary>
        /// <param name="method">
        /// The method to create the code reference to.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeMethodReferenceExpression"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "The specific type is required to prevent ambiguous signatures with extension-methods for other types that derive from CodeTypeMember")]
        public static CodeMethodReferenceExpression ToReference(this CodeMemberMethod method)
        {
            if (method == null)
            {
                throw new ArgumentNullException("method");
            }

            // The same rule as for fields applies: "this." only for instance methods.
            if (!method.Attributes.HasFlag(MemberAttributes.Static))
            {
                return new CodeMethodReferenceExpression(
                    new CodeThisReferenceExpression(),
                    method.Name);
            }

            // A null target gives an unqualified method name, which is valid only within the
            // declaring type.
            return new CodeMethodReferenceExpression(null, method.Name);
        }
    }
}
