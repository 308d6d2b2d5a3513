/*
 * Builds CodeDOM assignment statements from a typed assignable target and checks, while the code
 * is being generated, that the value's type fits the target's type. The lambda overload first
 * converts a parameterless lambda into a typed code expression and then goes through the same
 * check.
 */
using System;
using System.CodeDom;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq.Expressions;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
	public static class AssignableExpressionExtension {
		public static CodeAssignStatement AssignWith<TTarget, TSource>(this IAssignableExpression<TTarget> assignableExpression, ICodeExpression<TSource> newValue) {
			if (assignableExpression == null)
				throw new ArgumentNullException("assignableExpression");
			if (newValue == null)
				throw new ArgumentNullException("newValue");

			// The check uses reflection because TSource is not constrained to TTarget. For
			// example, an object target accepts a string source, while a string target with an
			// object source throws.
			if (!typeof(TTarget).IsAssignableFrom(typeof(TSource))) {
				string message = string.Format(CultureInfo.InvariantCulture, "Target type {0} can not be assigned with expression of type {1}", typeof(TTarget), typeof(TSource));
				throw new InvalidOperationException(message);
			}

			return new CodeAssignStatement((CodeExpression)assignableExpression, (CodeExpression)newValue);
		}

		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static CodeAssignStatement AssignWith<TTarget>(this IAssignableExpression<TTarget> assignableExpression, Expression<Func<TTarget>> newValueExpression) {
			if (assignableExpression == null)
				throw new ArgumentNullException("assignableExpression");
			if (newValueExpression == null)
				throw new ArgumentNullException("newValueExpression");

			var convert = new LambdaExpressionConverter { TargetExpression = null };
			ICodeExpression<TTarget> newValue = convert.ConvertToExpression<TTarget>(newValueExpression);
			// Both type arguments are TTarget here, so the type check always passes.
			return assignableExpression.AssignWith<TTarget, TTarget>(newValue);
		}
	}
}
