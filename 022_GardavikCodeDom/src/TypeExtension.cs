using System;
using System.CodeDom;
using Gardavik.CodeDom.Generic;

namespace Gardavik.CodeDom
{
  /// <summary>
  /// Wraps types as type reference, CodeTypeReference and typeof expressions, rejecting null in
  /// each case.
  /// </summary>
  public static class TypeExtension
  {
    /// <summary>
    /// Converts a type to a code expression.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns></returns>
    public static CodeTypeReferenceExpression ToCode(this Type type)
    {
      if (type == null) throw new ArgumentNullException("type");

      // Used as the target for static members and enum fields throughout the library.
      return new CodeTypeReferenceExpression(type);
    }

    /// <summary>
    /// Converts the type to a code type reference.
    /// </summary>
    /// <param name="type">The type.</param>
    /// <returns>A CodeTypeReference</returns>
    public static CodeTypeReference ToCodeRef(this Type type)
    {
      if (type == null) throw new ArgumentNullException("type");

      return new CodeTypeReference(type);
    }

    public static CodeTypeOfExpressionExtended ToCodeTypeOf(this Type type)
    {
      if (type == null) throw new ArgumentNullException("type");
      
      return new CodeTypeOfExpressionExtended(type);
    }
  }
}
