namespace Gardavik.CodeDom
{
    using System;
    using System.CodeDom;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq.Expressions;

    using Gardavik.CodeDom.Generic;

    /// <summary>
    /// Extensions to the <see cref="IAssignableExpression{TTarget}"/> interface.
    /// </summary>
    public static class AssignableExpressionExtension
    {
        /// <summary>
        /// Assigns the assignable expression with the specified new value expression.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the <paramref name="assignableExpression"/> to be updated.
        /// </typeparam>
        /// <typeparam name="TSource">
        /// The type of the <paramref name="newValue"/>.
        /// </typeparam>
        /// <param name="assignableExpression">
        /// The assignable expression to update with the new value expression.
        /// </param>
        /// <param name="newValue">
        /// The new value expression.
        /// </param>
        /// <returns>
        /// A CodeAssignStatement that can be used as a code-statement in a CodeDom.
        /// </returns>
        public static CodeAssignStatement AssignWith<TTarget, TSource>(
            this IAssignableExpression<TTarget> assignableExpression, 
            ICodeExpression<TSource> newValue)
        {
            if (assignableExpression == null)
            {
                throw new ArgumentNullException("assignableExpression");
            }

            if (newValue == null)
            {
                throw new ArgumentNullException("newValue");
            }

            // The check runs on the generic type arguments, not on runtime values. For example,
            // TTarget object with TSource string passes, while TTarget string with TSource object
            // throws.
            if (!typeof(TTarget).IsAssignableFrom(typeof(TSource)))
            {
                throw new InvalidOperationException(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "Target type {0} can not be assigned with expression of type {1}",
                    typeof(TTarget),
                    typeof(TSource)));
            }
            
            // Both casts assume the typed wrappers derive from CodeExpression; a wrapper that does
            // not throws InvalidCastException here.
            return new CodeAssignStatement((CodeExpression)assignableExpression, (CodeExpression)newValue);
        }

        /// <summary>
        /// Assigns the assignable expression with the new value expression represented by 
        /// a lambda expression.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the <paramref name="assignableExpression"/> to be updated.
        /// </typeparam>
        /// <param name="assignableExpression">
        /// The assignable expression to update with the new value expression.
        /// </param>
        /// <param name="newValueExpression">
        /// Lambda expression representing the new value.
        /// </param>
        /// <returns>
        /// A CodeAssignStatement that can be used as a code-statement in a CodeDom.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Design", 
            "CA1006:DoNotNestGenericTypesInMemberSignatures",
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        [SuppressMessage(
            "Microsoft.Design",
            "CA1011:ConsiderPassingBaseTypesAsParameters", 
            Justification = "This type is prevered to enforce a lambda expression with the specified signature from the caller")]
        public static CodeAssignStatement AssignWith<TTarget>(
            this IAssignableExpression<TTarget> assignableExpression,
            Expression<Func<TTarget>> newValueExpression)
        {
            if (assignableExpression == null)
            {
                throw new ArgumentNullException("assignableExpression");
            }

            if (newValueExpression == null)
            {
                throw new ArgumentNullException("newValueExpression");
            }

            // With a null TargetExpression, the converter has no code expression standing for a
            // lambda parameter; the lambda takes none, so it is converted on its own terms.
            ICodeExpression<TTarget> newValue = new LambdaExpressionConverter { TargetExpression = null }
                .ConvertToExpression<TTarget>(newValueExpression);

            // Source and target types are the same here, so the type check always passes and only
            // the null checks matter.
            return AssignWith<TTarget, TTarget>(assignableExpression, newValue);
        }

        /// <summary>
        /// Assigns the assignable expression to a new instance of TTarget.
        /// </summary>
        /// <typeparam name="TTarget">
        /// The type of the <paramref name="assignableExpression"/> to be updated.
        /// </typeparam>
        /// <param name="assignableExpression">
        /// The assignable expression to update with the new value expression.
        /// </param>
        /// <param name="parameters">
        /// Constructor parameters to the type of TTarget.
        /// </param>
        /// <returns>
        /// A CodeAssignStatement that can be used as a code-statement in a CodeDom.
        /// </returns>
        public static CodeAssignStatement AssignWithCreate<TTarget>(
            this IAssignableExpression<TTarget> assignableExpression,
            params CodeExpression[] parameters)
        {
            if (assignableExpression == null)
            {
                throw new ArgumentNullException("assignableExpression");
            }

            var type = typeof(TTarget);
            // Only interfaces and abstract types are rejected here; whether a constructor accepts
            // the given parameters is never checked, and a mismatch shows only when the generated
            // code is compiled.
            if (type.IsInterface || type.IsAbstract)
            {
                throw new InvalidOperationException(string.Format(
                    System.Globalization.CultureInfo.InvariantCulture,
                    "it is not possible to create a instance of type {0}.", 
                    type));
            }

            // The object-create wrapper is cast to the typed expression interface so the same
            // two-type assignment path builds the statement.
            return AssignWith<TTarget, TTarget>(
                assignableExpression, 
                (ICodeExpression<TTarget>)new CodeObjectCreateExpression<TTarget>(parameters));
        }
    }
}
