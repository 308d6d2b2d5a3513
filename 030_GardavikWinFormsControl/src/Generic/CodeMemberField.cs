using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	/// <summary>
	/// Declares a field of type T, so FirstField&lt;T&gt; can later cast back to this class.
	/// </summary>
	public class CodeMemberField<T> : CodeMemberField {
		public CodeMemberField(string name)
			: base(typeof(T), name) {
		}

		public CodeFieldReferenceExpression<T> ToReference() {
			CodeFieldReferenceExpression<T> reference;
			// A static or constant field is referenced without a target object, and an instance
			// field through this.
			if ((Attributes & MemberAttributes.Static) == MemberAttributes.Static || (Attributes & MemberAttributes.ScopeMask) == MemberAttributes.Const)
				reference = new CodeFieldReferenceExpression<T>(null, Name);
			else
				reference = new CodeFieldReferenceExpression<T>(new CodeThisReferenceExpression(), Name);
			return reference;
		}
	}
}
