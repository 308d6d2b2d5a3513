/*
 * A property reference typed as T and assignable, so it can be the left side of AssignWith.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodePropertyReferenceExpression<T> : CodePropertyReferenceExpression, IAssignableExpression<T> {
		public CodePropertyReferenceExpression(CodeExpression targetObject, string propertyName) : base(targetObject, propertyName) {}
	}
}
