/*
 * A reference to the type TData itself, used as the target of static calls such as Enum.GetValues.
 */
using System.CodeDom;

namespace Gardavik.WinForms.Control.Generic {
	public class CodeTypeReferenceExpression<TData> : CodeTypeReferenceExpression, ICodeExpression<TData>  {
		public CodeTypeReferenceExpression() : base(typeof(TData)) {}
	}
}
