namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using Properties;

    /// <summary>
    /// Specifies an aspect for principal contact person information.
    /// </summary>
    public class PrincipalContactPersonAspectDefinition : ContactPersonAspectDefinition<PrincipalContactPersonData>
    {
        /// <summary>
        /// Gets the type identifier of the definition.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("5D2DF152-F9FF-4B11-9C89-95E23AFA7254");

        /// <summary>
        /// Gets the caption of the definition.
        /// </summary>
        public override string Caption { get; } = Resources.ContactPersonAspectCaption;
    }
}
