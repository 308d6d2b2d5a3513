using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic object creation.
  /// </summary>
  /// <typeparam name="T">The type of the new object.</typeparam>
  public class CodeObjectCreateExpression<T> : System.CodeDom.CodeObjectCreateExpression, ICodeExpression<T>
  {
    /// <summary>
    /// Creates an object of type T, which is fixed by the type parameter and not passed in.
    /// </summary>
    public CodeObjectCreateExpression(params CodeExpression[] parameters)
      : base(typeof(T), parameters)
    {
    }
  }
}
