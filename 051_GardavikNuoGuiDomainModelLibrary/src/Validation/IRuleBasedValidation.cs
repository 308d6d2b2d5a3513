namespace Gardavik.NuoGui.DomainModel.Library.Validation
{
    /// <summary>
    /// Interface for defining validation rules on top of an IValidate object
    /// </summary>
    public interface IRuleBasedValidation : IValidate
    {
        /// <summary>
        /// A property that holds the validation rules to be checked
        /// </summary>
        IValidationRule[] Rules { get; set; }
    }
}
