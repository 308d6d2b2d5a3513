namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// A code expression whose runtime value is of type T.
  /// </summary>
  /// <typeparam name="T">The runtime type of the expression's value.</typeparam>
  public interface ICodeExpression<T>
  {
  }
}
