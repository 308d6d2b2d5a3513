using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.IhgView
{
	/// <summary>
	/// Specifications of the IhgEquipmentView.
	/// </summary>
	public interface IIhgEquipmentView : IView
	{
		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();
	}
}
