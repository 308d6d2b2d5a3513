/*
 * A method call that carries its result type TResult, built either from a method reference or from
 * a target and a name, for use as a typed value.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeMethodInvokeExpression<TResult> : CodeMethodInvokeExpression, ICodeExpression<TResult> {
		public CodeMethodInvokeExpression(CodeMethodReferenceExpression method, params CodeExpression[] parameters)
			: base(method, parameters) {
		}

		public CodeMethodInvokeExpression(CodeExpression targetObject, string methodName, params CodeExpression[] parameters)
			: base(targetObject, methodName, parameters) {
		}
	}
}
