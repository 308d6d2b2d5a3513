using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents an expression for cast or an "as statement".
  /// </summary>
  /// <typeparam name="TTarget">The runtime of the result of the cast</typeparam>
  public class CodeCastExpression<TTarget> : System.CodeDom.CodeCastExpression, ICodeExpression<TTarget>
  {
    /// <summary>
    /// The cast target type always comes from TTarget.
    /// </summary>
    public CodeCastExpression(CodeExpression codeExpression)
      : base(typeof(TTarget), codeExpression)
    {
    }
  }
}
