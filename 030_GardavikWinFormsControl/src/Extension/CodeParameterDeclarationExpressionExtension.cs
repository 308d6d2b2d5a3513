/*
 * Turns a declared parameter into a reference by its name alone, as a
 * CodeVariableReferenceExpression, for use in the generated method body.
 */
using System;
using System.CodeDom;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeParameterDeclarationExpressionExtension {
		public static CodeVariableReferenceExpression ToReference(this CodeParameterDeclarationExpression parameter) {
			if (parameter == null)
				throw new ArgumentNullException("parameter");

			return new CodeVariableReferenceExpression(parameter.Name);
		}
	}
}
