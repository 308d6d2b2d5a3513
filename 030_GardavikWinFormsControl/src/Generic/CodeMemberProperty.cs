/*
 * A property declaration whose type is set from TProperty when it is constructed. Its ToReference
 * yields an assignable reference typed the same way, with no target object when static and this
 * otherwise.
 */
using System.CodeDom;
using Gardavik.WinForms.Control.Extension;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeMemberProperty<TProperty> : CodeMemberProperty {
		public CodeMemberProperty() {
			Type = typeof (TProperty).ToCodeRef();
		}

		public CodePropertyReferenceExpression<TProperty> ToReference() {
			CodePropertyReferenceExpression<TProperty> reference;
			if ((Attributes & MemberAttributes.Static) == MemberAttributes.Static)
				reference = new CodePropertyReferenceExpression<TProperty>(null, Name);
			else
				reference = new CodePropertyReferenceExpression<TProperty>(new CodeThisReferenceExpression(), Name);
			return reference;
		}
	}
}
