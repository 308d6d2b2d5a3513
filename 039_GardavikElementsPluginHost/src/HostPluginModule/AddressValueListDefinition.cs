/*
 * Builds a value-list table showing the four address strings of an address aspect as rows, taking
 * caption and coupling from that aspect.
 */
using System;
using System.Reflection;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	[Visible(false)]
    [TableLayout(SuppressContainerColumns = true, ShowAsValueList = true, TableHeaderWidth = 4, TableHeaderWidthUnit = TypographyWidthUnit.AbsoluteInCm)]
    public abstract class AddressValueListDefinition<TData> : TableDefinitionBase where TData : AddressData, new()
    {
        protected AddressValueListDefinition(AddressAspectDefinition<TData> addressAspectDefinition)
        {
            // Fails before any member of the aspect is read, so a missing aspect surfaces here
            // rather than later in the table.
            if (addressAspectDefinition == null)
            {
                throw new ArgumentNullException(nameof(addressAspectDefinition));
            }

            Caption = addressAspectDefinition.Caption;

            CouplingSpecification = addressAspectDefinition.CouplingSpecification;

            var dataType = addressAspectDefinition.DataType;
            
            // Columns are found by property name on the aspect's data type; GetProperty returns
            // null for a name that does not exist. The last argument sets row order 0 to 3.
            Columns.Add(new TableColumn(addressAspectDefinition, dataType.GetProperty("Street"), 0));
            Columns.Add(new TableColumn(addressAspectDefinition, dataType.GetProperty("PostalCodeCity"), 1));
            Columns.Add(new TableColumn(addressAspectDefinition, dataType.GetProperty("ProvinceCountyState"), 2));
            Columns.Add(new TableColumn(addressAspectDefinition, dataType.GetProperty("Country"), 3));
        }

        public override string Caption { get; }
        public override CouplingSpecification CouplingSpecification { get; }
    }
}
