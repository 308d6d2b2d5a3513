/*
 * A new T(...) expression with the given constructor arguments, typed as T.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeObjectCreateExpression<T> : CodeObjectCreateExpression, ICodeExpression<T> {
		public CodeObjectCreateExpression(params CodeExpression[] parameters)
			: base(typeof(T), parameters) {
		}
	}
}
