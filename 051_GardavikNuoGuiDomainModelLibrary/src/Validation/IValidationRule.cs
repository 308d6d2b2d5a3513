namespace Gardavik.NuoGui.DomainModel.Library.Validation
{
    /// <summary>
    /// Interface for defining a validation rule for the value within an IRuleBasedValidation derived type
    /// </summary>
    public interface IValidationRule
    {
        /// <summary>
        /// A method that validates the value
        /// </summary>
        /// <param name="value"> The value to be validated </param>
        /// <param name="errorMessage"> The generated error message on rule break down </param>
        /// <returns> True if validation succeeded (no error message), otherwise false </returns>
        bool TryValidate(object value, out string errorMessage);
    }
}
