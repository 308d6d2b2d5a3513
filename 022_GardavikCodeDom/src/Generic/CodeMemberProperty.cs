using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a generic property in a type declaration.
  /// </summary>
  /// <typeparam name="TProperty">The runtime type of the result of a property value.</typeparam>
  public class CodeMemberProperty<TProperty> : System.CodeDom.CodeMemberProperty
  {
    public CodeMemberProperty()
    {
      // The property type is always taken from TProperty.
      Type = typeof(TProperty).ToCodeRef();
    }

    public CodePropertyReferenceExpression<TProperty> ToReference()
    {
      // A static property is referenced with no target object, and an instance property through
      // this.
      if (Attributes.HasFlag(MemberAttributes.Static))
      {
        return new CodePropertyReferenceExpression<TProperty>(null, Name);
      }
      return new CodePropertyReferenceExpression<TProperty>(new CodeThisReferenceExpression(), Name);
    }
  }
}
