using System.CodeDom;

using CodeExpression = System.CodeDom.CodeExpression;

namespace Gardavik.CodeDom.Generic
{
  /// <summary>
  /// This class is used when generation a method or constructor call with a LambdaExpressionConverter.
  /// </summary>
  #region Sample
  /// <code>
  /// var conversion = new LambdaExpressionConverter
  /// {
  ///   TargetExpression = new CodeTypeReferenceExpression(typeof (Console))
  /// };
  /// 
  /// CodeExpression method = conversion.ConvertToInvokeWithParameters(
  ///   () => Console.WriteLine("Hello {0}", ArgIs.Original), "world!");
  /// </code>
  #endregion
  public class OriginalMethodCallArgument : CodeExpression
  {
    /// <summary>
    /// The internal constructor keeps ArgIs.Original as the only instance, and merging depends on
    /// that because it compares by reference. The marker is never emitted itself;
    /// ConvertToInvokeWithParameters replaces it with the lambda's argument at the same position.
    /// </summary>
    internal OriginalMethodCallArgument()
    {
    }
  }
}
