namespace Gardavik.NuoGui.DomainModel.Library.DomainObject
{
    /// <summary>
    /// Domain object with name.
    /// </summary>
    public interface INamedObject
    {
        /// <summary>
        /// The name of the object.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// The description of the object.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Returns a copy whose name has a suffix added, to keep it apart from the original.
        /// </summary>
        INamedObject CloneWithNameSuffix();
    }
}
