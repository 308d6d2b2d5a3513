namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using Properties;

    /// <summary>
    /// Specifies an aspect for consultant contact person information.
    /// </summary>
    public class ConsultantContactPersonAspectDefinition : ContactPersonAspectDefinition<ConsultantContactPersonData>
    {
        /// <summary>
        /// Gets the type identifier of the definition.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("7EE196C0-693E-486B-95CD-C13DD01833F6");

        /// <summary>
        /// Gets the caption of the definition.
        /// </summary>
        public override string Caption { get; } = Resources.ContactPersonAspectCaption;
    }
}
