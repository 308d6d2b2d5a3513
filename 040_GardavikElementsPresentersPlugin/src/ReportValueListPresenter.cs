/*
 * Fills a report table that lists values. It builds columns from the target type's properties,
 * hides those whose member definition says they are invisible for the data at hand, sorts the
 * output data and passes it to the view. When there is no output and the definition supplies
 * empty-table text, that text is shown instead. Every column is left-aligned.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	public class ReportValueListPresenter : ReportTableDefinitionPresenter
	{
		public ReportValueListPresenter(IReportTableView view,
										DataTypeFactory outputTypeFactory,
										MemberDefinitionFilter memberDefinitionFilter,
										ProjectVersion projectVersion,
										ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
										TableConfigurationFactory tableConfigurationFactory,
										EventAggregator eventAggregator)
			: base(view, outputTypeFactory, memberDefinitionFilter, projectVersion, groupDefinitions,
				   tableConfigurationFactory, eventAggregator)
		{
		}

		internal override void SetViewContent()
		{
			// The table is built when output exists or when no empty-table text is defined; only
			// missing output together with defined text shows that text.
			if (TryGetOutputData(out var dataSources, out _) || !TableDefinition.TryGetEmptyTableText(out var text))
			{
				// Visibility is judged against the container only when there is exactly one;
				// otherwise the single-argument overload is used.
				if (dataSources.Count == 1)
				{
					var rows = dataSources.First().Key;
					SetDataSource(TargetType, rows);
				}
				else
				{
					SetDataSource(TargetType);
				}

				var data = SortData(dataSources.Values, TargetType);

				View.SetData(data);
			}
			else
			{
				View.SetText(text);
			}
		}

		private void SetDataSource(Type dataType, IDataContainer dataContainer)
		{
			var descriptors = TypeDescriptor.GetProperties(dataType);
			foreach (PropertyDescriptor descriptor in descriptors)
			{
				if (IsVisible(descriptor, dataContainer))
				{
					CreateColumnConfiguration(descriptor);
				}
			}

			View.CreateMergeTable(ColumnConfigurations, false, null, TableDefinition.GetTableWidth(),
								  TableDefinition.GetTableHeaderWidth());
		}

		private bool IsVisible(MemberDescriptor memberDescriptor, IDataContainer dataContainer)
		{
			if (dataContainer is null)
			{
				return true;
			}

			// Columns without a member definition are always shown. With one, the member's
			// visibility rule decides, evaluated on the source data when it can be read, and a
			// member without such a rule is shown.
			if (!OutputTypeFactory.TryGetAssociatedMemberDefinition(memberDescriptor, out var memberDefinition))
			{
				return true;
			}

			var sourceData = GetSourceData(dataContainer, memberDefinition);

			if (sourceData is null)
			{
				return !memberDefinition.Member.TryGetIsVisible(true, out var visible1) || visible1;
			}

			return !memberDefinition.Member.TryGetIsVisible(sourceData, true, out var visible2) || visible2;
		}

		private object GetSourceData(IDataContainer dataContainer, MemberDefinition memberDefinition)
		{
			if (!OutputDataFactory
					.TryGetSourceData(dataContainer, memberDefinition, null, out var sourceData))
			{
				return null;
			}

			return sourceData;
		}

		internal override HorizontalAlign GetHorizontalAlignment(Type propertyType)
		{
			return HorizontalAlign.Left;
		}
	}
}
