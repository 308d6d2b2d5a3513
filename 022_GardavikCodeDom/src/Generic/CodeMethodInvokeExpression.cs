using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a expression for a method invocation.
  /// </summary>
  /// <typeparam name="TResult">The runtime type of the result of a method invokation.</typeparam>
  public class CodeMethodInvokeExpression<TResult> : System.CodeDom.CodeMethodInvokeExpression, ICodeExpression<TResult>
  {
    /// <summary>
    /// Method invocation whose result is typed as TResult, so it can be used where an
    /// ICodeExpression of TResult is expected.
    /// </summary>
    public CodeMethodInvokeExpression(CodeMethodReferenceExpression method, params CodeExpression[] parameters)
      : base(method, parameters)
    {
    }

    public CodeMethodInvokeExpression(CodeExpression targetObject, string methodName, params CodeExpression[] parameters)
      : base(targetObject, methodName, parameters)
    {
    }
  }
}
