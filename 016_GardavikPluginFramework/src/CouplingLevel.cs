namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The <see cref="CouplingLevel"/> specifies which of the available data objects within a
    /// <see cref="DefinitionBase"/> are considered. These data objects can be gathered from the
    /// host using the method <see cref="HostBase.GetDataContainers" /> and passed to the
    /// plugin using the method <see cref="ModuleBase.CalculateResults" />. If the host is
    /// requested to clear its results using the method <see cref="HostBase.ClearResults" />,
    /// the coupling level is specified as well.
    /// </summary>
    public enum CouplingLevel
    {
        /// <summary>
        /// No coupling level; the definition is not dependend on any specific level.
        /// </summary>
        None = 0,

        /// <summary>
        /// Considers just one specific project.
        /// </summary>
        Project,
        /// <summary>
        /// Considers a group of data objects.
        /// </summary>
        Group,
        /// <summary>
        /// Considers just one specific room.
        /// </summary>
        Room,
        /// <summary>
        /// Considers just one specific building part.
        /// </summary>
        BuildingPart,
        /// <summary>
        /// Considers just one specific construction.
        /// </summary>
        Construction,
        /// <summary>
        /// Considers just one specific construction layer.
        /// </summary>
        ConstructionLayer,
        Storey,
        Storeyblock,
        StoreyblockConstruction
    }
}
