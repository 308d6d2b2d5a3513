/*
 * View contract receiving the whole collection of module settings to display.
 */
using System.Collections.Generic;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IModuleInfoView : IView
	{
		#region Public Methods
		void SetModuleSettings(ICollection<ModuleSettings> moduleSettings);
		#endregion
	}
}
