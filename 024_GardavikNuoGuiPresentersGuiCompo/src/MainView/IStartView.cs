using Gardavik.Elements.Presenters;

namespace Gardavik.NuoGui.Presenters.GuiComponents.MainView
{
    /// <summary>
    /// Specificaton of the StartScreen.
    /// </summary>
    public interface IStartView : IView
    {
        /// <summary>
        /// Updates the sample projects folder.
        /// </summary>
		void UpdateSampleProjectsFolder();

		/// <summary>
		/// Updates the sample projects.
		/// </summary>
		void UpdateSampleProjects();

		/// <summary>
		/// Sets the start page url.
		/// </summary>
		/// <param name="url">url should be the url of where the new start pages is build from currentstartpage, 
		/// so you don't need to replace the url to different systems.
		/// </param>
		void SetBrowserUrl(string url);

		/// <summary>
		/// Disables the browser.
		/// </summary>
		void DisableBrowser();
    }
}
