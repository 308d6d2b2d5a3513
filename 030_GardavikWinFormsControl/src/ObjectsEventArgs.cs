using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Gardavik.WinForms.Control
{
	/// <summary>
	/// Event argument carrying objects of type System.Object
	/// </summary>
	public class ObjectsEventArgs : EventArgs
	{
		public ObjectsEventArgs(IList<object> objects)
		{
			// The list is wrapped, not copied, so later changes to it through the caller's
			// reference show through Objects.
			this.Objects = new ReadOnlyCollection<object>(objects);
		}
		public ReadOnlyCollection<object> Objects { get; private set; }
	}
}
