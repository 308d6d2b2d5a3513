using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.ModelChange;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Library.Validation;

namespace Gardavik.NuoGui.DomainModel.Library.DomainProperty
{
    /// <summary>
    /// An interface to validate domain properties.
    /// </summary>
    public interface IDomainProperty : System.ComponentModel.INotifyPropertyChanged, INotifyModelChanged, IRuleBasedValidation
    {
        /// <summary>
        /// Property name.
        /// </summary>
        string PropertyName { get; }

        /// <summary>
        /// Default value of the property.
        /// </summary>
        object DefaultValue { get; }

        /// <summary>
        /// Value of the property.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// Indication to the parent that this property is a composition.
        /// </summary>
        bool IsCompositionRelation { get; }

        /// <summary>
        /// Type of the property.
        /// </summary>
        System.Type ValueType { get; }

        /// <summary>
        /// Deep Copy the domain property value into the target - a DomainObject instance.
        /// Create a new IDomainProperty instance whose value is copied and referenced in the target.
        /// </summary>
        /// <param name="destination">a observable container to save</param>
        /// <param name="deepCopy">indicate the operation is a deep copy or shallow copy</param>
        IDomainProperty DoDomainCopy(IDomainObjectContainer destination, bool deepCopy);
    }
}
