/*
 * A literal value typed by T, such as the tab index ints.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodePrimitiveExpression<T> : CodePrimitiveExpression, ICodeExpression<T> {
		public CodePrimitiveExpression(T value)
			: base(value) {
		}
	}
}
