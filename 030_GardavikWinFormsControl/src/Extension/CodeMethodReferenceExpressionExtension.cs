/*
 * Turns a method reference into a call with the given arguments, as in
 * method.ToReference().InvokeWith(args).
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeMethodReferenceExpressionExtension {
		public static CodeMethodInvokeExpression InvokeWith(this CodeMethodReferenceExpression methodReference, params CodeExpression[] parameters) {
			return new CodeMethodInvokeExpression(methodReference, parameters);
		}
	}
}
