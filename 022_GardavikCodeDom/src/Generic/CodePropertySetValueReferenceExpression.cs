using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a expression that is value to a property value.
  /// </summary>
  /// <typeparam name="T">The type of the property</typeparam>
  public class CodePropertySetValueReferenceExpression<T> : System.CodeDom.CodePropertySetValueReferenceExpression, ICodeExpression<T>
  {
    /// <summary>
    /// Stands for the incoming value inside a property setter, typed as the property type T.
    /// </summary>
    public CodePropertySetValueReferenceExpression()
    {
    }
  }
}
