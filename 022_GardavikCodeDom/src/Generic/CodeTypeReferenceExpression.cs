using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic reference to a type.
  /// </summary>
  /// <typeparam name="TData">The reference type.</typeparam>
  public class CodeTypeReferenceExpression<TData> : System.CodeDom.CodeTypeReferenceExpression, ICodeExpression<TData>
  {
    /// <summary>
    /// The referenced type is always TData.
    /// </summary>
    public CodeTypeReferenceExpression()
      : base(typeof(TData))
    {
    }
  }
}
