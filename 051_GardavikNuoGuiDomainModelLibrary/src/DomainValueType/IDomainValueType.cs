namespace Gardavik.NuoGui.DomainModel.Library.DomainValueType
{
    /// <summary>
    /// An interface to check if an object is a domain value type.
    /// </summary>
    /// <typeparam name="TValue">Type of value.</typeparam>
    /// <remarks>
    /// A interface avoid to check generic type parameter like this: dp.Value.GetType().GetGenericTypeDefinition() == typeof(DomainValueType<>)
    /// </remarks>
    public interface IDomainValueType<out TValue>
    {
        /// <summary>
        /// The value of this nano-type.
        /// </summary>
        TValue Value { get; }
    }
}
