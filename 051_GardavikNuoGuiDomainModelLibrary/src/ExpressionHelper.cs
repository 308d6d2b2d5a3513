/*
 * Gets a member's name from a lambda such as x => x.Width.
 */
using System;
using System.Linq.Expressions;

namespace Gardavik.NuoGui.DomainModel.Library
{
    public static class ExpressionHelper
    {
        public static string PropertyName<T>(Expression<Func<T, object>> expression)
        {
            // A value-type member returned as object is wrapped in a Convert node, so that node is
            // unwrapped first.
            var body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            if (!(body is MemberExpression member))
                throw new ArgumentException("The expression must name a property.", nameof(expression));
            return member.Member.Name;
        }
    }
}
