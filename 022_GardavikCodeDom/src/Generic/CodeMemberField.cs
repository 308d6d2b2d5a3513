using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic field in a type declaration.
  /// </summary>
  /// <typeparam name="T">The runtime type of the result of a field value.</typeparam>
  public class CodeMemberField<T> : System.CodeDom.CodeMemberField
  {
    public CodeMemberField(string name) : base(typeof(T), name)
    {
    }

    public CodeFieldReferenceExpression<T> ToReference()
    {
      // A static or constant field is referenced by name with no target object, and an instance
      // field through this.
      if (Attributes.HasFlag(MemberAttributes.Static) || (Attributes & MemberAttributes.ScopeMask) == MemberAttributes.Const)
      {
        return new CodeFieldReferenceExpression<T>(null, Name);
      }
      return new CodeFieldReferenceExpression<T>(new CodeThisReferenceExpression(), Name);
    }
  }
}
