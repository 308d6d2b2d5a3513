/*
 * Navigation bar contract: reports item selection by key and activates items by key.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface INavigationBarView : IView
	{
		event EventHandler<NavigationTreeEventArgs> ItemSelected;

		void Activate(string navigationTreeItemKey);
	}
}
