/*
 * The value keyword inside a property setter, typed as the property's type T.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodePropertySetValueReferenceExpression<T> : CodePropertySetValueReferenceExpression, ICodeExpression<T> {}
}
