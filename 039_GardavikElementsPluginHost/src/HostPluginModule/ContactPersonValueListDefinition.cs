namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using ComponentModel.DataAnnotations;
    using Plugin.Framework;

    /// <summary>
    /// Value list definition for contact person information.
    /// </summary>
    /// <typeparam name="TData">Type of contact person data.</typeparam>
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 4, TableHeaderWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
    public abstract class ContactPersonValueListDefinition<TData> : TableDefinitionBase where TData : ContactPersonData, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContactPersonValueListDefinition{TDATA}"/> class
        /// for contact person information and couples it to the specified target.
        /// </summary>
        /// <param name="contactPersonAspectDefinition">Target that specifies the the value list's data container.</param>
        protected ContactPersonValueListDefinition(ContactPersonAspectDefinition<TData> contactPersonAspectDefinition)
        {
            // Both the caption and the coupling are taken from the aspect, so a null aspect must
            // fail here.
            if (contactPersonAspectDefinition == null) throw new ArgumentNullException(nameof(contactPersonAspectDefinition));

            Caption = contactPersonAspectDefinition.Caption;
            // Sharing the aspect's coupling keeps the value list coupled at the same level as the
            // data it displays.
            CouplingSpecification = contactPersonAspectDefinition.CouplingSpecification;

            var propertyType = contactPersonAspectDefinition.DataType;
            // The column indexes 0 to 3 fix the display order: name, department, telephone, email.
            // Property names come from nameof so a rename on ContactPersonData shows up at compile
            // time.
            Columns.Add(new TableColumn(contactPersonAspectDefinition, propertyType.GetProperty(nameof(ContactPersonData.ContactPersonName)), 0));
            Columns.Add(new TableColumn(contactPersonAspectDefinition, propertyType.GetProperty(nameof(ContactPersonData.Department)), 1));
            Columns.Add(new TableColumn(contactPersonAspectDefinition, propertyType.GetProperty(nameof(ContactPersonData.TelephoneNumber)), 2));
            Columns.Add(new TableColumn(contactPersonAspectDefinition, propertyType.GetProperty(nameof(ContactPersonData.EmailAddress)), 3));
        }

        /// <summary>
        /// Gets the caption of the value list.
        /// </summary>
        public override string Caption { get; }

        /// <summary>
        /// Gets the specification of how coupling works when the value list is coupled with other
        /// definitions.
        /// </summary>
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
