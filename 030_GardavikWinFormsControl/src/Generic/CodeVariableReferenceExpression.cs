/*
 * A variable reference typed as T that builds its own assignment from a value of exactly type T,
 * so no run-time type check is needed.
 */
using System;
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeVariableReferenceExpression<T>: CodeVariableReferenceExpression, IAssignableExpression<T> {
		public CodeAssignStatement AssignWith(ICodeExpression<T> newValue) {
			if (newValue == null)
				throw new ArgumentNullException("newValue");
			return new CodeAssignStatement(this, (CodeExpression)newValue);
		}
	}
}
