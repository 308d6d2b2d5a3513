/*
 * Wraps a typeof expression so it can be used where ICodeExpression<Type> is expected.
 */
using System;
using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a typeof expression
  /// </summary>
  public class CodeTypeOfExpressionExtended : System.CodeDom.CodeTypeOfExpression, ICodeExpression<Type>
  {
    public CodeTypeOfExpressionExtended(Type type) : base(type)
    {
    }
  }
}
