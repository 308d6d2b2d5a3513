/*
 * Turns a CodeDOM field declaration into code that uses the field. It yields either a reference
 * that has no target object for static or constant fields and uses this otherwise, or an
 * assignment of a new instance of the field's declared type.
 */
using System;
using System.CodeDom;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeMemberFieldExtension {
		/// <summary>
		/// Static and constant fields are referenced without a target object, and instance fields through this.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "The specific type is required to prevent ambiguous signatures with extension-methods for other types that derive from CodeTypeMember")]
		public static CodeFieldReferenceExpression ToReference(this CodeMemberField field) {
			if (field == null)
				throw new ArgumentNullException("field");

			CodeFieldReferenceExpression reference;
			// Const is one value inside the ScopeMask bits rather than a separate flag, so it is
			// compared after masking instead of being tested bit by bit.
			if ((field.Attributes & MemberAttributes.Static) == MemberAttributes.Static || (field.Attributes & MemberAttributes.ScopeMask) == MemberAttributes.Const)
				reference = new CodeFieldReferenceExpression(null, field.Name);
			else
				reference = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), field.Name);
			return reference;
		}

		public static CodeAssignStatement ToAssignNew(this CodeMemberField field, params CodeExpression[] parameters) {
			if (field == null)
				throw new ArgumentNullException("field");

			// Type.GetType finds a type from a plain full name only in the calling assembly or
			// mscorlib. When it returns null, the interface check is skipped and the new-object
			// statement is still emitted.
			Type fieldType = Type.GetType(field.Type.BaseType);
			if (fieldType != null && fieldType.IsInterface) {
				string message = string.Format(CultureInfo.InvariantCulture, "Field {0} is can not assign be assign a default instance of type {1}.", field.Name, field.Type.BaseType);
				throw new InvalidOperationException(message);
			}

			return new CodeAssignStatement(ToReference(field), new CodeObjectCreateExpression(field.Type, parameters));
		}
	}
}
