/*
 * Turns a property declaration into a reference expression, with no target object for static
 * properties and this for instance ones.
 */
using System;
using System.CodeDom;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeMemberPropertyExtension {
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "The specific type is required to prevent ambiguous signatures with extension-methods for other types that derive from CodeTypeMember")]
		public static CodePropertyReferenceExpression ToReference(this CodeMemberProperty property) {
			if (property == null)
				throw new ArgumentNullException("property");
			CodePropertyReferenceExpression reference;
			// Static is a value in the scope bits, and among Abstract, Final, Static, Override and
			// Const only Static has both of its bits set, so this test matches Static alone.
			if ((property.Attributes & MemberAttributes.Static) == MemberAttributes.Static)
				reference = new CodePropertyReferenceExpression(null, property.Name);
			else
				reference = new CodePropertyReferenceExpression(new CodeThisReferenceExpression(), property.Name);
			return reference;
		}
	}
}
