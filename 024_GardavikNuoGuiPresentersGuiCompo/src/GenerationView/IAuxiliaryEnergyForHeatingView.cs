using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
	/// <summary>
	/// Definitions of the AuxiliaryEnergyForHeatingView
	/// </summary>
	public interface IAuxiliaryEnergyForHeatingView : IView
	{
		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();
	}
}
