namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Extensions the <see cref="CodeMemberField"/> class.
    /// </summary>
    public static class CodeMemberFieldExtension
    {
        /// <summary>
        /// Creates a new code field reference expression based on the specified 
        /// <paramref name="field"/> and the specified values.
        /// </summary>
        /// <param name="field">
        /// The field to create the code reference to.
        /// </param>
        /// <returns>
        /// A new instance of the <see cref="CodeFieldReferenceExpression"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "The specific type is required to prevent ambiguous signatures with extension-methods for other types that derive from CodeTypeMember")]
        public static CodeFieldReferenceExpression ToReference(this CodeMemberField field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field");
            }

            // Instance fields are qualified with "this"; static and constant ones get no target object and
            // render as the bare field name.
            if (!field.Attributes.HasFlag(MemberAttributes.Static)
                && (field.Attributes & MemberAttributes.ScopeMask) != MemberAttributes.Const)
            {
                return new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), field.Name);
            }

            // With a null target, only the field name is emitted, so it resolves only inside the
            // declaring type.
            return new CodeFieldReferenceExpression(null, field.Name);
        }
    }
}
