/*
 * A this reference typed as T, so typed member lambdas can start from it.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeThisReferenceExpression<T> : CodeThisReferenceExpression, ICodeExpression<T> {}
}
