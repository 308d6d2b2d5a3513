/*
 * Tests typed wrappers over CodeDom expressions: AssignWith builds an assignment statement, and
 * CodeFactory renders it as C# text; assigning a wider type into a narrower variable is refused.
 */
using System;
using Gardavik.CodeDom;
using Gardavik.CodeDom.Generic;
using Xunit;

namespace Gardavik.Foundation2.Tests
{
    public class CodeDomTests
    {
        [Fact]
        public void TypedAssignmentGeneratesCode()
        {
            var variable = new CodeVariableReferenceExpression<object>("value");
            var statement = variable.AssignWith(new CodePrimitiveExpression<string>("text"));
            // Trim removes whitespace around the generated statement.
            Assert.Equal("value = \"text\";", new CodeFactory().Create(statement, true).Trim());
        }

        [Fact]
        public void AssignmentOfWiderTypeIsRefused()
        {
            var variable = new CodeVariableReferenceExpression<string>("name");
            // Assigning an object expression to a string variable throws when the statement is
            // built.
            Assert.Throws<InvalidOperationException>(() => variable.AssignWith<string, object>(new CodePrimitiveExpression<object>(1)));
        }
    }
}
