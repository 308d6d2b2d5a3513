using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a reference to "this". Used to reference objects that are being constructed or initialized.
  /// </summary>
  /// <typeparam name="T">The runtime type of "this".</typeparam>
  public class CodeThisReferenceExpression<T> : System.CodeDom.CodeThisReferenceExpression, ICodeExpression<T>
  {
    /// <summary>
    /// Typed "this" reference, so members built on it can keep the type T.
    /// </summary>
    public CodeThisReferenceExpression()
    {
    }
  }
}
