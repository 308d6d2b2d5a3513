namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// A code expression of type T that can stand on the left of an assignment.
  /// </summary>
  /// <typeparam name="T">The runtime type of the assigned value.</typeparam>
  public interface IAssignableExpression<T>
  {
  }
}
