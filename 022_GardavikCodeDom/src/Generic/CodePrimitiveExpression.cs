using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic primitive expression. This is constants or expression with a runtime value.
  /// </summary>
  /// <typeparam name="T">The type of the literal</typeparam>
  public class CodePrimitiveExpression<T> : System.CodeDom.CodePrimitiveExpression, ICodeExpression<T>
  {
    /// <summary>
    /// The literal's value is typed as T, so a null value is accepted when T allows null.
    /// </summary>
    public CodePrimitiveExpression(T value) : base(value)
    {
    }
  }
}
