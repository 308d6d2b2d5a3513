namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// This attribute is used internally by the compiler to mark type declarations as embedded by the
    /// current compilation.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute { }
}
