namespace Gardavik.Elements.PluginHost.HostPluginModule
{
	using System;
	using Gardavik.NuoGui.DomainModel.Library.DomainObject;
	using Gardavik.Elements.PluginHost.Properties;
	using Gardavik.ComponentModel.DataAnnotations;
	using Gardavik.Plugin.Framework;

	/// <summary>
	/// The definition of a table listing all value that are inside the company.
	/// </summary>
	/// <typeparam name="TData">The type of data that is contained within the company.</typeparam>
	[Visible(false)]
	[TableLayout(
		SuppressCaption = true, 
		SuppressVisibilityChange = true, 
		SuppressPositionChange = true, 
		SuppressContainerColumns = true, 
		ShowAsValueList = true,
		TableHeaderWidth = 4,
		TableHeaderWidthUnit = TypographyWidthUnit.AbsoluteInPoint)]
	public abstract class CompanyValueListDefinition<TData> : TableDefinitionBase
		where TData : CompanyData, new()
	{
		/// <summary>
		/// Initializes a new instance of a <see cref="CompanyValueListDefinition{TData}"/>.
		/// </summary>
		/// <param name="companyAspectDefinition">The company aspect definition this table definition will use.</param>
		protected CompanyValueListDefinition(CompanyAspectDefinition<TData> companyAspectDefinition)
		{
			if (companyAspectDefinition == null)
			{
				throw new ArgumentNullException(nameof(companyAspectDefinition));
			}

			// Caption and coupling are copied from the aspect definition, so the table always
			// matches its aspect's project-level coupling.
			Caption = companyAspectDefinition.Caption;
			CouplingSpecification = companyAspectDefinition.CouplingSpecification;
			Type dataType = companyAspectDefinition.DataType;
			// Each column is looked up by property name on the concrete data type; the last
			// argument sets the column's position, 0 to 4. A renamed property makes GetProperty
			// return null.
			Columns.Add(new TableColumn(companyAspectDefinition, dataType.GetProperty(nameof(CompanyData.CompanyName)), 0));
			Columns.Add(new TableColumn(companyAspectDefinition, dataType.GetProperty(nameof(CompanyData.TelephoneNumber)), 1));
			Columns.Add(new TableColumn(companyAspectDefinition, dataType.GetProperty(nameof(CompanyData.FaxNumber)), 2));
			Columns.Add(new TableColumn(companyAspectDefinition, dataType.GetProperty(nameof(CompanyData.EmailAddress)), 3));
			Columns.Add(new TableColumn(companyAspectDefinition, dataType.GetProperty(nameof(CompanyData.Website)), 4));
		}

		/// <summary>
		/// Gets the table's caption.
		/// </summary>
		public override string Caption { get; }

		/// <summary>
		/// Gets the coupling specification.
		/// </summary>
		public override CouplingSpecification CouplingSpecification { get; }
	}
}
