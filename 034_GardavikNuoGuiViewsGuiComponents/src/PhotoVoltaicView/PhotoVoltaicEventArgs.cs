/*
 * Wraps a list of PV panels as an event payload in a read-only view, so handlers can read the
 * panels but cannot add, remove or replace them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Gardavik.NuoGui.DomainModel.GeometryModel;

namespace Gardavik.NuoGui.Views.GuiComponents.PhotoVoltaicView
{
	public class PhotoVoltaicEventArgs : EventArgs
	{
        #region Constructors
        public PhotoVoltaicEventArgs(IList<PvPanel> panels)
		{
            Panels = new ReadOnlyCollection<PvPanel>(panels);
		}
		#endregion

        #region Properties
        public ReadOnlyCollection<PvPanel> Panels { get; }
		#endregion
	}
}
