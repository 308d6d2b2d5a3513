using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;

namespace Gardavik.NuoGui.Presenters.GuiComponents.ArchitecturalView
{
	/// <summary>
	/// Specifies the contract of the ArchitecturalView.
	/// </summary>
	public interface IArchitecturalView : IViewComponentBase
	{
		/// <summary>
		/// Sets the constructions.
		/// </summary>
		/// <param name="constructionLibraryItems">The construction library items.</param>
		/// <param name="constructionType">Type of the construction.</param>
		void SetConstructions(IEnumerable<Construction> constructionLibraryItems, ConstructionType constructionType);
	}
}
