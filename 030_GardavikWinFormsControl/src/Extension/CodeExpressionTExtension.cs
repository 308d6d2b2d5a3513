/*
 * Turns lambdas written against a typed code expression into CodeDOM member accesses and calls on
 * that expression. Each method creates a fresh LambdaExpressionConverter, sets the expression as
 * its TargetExpression and hands the lambda to the matching Convert method. For example,
 * field.ToProperty(x => x.DataSource) yields a DataSource property reference on that field. Action
 * lambdas give untyped invocations, while Func lambdas give typed results that can be chained
 * further.
 */
using System;
using System.CodeDom;
using System.Diagnostics.CodeAnalysis;
using System.Linq.Expressions;
using Gardavik.WinForms.Control.Generic;

namespace Gardavik.WinForms.Control.Extension {
	public static class CodeExpressionTExtension {
		/// <summary>
		/// For lambdas that return nothing; the result is an untyped CodeMethodInvokeExpression, so
		/// it cannot be chained as a typed expression.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static CodeMethodInvokeExpression ToInvoke<TTarget>(this ICodeExpression<TTarget> expression, Expression<Action<TTarget>> actionExpression) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			// The interface is cast to CodeExpression, so the argument must be an actual CodeDOM
			// expression node, as the Generic classes are; any other implementation throws
			// InvalidCastException here.
			var convert = new LambdaExpressionConverter {TargetExpression = (CodeExpression)expression};
			return convert.ConvertToInvoke(actionExpression);
		}

		/// <summary>
		/// Same as the Action ToInvoke, but the given CodeDOM expressions are also passed to the
		/// converter along with the lambda.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static CodeMethodInvokeExpression ToInvokeWithParameters<TTarget>(this ICodeExpression<TTarget> expression, Expression<Action<TTarget>> actionExpression, params CodeExpression[] parameters) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			var convert = new LambdaExpressionConverter {TargetExpression = (CodeExpression)expression};
			return convert.ConvertToInvokeWithParameters(actionExpression, parameters);
		}

		/// <summary>
		/// Func overload: the typed result can be chained further or serve as the typed value in
		/// AssignWith.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static CodeMethodInvokeExpression<TResult> ToInvoke<TTarget, TResult>(this ICodeExpression<TTarget> expression, Expression<Func<TTarget, TResult>> functionExpression) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			var convert = new LambdaExpressionConverter {TargetExpression = (CodeExpression)expression};
			return convert.ConvertToInvoke<TResult>(functionExpression);
		}

		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static CodeMethodInvokeExpression<TResult> ToInvokeWithParameters<TTarget, TResult>(this ICodeExpression<TTarget> expression, Expression<Func<TTarget, TResult>> functionExpression, params CodeExpression[] parameters) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			var convert = new LambdaExpressionConverter {TargetExpression = (CodeExpression)expression};
			return convert.ConvertToInvokeWithParameters<TResult>(functionExpression, parameters);
		}

		/// <summary>
		/// Produces an assignable property reference, so the result can be the left side of
		/// AssignWith, as the enum writer does with DataSource.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static CodePropertyReferenceExpression<TProperty> ToProperty<TTarget, TProperty>(this ICodeExpression<TTarget> expression, Expression<Func<TTarget, TProperty>> propertyExpression) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			var convert = new LambdaExpressionConverter {TargetExpression = (CodeExpression)expression};
			return convert.ConvertToProperty<TProperty>(propertyExpression);
		}

		/// <summary>
		/// Like ToProperty, but yields an assignable field reference.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static CodeFieldReferenceExpression<TField> ToField<TTarget, TField>(this ICodeExpression<TTarget> expression, Expression<Func<TTarget, TField>> fieldExpression) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			var convert = new LambdaExpressionConverter {TargetExpression = (CodeExpression)expression};
			return convert.ConvertToField<TField>(fieldExpression);
		}

		/// <summary>
		/// Returns only the typed-expression view and leaves the concrete CodeDOM node to the
		/// converter.
		/// </summary>
		[SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters", Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
		public static ICodeExpression<TResult> To<TTarget, TResult>(this ICodeExpression<TTarget> expression, Expression<Func<TTarget, TResult>> memberExpression) {
			if (expression == null)
				throw new ArgumentNullException("expression");

			var convert = new LambdaExpressionConverter {TargetExpression = (CodeExpression)expression};
			return convert.ConvertToExpression<TResult>(memberExpression);
		}

		/// <summary>
		/// Builds the generated check target == null; the class constraint keeps out value types,
		/// which can never be null.
		/// </summary>
		public static CodeBinaryOperatorExpression ToIsNull<TTarget>(this ICodeExpression<TTarget> expression) where TTarget : class {
			return new CodeBinaryOperatorExpression((CodeExpression)expression, CodeBinaryOperatorType.IdentityEquality, new CodePrimitiveExpression(null));
		}

		/// <summary>
		/// Builds the generated check target != null, under the same class constraint.
		/// </summary>
		public static CodeBinaryOperatorExpression ToIsNotNull<TTarget>(this ICodeExpression<TTarget> expression) where TTarget : class {
			return new CodeBinaryOperatorExpression((CodeExpression)expression, CodeBinaryOperatorType.IdentityInequality, new CodePrimitiveExpression(null));
		}
	}
}
