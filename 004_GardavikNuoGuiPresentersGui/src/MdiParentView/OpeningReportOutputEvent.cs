/*
 * A member-less CompositeEvent whose payload is OpeningReportOutputEventArgs, which carries a
 * title and a module type.
 */
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.Presenters.Gui.MdiParentView {
	public class OpeningReportOutputEvent : CompositeEvent<OpeningReportOutputEventArgs> {
	}
}
