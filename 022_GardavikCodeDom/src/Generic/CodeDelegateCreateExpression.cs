/*
 * Builds a delegate-creation expression whose delegate type comes from T, either from a target
 * object and method name or by copying an existing method reference.
 */
using System;
using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic delegate creation
  /// </summary>
  /// <typeparam name="T">The type of the delegate.</typeparam>
  public class CodeDelegateCreateExpression<T> : System.CodeDom.CodeDelegateCreateExpression, ICodeExpression<T>
  {
    public CodeDelegateCreateExpression(CodeExpression targetObject, string methodName)
      : base(typeof(T).ToCodeRef(), targetObject, methodName)
    {
      // The base constructor runs first, so a non-delegate T is rejected only after the base
      // object is built.
      ValidateT();
    }

    public CodeDelegateCreateExpression(CodeMethodReferenceExpression eventHandlerReference)
    {
      // Validation comes before the null check, so a non-delegate T is reported even when the
      // reference is null.
      ValidateT();

      if (eventHandlerReference == null) throw new ArgumentNullException("eventHandlerReference");

      DelegateType = typeof(T).ToCodeRef();
      TargetObject = eventHandlerReference.TargetObject;
      MethodName = eventHandlerReference.MethodName;
    }

    private static void ValidateT()
    {
      // Types derived from Delegate, such as EventHandler, pass; Delegate itself is not its own
      // subclass and throws.
      if (!typeof(T).IsSubclassOf(typeof(Delegate)))
        throw new InvalidOperationException(typeof(T).Name + " is not a delegate type.");
    }
  }
}
