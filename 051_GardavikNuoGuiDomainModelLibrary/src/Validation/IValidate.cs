namespace Gardavik.NuoGui.DomainModel.Library.Validation
{
    /// <summary>
    /// Interface for validating a property, or an object
    /// </summary>
    public interface IValidate
    {
        /// <summary>
        /// Validates a property
        /// </summary>
        /// <param name="validateCompositions"> Indicate whether the validation is "deep" (validate compositions as well) - defaults to false </param>
        /// <returns> The validation errors </returns>
        ValidationError[] Validate(bool validateCompositions);
    }
}
