namespace Gardavik.NuoGui.DomainModel.GroupingModel
{
    /// <summary>
    /// Defines a 1 : 1 association between a typed object and a <see cref="Group"/>.
    /// </summary>
    public interface IRelatedToGroup 
    {
        /// <summary>
        /// Gets or sets the <see cref="Group"/>.
        /// </summary>
        Group Group { get; set; }
    }
}
