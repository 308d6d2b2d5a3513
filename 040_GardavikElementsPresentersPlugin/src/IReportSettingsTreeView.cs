/*
 * Describes a settings tree whose nodes are keyed by Guid and which is wired to a
 * ReportSettingsTreePresenter through SetPresenter. Nodes are added under a nullable parent id,
 * and they can be highlighted, swapped, activated and queried for children.
 */
using System;
using System.Collections.Generic;

namespace Gardavik.Elements.Presenters.Plugin
{
	public interface IReportSettingsTreeView : IView
	{
		void SetPresenter(ReportSettingsTreePresenter presenter);

		void ClearSettingsTree();
		void AddSettingsTreeNode(Guid nodeId, string caption, Guid? parentNodeId, bool hasSettings, bool isVisibilityIndicator, bool reportPartIsShown, bool nodeIsHighlighted);
		void HighlightNode(Guid nodeId, bool nodeHasSettings, bool nodeIsHighlighted);
		IEnumerable<Guid> GetChildNodes(Guid? nodeId);
		void SwapNodes(Guid activeNodeId, Guid otherNodeId);
		void ActivateNode(Guid nodeId, bool enableMoveUp, bool enableMoveDown);
    }
}
