/*
 * Event arguments carrying the key of a selected navigation item.
 */
using System;
namespace Gardavik.Elements.Presenters.Plugin
{
	public class NavigationTreeEventArgs : EventArgs
	{
		public NavigationTreeEventArgs(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
	}
}
