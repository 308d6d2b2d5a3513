/*
 * A field reference typed as T and marked assignable, so it can be the left side of AssignWith.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeFieldReferenceExpression<T>: CodeFieldReferenceExpression, IAssignableExpression<T> {
		public CodeFieldReferenceExpression(CodeExpression targetObject, string name) : base(targetObject, name) {}
	}
}
