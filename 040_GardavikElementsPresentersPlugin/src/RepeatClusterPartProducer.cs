/*
 * Builds one report section per data container of a repeat cluster: each container gets a heading
 * followed by the base cluster content rendered for that container. CreateClusterPart gets the
 * containers from GetOrderedAndFilteredDataContainers, which drops those deselected in the stored
 * settings and sorts the rest by tag number, then name. Each container goes through
 * CreateContainerPart with a context whose path is extended by that container. The heading is
 * either the definition's custom formatted text or a default heading. The results are joined
 * through ReportPartProducerHelper.CombineParts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	/// <summary>
	/// Creates a <see cref="DocumentPartBase"/> for the report for subordinated <see cref="DataContainerDefinitionBase"/> instances.
	/// </summary>
	/// <seealso cref="T:Gardavik.Plugin.Framework.DefinitionBase" />
	/// <seealso cref="M:IDocumentPartFactory.Create" />
	/// <seealso cref="T:Gardavik.Plugin.Framework.FormattedTextDefinitionBase"/>
	/// <seealso cref="T:Gardavik.Elements.Presenters.Plugin.ReportPartsCreator"/>
	[SuppressMessage("ReSharper", "ClassNeverInstantiated.Global")]
	public class RepeatClusterPartProducer : ClusterPartProducer
	{
		private readonly IDocumentPartFactory _documentPartFactory;
		private readonly ProjectVersionSettingsFacade _settingsFacade;

		/// <summary>
		/// Initializes a new instance of the <see cref="RepeatClusterPartProducer"/> class.
		/// </summary>
		/// <param name="repeatClusterDefinition">The repeat cluster definition.</param>
		/// <param name="documentPartFactory">The document part factory.</param>
		/// <param name="reportPartsCreator">The report parts creator.</param>
		/// <param name="settingsFacade">The settings facade.</param>
		/// <param name="reportPartProducerHelper">The report part producer helper.</param>
		public RepeatClusterPartProducer(RepeatClusterDefinitionBase repeatClusterDefinition, IDocumentPartFactory documentPartFactory,
			ReportPartsCreator reportPartsCreator, ProjectVersionSettingsFacade settingsFacade,
			ReportPartProducerHelper reportPartProducerHelper)
			: base(repeatClusterDefinition, reportPartsCreator, reportPartProducerHelper)
		{
			_documentPartFactory = documentPartFactory;
			_settingsFacade = settingsFacade;
		}

		private RepeatClusterDefinitionBase RepeatClusterDefinition => (RepeatClusterDefinitionBase)ClusterDefinition;

		/// <summary>
		/// Returns null rather than an empty part when no container passes the filter, so callers
		/// combining parts simply skip this cluster.
		/// </summary>
		internal override DocumentPartBase CreateClusterPart(DataContainerContext dataContainerContext, int level)
		{
			// Container headings sit one level below the cluster, e.g. a cluster at level 1 gives
			// container headings at level 2.
			level++;
			Type type = RepeatClusterDefinition.GetType();
			bool insertContainerPageBreak = type.GetInsertContainerPageBreak();
			bool suppressFirstContainerPageBreak = type.GetSuppressFirstContainerPageBreak();
			var index = -1;
			var parts = new List<DocumentPartBase>();
			IEnumerable<DataContainerBase> dataContainers = GetOrderedAndFilteredDataContainers(dataContainerContext);
			foreach (var container in dataContainers)
			{
				index++;
				// Each container except possibly the first gets a break; e.g. with insert and
				// suppress both true, index 0 gets false and index 1 onward get true, while insert
				// false gives no breaks at all.
				var insertPageBreak = insertContainerPageBreak && (!suppressFirstContainerPageBreak || index != 0);
				DocumentPartBase part = CreateContainerPart(dataContainerContext, level, container, insertPageBreak);
				parts.Add(part);
			}
			return parts.Count != 0 ? ReportPartProducerHelper.CombineParts(parts.ToArray()) : null;
		}

		private IEnumerable<DataContainerBase> GetOrderedAndFilteredDataContainers(DataContainerContext dataContainerContext)
		{
			Func<Guid, bool> settingsFilter = GetSettingsFilter();

			var comparer = new AlphanumericStringComparer();
			// Filtering runs before sorting; containers with equal tag numbers are ordered by name
			// using the same comparer.
			return RepeatClusterDefinition.DataContainersFunc(dataContainerContext).Where(x => settingsFilter(x.ObjectId))
				.OrderBy(x => x.TagNumber, comparer).ThenBy(x => x.Name, comparer);
		}

		[SuppressMessage("ReSharper", "RedundantArgumentDefaultValue")]
		private Func<Guid, bool> GetSettingsFilter()
		{
			// Without a usable settings filter every container is accepted.
			return TryGetSettingsFilter(out Func<Guid, bool> filterFunc) ? filterFunc : (guid => true);
		}

		private bool TryGetSettingsFilter(out Func<Guid, bool> filterFunc)
		{
			filterFunc = null;
			var settinsdDefinition = RepeatClusterDefinition as ISettingsProvider;
			if (settinsdDefinition != null)
			{
				SettingsDefinitionBase definition = settinsdDefinition.SettingsDefinition;
				// A filter is built only when the settings data type derives from
				// RepeatClusterSettingsBase; any other settings type leaves filterFunc null, so
				// all containers are kept.
				if (typeof(RepeatClusterSettingsBase).IsAssignableFrom(definition.DataType))
				{
					// Settings are read once here and captured by the lambda, so every container
					// is checked against the same settings object.
					var settings = (RepeatClusterSettingsBase)_settingsFacade.GetSettings(definition);
					// A container missing from the select list counts as selected, so only
					// containers explicitly deselected are dropped.
					filterFunc = x => settings.DataContainerSelectList.FirstOrDefault(y => y.ObjectId == x)?.Selected ?? true;
				}
			}

			return filterFunc != null;
		}

		internal virtual DocumentPartBase CreateContainerPart(DataContainerContext dataContainerContext, int level,
			DataContainerBase dataContainer, bool insertContainerPageBreak)
		{
			// The extended context makes this container the last one in the path, which the
			// default heading reads back through GetLastDataContainer.
			DataContainerContext repeatDataContainerContext = dataContainerContext.CloneWithExtendedPath(dataContainer);
			DocumentPartBase headingPart = CreateContainerHeadingPart(repeatDataContainerContext, level, insertContainerPageBreak);
			// Calls the base implementation directly, because calling CreateClusterPart here would
			// dispatch back to this override.
			DocumentPartBase clusterContainerPart = base.CreateClusterPart(repeatDataContainerContext, level);
			return ReportPartProducerHelper.CombineParts(headingPart, clusterContainerPart);
		}

		internal virtual DocumentPartBase CreateContainerHeadingPart(DataContainerContext dataContainerContext, int level, bool insertContainerPageBreak)
		{
			FormattedTextDefinitionBase headingDefinition;
			// A custom heading definition, when the cluster supplies one, replaces the default
			// heading entirely.
			if (!RepeatClusterDefinition.TryGetDataContainerHeadingDefinition(out headingDefinition))
			{
				return CreateDefaultHeadingPart(dataContainerContext, insertContainerPageBreak, level);
			}
			return CreateCustomHeadingPart(headingDefinition, dataContainerContext, insertContainerPageBreak);
		}

		private DocumentPartBase CreateCustomHeadingPart(FormattedTextDefinitionBase headingDefinition,
			DataContainerContext dataContainerContext, bool insertContainerPageBreak)
		{
			// The custom heading carries the page break itself and takes no level, so its heading
			// depth comes from its own text type.
			return _documentPartFactory.CreateFormattedText(
				headingDefinition.TextType, headingDefinition.GetText(dataContainerContext),
				insertContainerPageBreak, headingDefinition.GetData(dataContainerContext),
				headingDefinition.Formats, headingDefinition.NullDisplayTexts, null);
		}

		private DocumentPartBase CreateDefaultHeadingPart(DataContainerContext dataContainerContext, bool insertContainerPageBreak, int level)
		{
			// The default heading text combines the coupling specification's display name with the
			// current container, taken from the end of the extended context path.
			string text = string.Format(CultureInfo.CurrentCulture, Resources.RepeatClusterPresenter_DefaultHeadingFormat,
				RepeatClusterDefinition.CouplingSpecification.GetDisplayName(),
				dataContainerContext.GetLastDataContainer<DataContainerBase>());
			return _documentPartFactory.CreateHeading(text, level, insertContainerPageBreak);
		}
	}
}
