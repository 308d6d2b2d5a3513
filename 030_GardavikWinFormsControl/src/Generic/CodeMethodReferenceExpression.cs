/*
 * A method reference that keeps the method's result type, so InvokeWith yields a call typed by
 * TResult; type parameters can be given for generic methods.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeMethodReferenceExpression<TResult> : CodeMethodReferenceExpression {
		public CodeMethodReferenceExpression(CodeExpression targetObject, string methodName, params CodeTypeReference[] typeParameters)
			: base(targetObject, methodName, typeParameters) {
		}

		public CodeMethodInvokeExpression<TResult> InvokeWith(params CodeExpression[] parameters) {
			return new CodeMethodInvokeExpression<TResult>(this, parameters);
		}
	}
}
