/*
 * A CodeDOM cast to TTarget that also carries TTarget as its typed-expression type.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeCastExpression<TTarget>: CodeCastExpression, ICodeExpression<TTarget> {
		public CodeCastExpression(CodeExpression codeExpression): base(typeof(TTarget), codeExpression) {}
	}
}
