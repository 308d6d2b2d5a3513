namespace System.Runtime.CompilerServices
{
    // Support for nullable reference attribute which is only included with Roslyn.
    // This type forwards to the .NET Framework version of the attribute if
    // available or has no effect if running on an older framework version.
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Property |
        AttributeTargets.Field |
        AttributeTargets.Event |
        AttributeTargets.Parameter |
        AttributeTargets.ReturnValue |
        AttributeTargets.GenericParameter,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        /// <summary>
        /// Holds one flag per type position, or a single flag that applies to the whole type.
        /// </summary>
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte b)
        {
            // The single-byte form is stored as a one-element array so readers always see an
            // array.
            NullableFlags = new byte[1] {b};
        }

        public NullableAttribute(byte[] b)
        {
            // The array is kept as given, without copying it.
            NullableFlags = b;
        }
    }
}
