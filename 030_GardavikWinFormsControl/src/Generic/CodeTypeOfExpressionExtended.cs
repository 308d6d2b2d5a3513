/*
 * A typeof expression for the given type, typed as System.Type for use as a typed argument.
 */
using System;
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeTypeOfExpressionExtended : CodeTypeOfExpression, ICodeExpression<Type> {
		public CodeTypeOfExpressionExtended(Type type)
			: base(type) {
		}
	}
}
