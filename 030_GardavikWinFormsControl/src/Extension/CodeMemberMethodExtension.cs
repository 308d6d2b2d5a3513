/*
 * Turns a method declaration into a reference usable for calls. Static methods are referenced by
 * name without a target object, and instance methods through this.
 */
using System;
using System.CodeDom;
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeMemberMethodExtension {
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "The specific type is required to prevent ambiguous signatures with extension-methods for other types that derive from CodeTypeMember")]
		public static CodeMethodReferenceExpression ToReference(this CodeMemberMethod method) {
			if (method == null)
				throw new ArgumentNullException("method");

			CodeMethodReferenceExpression reference;
			// Only the Static bits decide this; access modifiers and other attribute bits do not
			// affect the reference.
			if ((method.Attributes & MemberAttributes.Static) == MemberAttributes.Static)
				reference = new CodeMethodReferenceExpression(null, method.Name);
			else
				reference = new CodeMethodReferenceExpression(new CodeThisReferenceExpression(), method.Name);
			return reference;
		}
	}
}
