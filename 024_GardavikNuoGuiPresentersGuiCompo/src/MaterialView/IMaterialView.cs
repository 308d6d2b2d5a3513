using System.Collections.Generic;
using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.MaterialView
{
	/// <summary>
	/// Specifications of the IMaterialView.
	/// </summary>
	public interface IMaterialView : IView
	{
		/// <summary>
		/// Ends the view's initialization.  Used for events that can't be hooked up until after initialization.
		/// </summary>
		void EndInitView();

		/// <summary>
		/// Sets the phase change material types. This is the list of items that the type combobox will have
		/// </summary>
		/// <param name="phaseChangeMaterialTypes">The list of names of the enumerator items of <see cref="MaterialType"/></param>
		void SetPhaseChangeMaterialTypes(IList<string> phaseChangeMaterialTypes);
	}
}
