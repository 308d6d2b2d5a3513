namespace Gardavik.NuoGui.DomainModel.Library.Relevancy
{
    /// <summary>
    /// A irrelevant object, or object property are ignored during calculation, exposure, etc.
    /// </summary>
    public interface IRelevant
    {
        /// <summary>
        /// Determines whether the object, or object property, for the specified property path is relevant.
        /// </summary>
        /// <param name="propertyPath">The property path.</param>
        bool GetRelevancy(string propertyPath);

        /// <summary>
        /// Relevance is checked against the given licensed modules and exposed data sets rather
        /// than the ones active now.
        /// </summary>
        bool GetRelevancy(string propertyPath, Attributes.CalculationModuleType modules, Attributes.ExposedDataType exposedTypes);

        /// <summary>
        /// Whether the item at the path may be edited.
        /// </summary>
        bool GetReadOnly(string propertyPath);
    }
}
