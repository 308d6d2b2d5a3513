using System;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.Elements.PluginHost.HostPluginModule;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
	/// <summary>
	/// Helper class for the report part producers that encapsulates
	/// common functionality. E.g.: create text heading parts and 
	/// combine parts.
	/// </summary>
	public class ReportPartProducerHelper
	{
		private readonly IDocumentPartFactory _documentPartFactory;

		/// <summary>
		/// Initializes a new instance of the <see cref="ReportPartProducerHelper"/> class.
		/// </summary>
		/// <param name="documentPartFactory">The document part factory.</param>
		public ReportPartProducerHelper(IDocumentPartFactory documentPartFactory)
		{
			_documentPartFactory = documentPartFactory;
		}

		/// <summary>
		/// Creates a heading part for the specified definition. When a caption is specified
		/// together with the <see cref="NeedNewPageBreakAttribute"/>, a combination of a heading and 
		/// a page break is created.
		/// </summary>
		/// <param name="definition">The definition that must be used to get the heading and page break specification.</param>
		/// <param name="definitionIndex">The definition index.</param>
		/// <param name="level">The report level for the heading.</param>
		/// <returns>A new heading part, or <c>null</c>.</returns>
		public virtual DocumentPartBase CreateHeading([NotNull] DefinitionBase definition, int definitionIndex, int level)
		{
			return CreateHeading(definition, definitionIndex, level, null);
		}

		/// <summary>
		/// Creates the heading part for the specified definition given the 
		/// definition index. When a caption is specified together with the
		/// <see cref="NeedNewPageBreakAttribute"/>, a combination of a
		/// heading and a page break is created.
		/// </summary>
		/// <param name="definition">The definition that must be used to get the heading and page break specification.</param>
		/// <param name="definitionIndex">The definition index.</param>
		/// <param name="level">The report level for the heading.</param>
		/// <param name="predefinedHeading">The predefined heading.</param>
		/// <returns>A new heading part, or <c>null</c>.</returns>
		public virtual DocumentPartBase CreateHeading([NotNull] DefinitionBase definition, int definitionIndex, int level, string predefinedHeading)
		{
			if (definition == null)
			{
				throw new ArgumentNullException(nameof(definition));
			}
			var type = definition.GetType();
			// A predefined heading wins over the caption even when the definition type suppresses
			// its caption.
			string caption = predefinedHeading ?? (type.GetSuppressCaption() ? null : definition.Caption);
			// A page break is only inserted before definitions after the first, so index 0 never
			// starts with a break.
			bool insertPageBreak = definitionIndex > 0 && type.GetInsertPageBreak();
			// Returns null when there is neither text nor a page break to emit.
			return string.IsNullOrEmpty(caption) && !insertPageBreak
				? null
				: _documentPartFactory.CreateHeading(caption, level, insertPageBreak);
		}

		/// <summary>
		/// Null parts are skipped; otherwise the second part is appended into the first, which is
		/// returned and so owns the result.
		/// </summary>
		internal virtual DocumentPartBase CombinePartsCore(DocumentPartBase part, DocumentPartBase partToAppend)
		{
			if (part == null)
			{
				return partToAppend;
			}
			if (partToAppend == null)
			{
				return part;
			}
			part.Append(partToAppend);
			return part;
		}

		/// <summary>
		/// Combines the specified parts.
		/// </summary>
		/// <param name="parts">The parts to combine.</param>
		/// <returns>The aggregated instance of <see cref="DocumentPartBase"/>.</returns>
		public virtual DocumentPartBase CombineParts(params DocumentPartBase[] parts)
		{
			// Folding from null means the first non-null part collects all later ones; if every
			// part is null the result is null.
			return parts.Aggregate<DocumentPartBase, DocumentPartBase>(null, CombinePartsCore);
		}
	}
}
