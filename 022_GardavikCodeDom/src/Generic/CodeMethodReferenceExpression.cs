using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic reference to a method.
  /// </summary>
  /// <typeparam name="TResult">The runtime type of the result of a method invokation.</typeparam>
  public class CodeMethodReferenceExpression<TResult> : System.CodeDom.CodeMethodReferenceExpression
  {
    public CodeMethodReferenceExpression(CodeExpression targetObject, string methodName,
      params CodeTypeReference[] typeParameters)
      : base(targetObject, methodName, typeParameters)
    {
    }

    /// <summary>
    /// Carries TResult over to the invocation, so ConvertToInvokeWithParameters keeps the typed
    /// result.
    /// </summary>
    public CodeMethodInvokeExpression<TResult> InvokeWith(params CodeExpression[] parameters)
    {
      return new CodeMethodInvokeExpression<TResult>(this, parameters);
    }
  }
}
