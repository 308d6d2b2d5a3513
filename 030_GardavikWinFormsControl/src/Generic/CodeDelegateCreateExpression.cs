/*
 * Builds a delegate of type T over a named method of a target, and is itself typed as T for the
 * typed helpers.
 */
using System.CodeDom;
using Gardavik.WinForms.Control.Extension;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeDelegateCreateExpression<T> : CodeDelegateCreateExpression, ICodeExpression<T> {
		public CodeDelegateCreateExpression(CodeExpression targetObject, string methodName): base(typeof(T).ToCodeRef(), targetObject, methodName) {}
	}
}
