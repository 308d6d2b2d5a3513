using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// This class is the base class for all the <b>Microsoft CodeDOM</b> generic Binary Operator implementations
  /// </summary>
  /// <typeparam name="TTarget">The runtime type of the results of the expression</typeparam>
  public class CodeBinaryOperatorExpression<TTarget> : System.CodeDom.CodeBinaryOperatorExpression, ICodeExpression<TTarget>
  {
    /// <summary>
    /// Makes a binary expression whose result is typed as TTarget, for example a bitwise or of enum
    /// fields typed as the enum.
    /// </summary>
    public CodeBinaryOperatorExpression()
    {
    }

    public CodeBinaryOperatorExpression(CodeExpression left, CodeBinaryOperatorType op, CodeExpression right)
      : base(left, op, right)
    {
    }
  }
}
