/*
 * Holds the single shared marker that argument merging detects by reference.
 */
using System.CodeDom;

using CodeExpression = System.CodeDom.CodeExpression;

namespace Gardavik.CodeDom.Generic
{
  public static class ArgIs
  {
    public static OriginalMethodCallArgument Original { get; } = new OriginalMethodCallArgument();
  }
}
