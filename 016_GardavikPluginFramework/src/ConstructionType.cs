namespace Gardavik.Plugin.Framework
{
    /// <summary>
    /// The type of a <see cref="DataDefinitionBase" /> of a construction in the sense of the EP-EV calculation methodology.
    /// </summary>
    public enum ConstructionType
    {
        /// <summary>
        /// The data definition represents a floor.
        /// </summary>
        Floor,
        /// <summary>
        /// The data definition represents a flat roof.
        /// </summary>
        FlatRoof,
        /// <summary>
        /// The data definition represents a sloping roof.
        /// </summary>
        SlopingRoof,
        /// <summary>
        /// The data definition represents a wall.
        /// </summary>
        Wall,
        /// <summary>
        /// The data definition represents a panel.
        /// </summary>
        Panel,
        /// <summary>
        /// The data definition represents a window.
        /// </summary>
        Window,
        /// <summary>
        /// The data definition represents a door.
        /// </summary>
        Door
    }
}
