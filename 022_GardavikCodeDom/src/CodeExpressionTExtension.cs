namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;

    using Gardavik.CodeDom.Generic;

    /// <summary>
    /// Extension to the generic <see cref="CodeExpression"/> class.
    /// </summary>
    public static class CodeExpressionTExtension
    {
        /// <summary>
        /// Creates a new method invoke expression based on the specified 
        /// <paramref name="expression"/> and the specified values.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the target-type of the specified code-expression.
        /// </typeparam>
        /// <param name="expression">
        /// The code-expression to create the new method invoke expression from.
        /// </param>
        /// <param name="actionExpression">
        /// An expression identifying the method to call.
        /// </param>
        /// <returns>
        /// A new instance of a <see cref="CodeMethodInvokeExpression"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static CodeMethodInvokeExpression ToInvoke<TTarget>(
            this ICodeExpression<TTarget> expression,
            Expression<Action<TTarget>> actionExpression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            // A fresh converter per call binds the lambda parameter to this expression, so each
            // call has its own target and the converter state is not shared.
            var converter = new LambdaExpressionConverter { TargetExpression = (CodeExpression)expression };
            // actionExpression is not checked here; a null value is handled by the converter.
            return converter.ConvertToInvoke(actionExpression);
        }

        /// <summary>
        /// Creates a new method invoke expression based on the specified 
        /// <paramref name="expression"/> and the specified values.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the target-type of the specified code-expression.
        /// </typeparam>
        /// <param name="expression">
        /// The code-expression to create the new method invoke expression from.
        /// </param>
        /// <param name="actionExpression">
        /// An expression identifying the method to call.
        /// </param>
        /// <param name="parameters">
        /// Zero ore more parameters required when calling the method.
        /// </param>
        /// <returns>
        /// A new instance of a <see cref="CodeMethodInvokeExpression"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static CodeMethodInvokeExpression ToInvokeWithParameters<TTarget>(
            this ICodeExpression<TTarget> expression,
            Expression<Action<TTarget>> actionExpression,
            params CodeExpression[] parameters)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var converter = new LambdaExpressionConverter { TargetExpression = (CodeExpression)expression };
            // The explicit parameters are passed along with the lambda; how they combine with
            // arguments inside the lambda is left to the converter.
            return converter.ConvertToInvokeWithParameters(actionExpression, parameters);
        }

        /// <summary>
        /// Creates a new method invoke expression based on the specified 
        /// <paramref name="expression"/> and the specified values.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the target-type of the specified code-expression.
        /// </typeparam>
        /// <typeparam name="TResult">
        /// The return-type of the method-invoke.
        /// </typeparam>
        /// <param name="expression">
        /// The code-expression to create the new method invoke expression from.
        /// </param>
        /// <param name="functionExpression">
        /// An expression identifying the method to call.
        /// </param>
        /// <returns>
        /// A new instance of a <see cref="CodeMethodInvokeExpression{TResult}"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static CodeMethodInvokeExpression<TResult> ToInvoke<TTarget, TResult>(
            this ICodeExpression<TTarget> expression,
            Expression<Func<TTarget, TResult>> functionExpression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var converter = new LambdaExpressionConverter { TargetExpression = (CodeExpression)expression };
            // The result is typed by TResult, so it can be chained into further typed extension
            // calls.
            return converter.ConvertToInvoke<TResult>(functionExpression);
        }

        /// <summary>
        /// Creates a new method invoke expression based on the specified 
        /// <paramref name="expression"/> and the specified values.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the target-type of the specified code-expression.
        /// </typeparam>
        /// <typeparam name="TResult">
        /// The return-type of the method-invoke.
        /// </typeparam>
        /// <param name="expression">
        /// The code-expression to create the new method invoke expression from.
        /// </param>
        /// <param name="functionExpression">
        /// An expression identifying the method to call.
        /// </param>
        /// <param name="parameters">
        /// Zero ore more parameters required when calling the method.
        /// </param>
        /// <returns>
        /// A new instance of a <see cref="CodeMethodInvokeExpression{TResult}"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static CodeMethodInvokeExpression<TResult> ToInvokeWithParameters<TTarget, TResult>(
            this ICodeExpression<TTarget> expression,
            Expression<Func<TTarget, TResult>> functionExpression,
            params CodeExpression[] parameters)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var converter = new LambdaExpressionConverter { TargetExpression = (CodeExpression)expression };
            // The same per-call converter pattern is used as in the other overloads; only the
            // converter method differs.
            return converter.ConvertToInvokeWithParameters<TResult>(functionExpression, parameters);
        }

        /// <summary>
        /// Creates a new property reference expression based on the specified 
        /// <paramref name="expression"/> and the specified values.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the target-type of the specified code-expression.
        /// </typeparam>
        /// <typeparam name="TProperty">
        /// The type of the property to reference.
        /// </typeparam>
        /// <param name="expression">
        /// The code-expression to create the new property reference expression from.
        /// </param>
        /// <param name="propertyExpression">
        /// An expression identifying the property to reference.
        /// </param>
        /// <returns>
        /// A new instance of a <see cref="CodePropertyReferenceExpression{T}"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static CodePropertyReferenceExpression<TProperty> ToProperty<TTarget, TProperty>(
            this ICodeExpression<TTarget> expression,
            Expression<Func<TTarget, TProperty>> propertyExpression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var converter = new LambdaExpressionConverter { TargetExpression = (CodeExpression)expression };
            // The lambda is expected to pick out a property; what happens with other member kinds
            // is left to the converter.
            return converter.ConvertToProperty<TProperty>(propertyExpression);
        }

        /// <summary>
        /// Creates a new field reference expression based on the specified 
        /// <paramref name="expression"/> and the specified values.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the target-type of the specified code-expression.
        /// </typeparam>
        /// <typeparam name="TField">
        /// The type of the field to reference.
        /// </typeparam>
        /// <param name="expression">
        /// The code-expression to create the new field reference expression from.
        /// </param>
        /// <param name="fieldExpression">
        /// An expression identifying the field to reference.
        /// </param>
        /// <returns>
        /// A new instance of a <see cref="CodeFieldReferenceExpression{TField}"/> class.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static CodeFieldReferenceExpression<TField> ToField<TTarget, TField>(
            this ICodeExpression<TTarget> expression,
            Expression<Func<TTarget, TField>> fieldExpression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var converter = new LambdaExpressionConverter { TargetExpression = (CodeExpression)expression };
            // The lambda is expected to pick out a field; how other member kinds are handled is
            // left to ConvertToField.
            return converter.ConvertToField<TField>(fieldExpression);
        }

        /// <summary>
        /// Converts the specified lambda expression to a CodeDom
        /// Expression.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the target-type of the specified code-expression.
        /// </typeparam>
        /// <typeparam name="TResult">
        /// The type of the result of the <paramref name="memberExpression"/>.
        /// </typeparam>
        /// <param name="expression">
        /// The target-expression in the lambda expression.
        /// </param>
        /// <param name="memberExpression">
        /// The lambda-expression to create a CodeDom equivalent of.
        /// </param>
        /// <returns>
        /// A new instance of a <see cref="CodeExpression"/> based on the specifications of 
        /// the lamda-expression.
        /// </returns>
        [SuppressMessage("Microsoft.Design","CA1006:DoNotNestGenericTypesInMemberSignatures")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static ICodeExpression<TResult> To<TTarget, TResult>(
            this ICodeExpression<TTarget> expression,
            Expression<Func<TTarget, TResult>> memberExpression)
        {
            if (expression == null)
            {
                throw new ArgumentNullException("expression");
            }

            var converter = new LambdaExpressionConverter { TargetExpression = (CodeExpression)expression };
            // This returns the general typed expression, letting the lambda's body decide its
            // CodeDom form rather than forcing a property, field or invoke.
            return converter.ConvertToExpression<TResult>(memberExpression);
        }

        /// <summary>
        /// The class constraint keeps value types out, since comparing one to null is not
        /// meaningful; expression is not null-checked.
        /// </summary>
        public static CodeBinaryOperatorExpression ToIsNull<TTarget>(this ICodeExpression<TTarget> expression)
            where TTarget : class
        {
            // Identity equality against a null primitive renders as "expr == null" in C#.
            return new CodeBinaryOperatorExpression(
                (CodeExpression)expression, 
                CodeBinaryOperatorType.IdentityEquality,
                new CodePrimitiveExpression(null));
        }

        /// <summary>
        /// The class constraint keeps value types out, as in ToIsNull; expression is not
        /// null-checked either.
        /// </summary>
        public static CodeBinaryOperatorExpression ToIsNotNull<TTarget>(this ICodeExpression<TTarget> expression)
            where TTarget : class
        {
            // Identity inequality renders as "expr != null".
            return new CodeBinaryOperatorExpression(
                (CodeExpression)expression,
                CodeBinaryOperatorType.IdentityInequality,
                new CodePrimitiveExpression(null));
        }
    }
}
