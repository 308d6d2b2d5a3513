namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;

    /// <summary>
    /// Definition that contains information about the consultant contact person displayed in a value list.
    /// </summary>
    [Visible(false, "ContactPersonValueListIsVisible")]
    public class ConsultantContactPersonValueListDefinition : ContactPersonValueListDefinition<ConsultantContactPersonData>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultantContactPersonValueListDefinition"/> class and
        /// couples it to the specified contact person aspect definition.
        /// </summary>
        /// <param name="consultantContactPersonAspectDefinition">Aspect that the value list is coupled to.</param>
        public ConsultantContactPersonValueListDefinition(ConsultantContactPersonAspectDefinition consultantContactPersonAspectDefinition)
            : base(consultantContactPersonAspectDefinition)
        {
        }

        /// <summary>
        /// Gets the TypeId for the value list.&lt;para /&gt;
        /// A TypeId is a 16-byte GUID that uniquely identifies the value list&apos;s type.
        /// </summary>
        public override Guid TypeId { get; } = new Guid("B232978F-8447-4792-8994-A25AC1DCB65F");

        /// <summary>
        /// Determines whether the value list should be visible in the existing data container
        /// context.
        /// </summary>
        /// <param name="dataContainerContext">The existing context in which the
        /// value list is being shown.</param>
        /// <returns>A boolean that indicates whether the value list should be shown
        /// in the given data container context.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "Used in the Visible attribute and called through reflection")]
        private static bool ContactPersonValueListIsVisible(DataContainerContext dataContainerContext)
        {
            // Called through reflection by name from the Visible attribute; renaming it or
            // changing its signature breaks that lookup.
            var projectData = dataContainerContext.GetLastDataContainer<ProjectBase>();
            // The list is shown only when the consultant contact person has at least one non-empty
            // field, so a project without contact details shows no empty table.
            return !projectData.GetAspectData<ConsultantContactPersonData>(dataContainerContext.CalculationProcess).IsEmpty();
        }
    }
}
