using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic reference to a property.
  /// </summary>
  /// <typeparam name="T">The target type for the property.</typeparam>
  public class CodePropertyReferenceExpression<T> : System.CodeDom.CodePropertyReferenceExpression, IAssignableExpression<T>, ICodeExpression<T>
  {
    /// <summary>
    /// Property reference typed by T so that it can be assigned and used in typed expressions.
    /// </summary>
    public CodePropertyReferenceExpression(CodeExpression targetObject, string propertyName)
      : base(targetObject, propertyName)
    {
    }
  }
}
