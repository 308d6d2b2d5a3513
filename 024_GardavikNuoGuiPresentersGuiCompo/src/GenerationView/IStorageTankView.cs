using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.GenerationView
{
    /// <summary>
    /// Specifications of the StorageTankView.
    /// </summary>
    public interface IStorageTankView : IView
    {
		/// <summary>
		/// Ends the view's initialization.  Used as a few things can't happen until after initialization.
		/// </summary>
		void EndInitView();
	}
}
