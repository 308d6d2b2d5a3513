using System;
using System.CodeDom;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// Represents a variable reference to a local variable
  /// </summary>
  /// <typeparam name="T">The runtime type of the variable</typeparam>
  public class CodeVariableReferenceExpression<T> : System.CodeDom.CodeVariableReferenceExpression, IAssignableExpression<T>, ICodeExpression<T>
  {
    /// <summary>
    /// The variable name stays unset until it is assigned through the base class property.
    /// </summary>
    public CodeVariableReferenceExpression()
    {
    }

    public CodeVariableReferenceExpression(string variableName)
      : base(variableName)
    {
    }

    /// <summary>
    /// Assigns the variable to a new value.
    /// </summary>
    /// <param name="newValue">The new value.</param>
    /// <returns>A CodeAssignStatement representing this operation.</returns>
    /// <exception cref="System.ArgumentNullException">When the expression is null.</exception>
    /// <example>
    /// <code> variable.AssignWith(Literally(5))
    /// //This results in the following statement: 'variable = 5';
    /// </code>
    /// </example>
    public CodeAssignStatement AssignWith(ICodeExpression<T> newValue)
    {
      // Accepts only expressions of the same T, so a value of another type cannot be assigned.
      if (newValue == null) throw new ArgumentNullException("newValue");
      // Every ICodeExpression implementation in this library is also a CodeExpression, so the cast
      // holds for them.
      return new CodeAssignStatement(this, (CodeExpression)newValue);
    }
  }
}
