/*
 * Wraps an untyped CodeDOM expression into a property reference, a method call or a cast, with the
 * expression as the target or operand. A null expression is rejected up front with
 * ArgumentNullException.
 */
using System;
using System.CodeDom;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeExpressionExtension {
		public static CodePropertyReferenceExpression ToProperty(this CodeExpression codeExpression, string propertyName) {
			if (codeExpression == null)
				throw new ArgumentNullException("codeExpression");

			return new CodePropertyReferenceExpression(codeExpression, propertyName);
		}

		public static CodeMethodInvokeExpression ToInvoke(this CodeExpression codeExpression, string methodName, params CodeExpression[] parameters) {
			if (codeExpression == null)
				throw new ArgumentNullException("codeExpression");

			return new CodeMethodInvokeExpression(codeExpression, methodName, parameters);
		}

		public static CodeCastExpression ToCast(this CodeExpression codeExpression, Type targetType) {
			if (codeExpression == null)
				throw new ArgumentNullException("codeExpression");

			// CodeCastExpression takes the target type first and the expression second, the
			// reverse of this method's parameter order.
			return new CodeCastExpression(targetType, codeExpression);
		}

		/// <summary>
		/// The generic overload returns a typed cast that can feed the typed expression helpers.
		/// </summary>
		public static CodeCastExpression<TTarget> ToCast<TTarget>(this CodeExpression codeExpression) {
			if (codeExpression == null)
				throw new ArgumentNullException("codeExpression");

			return new CodeCastExpression<TTarget>(codeExpression);
		}
	}
}
