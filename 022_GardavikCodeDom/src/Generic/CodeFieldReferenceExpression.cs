using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic field reference.
  /// </summary>
  /// <typeparam name="T">The runtime type of the result of a field value.</typeparam>
  public class CodeFieldReferenceExpression<T> : System.CodeDom.CodeFieldReferenceExpression, IAssignableExpression<T>, ICodeExpression<T>
  {
    /// <summary>
    /// Field reference typed by T so that it can be assigned and used where an ICodeExpression of T
    /// is expected.
    /// </summary>
    public CodeFieldReferenceExpression(CodeExpression targetObject, string name)
      : base(targetObject, name)
    {
    }
  }
}
