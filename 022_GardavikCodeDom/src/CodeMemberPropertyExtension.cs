namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Extensions to the <see cref="CodeMemberProperty"/> class.
    /// </summary>
    public static class CodeMemberPropertyExtension
    {
        /// <summary>
        /// Creates a new code property reference expression based on the specified 
        /// <paramref name="property"/> and the specified values.
        /// </summary>
        /// <param name="property">
        /// The property to create the code reference to.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodePropertyReferenceExpression"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "The specific type is required to prevent ambiguous signatures with extension-methods for other types that derive from CodeTypeMember")]
        public static CodePropertyReferenceExpression ToReference(this CodeMemberProperty property)
        {
            if (property == null)
            {
                throw new ArgumentNullException("property");
            }

            // The same static/instance rule applies as for fields and methods.
            if (!property.Attributes.HasFlag(MemberAttributes.Static))
            {
                return new CodePropertyReferenceExpression(
                    new CodeThisReferenceExpression(),
                    property.Name);
            }

            // A null target gives an unqualified property name, which is valid only within the
            // declaring type.
            return new CodePropertyReferenceExpression(null, property.Name);
        }
    }
}
