/*
 * Shows a report's parts as a settings tree in which each node can be shown or hidden, moved among
 * its siblings, and may open a settings panel. SetReportClusterSettings clears the view and lets
 * ReportTreeProcessor walk the cluster definition, calling GetPositionNumber and AddSettingsNode
 * back for each definition. AddSettingsNode records a ReportSettingsNodeState under the
 * definition's TypeId. Later user actions (check, activate, move, reset) read and change those
 * states, update the view and drive ReportSettingsPresenter. InitView must run first, since it
 * creates the state holder every other member uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.Presenters.Library.Annotations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin;

public class ReportSettingsTreePresenter : Presenter<IReportSettingsTreeView>
{
    private readonly ReportSettingsPresenter _reportSettingsPresenter;
    private readonly ReportTreeProcessor _reportTreeProcessor;
    private readonly ProjectVersionReportPartStateFacade _reportPartStateFacade;

    /// <summary>
    /// Null until InitView runs. Kept across rebuilds, so states from an earlier build stay
    /// available while the tree is built again.
    /// </summary>
    private ReportSettingsTreeStates _states;

    public ReportSettingsTreePresenter(IReportSettingsTreeView view,
                                       ReportSettingsPresenter reportSettingsPresenter,
                                       ReportTreeProcessor reportTreeProcessor,
                                       ProjectVersionReportPartStateFacade reportPartStateFacade)
        : base(view)
    {
        _reportSettingsPresenter = reportSettingsPresenter;
        _reportTreeProcessor = reportTreeProcessor;
        _reportPartStateFacade = reportPartStateFacade;
    }

    private ReportSettingsTreeStates CreateStates()
    {
        return CreateStatesExternally != null
                   ? CreateStatesExternally.Invoke()
                   : new ReportSettingsTreeStates();
    }

    /// <summary>
    /// When set, InitView takes its state holder from this factory instead of creating a new one.
    /// The private getter means only this class reads it.
    /// </summary>
    internal Func<ReportSettingsTreeStates> CreateStatesExternally
    {
        private get; set;
    }

    public override void InitView()
    {
        _states = CreateStates();
        View.SetPresenter(this);
    }

    public virtual void SetReportSettings([NotNull] FormattedReportDefinitionBase reportDefinition)
    {
        if (reportDefinition == null)
        {
            throw new ArgumentNullException(nameof(reportDefinition));
        }

        // A first load uses no reset, so visibility and positions come from the stored report part
        // states.
        SetReportClusterSettings(reportDefinition.ClusterDefinition, false, false);
    }

    /// <summary>
    /// The reset flags are placed in _states so the callbacks can read them while the processor
    /// walks the tree. They are cleared at the end, so later calls read stored values again. The
    /// active node is remembered and ActiveNodeId is set to null first. That lets ActivateNode pass
    /// its "already active" check, so after the rebuild the node is selected again and its settings
    /// are shown again.
    /// </summary>
    internal virtual void SetReportClusterSettings(ClusterDefinitionBase reportClusterDefinition, bool resetVisibility, bool resetPosition)
    {
        _states.ReportClusterDefinition = reportClusterDefinition;
        _states.ResetVisibility = resetVisibility;
        _states.ResetPosition = resetPosition;

        var activeNodeId = _states.ActiveNodeId;
        _states.ActiveNodeId = null;

        View.ClearSettingsTree();

        if (_states.ReportClusterDefinition != null)
        {
            _reportTreeProcessor.ProcessDefinitionTree(_states.ReportClusterDefinition,
                                                       GetPositionNumber,
                                                       AddSettingsNode);

            if (activeNodeId.HasValue)
            {
                ActivateNode(activeNodeId.Value);
            }
        }

        _states.ResetVisibility = false;
        _states.ResetPosition = false;
    }

    /// <summary>
    /// Callback for the tree processor. It gives the node's resolved position number when the node
    /// can be moved, otherwise ReportPartState.DefaultSortNumber.
    /// </summary>
    internal decimal? GetPositionNumber(DefinitionBase definition)
    {
        return TryGetPositionNumber(definition,
                                    _states.ResetVisibility,
                                    _states.ResetPosition,
                                    out var positionNumber)
                   ? positionNumber
                   : ReportPartState.DefaultSortNumber;
    }

    /// <summary>
    /// A root definition has no parent cluster, so parentNodeId is null, and a null parent counts
    /// as highlighted.
    /// </summary>
    internal void AddSettingsNode(DefinitionBase definition, ClusterDefinitionBase parentClusterDefinition)
    {
        Guid? parentNodeId = parentClusterDefinition?.TypeId;
        var nodeIsHighlighted = NodeIsHighlighted(parentNodeId);

        var visibilityCanBeChanged = TryGetReportPartIsShown(definition,
                                                             _states.ResetVisibility,
                                                             _states.ResetPosition,
                                                             out var reportPartIsShown);

        // Example: parent highlighted, visibility changeable, part hidden gives a node that is not
        // highlighted. If visibility cannot be changed, the node follows its parent.
        var nodeCanBeHighlighted = (!visibilityCanBeChanged || reportPartIsShown)
                                && nodeIsHighlighted;

        var nodeCanBeMoved = TryGetPositionNumber(definition,
                                                  _states.ResetVisibility,
                                                  _states.ResetPosition,
                                                  out var positionNumber);

        var settingsProvider = definition as ISettingsProvider;
        var settingsDefinition = settingsProvider?.SettingsDefinition;
        var hasSettings = settingsDefinition != null;

        // A node goes into the view only if it can be toggled, moved, configured, or is a cluster.
        // Its state is recorded either way, so later parent lookups through GetState still work.
        bool AddToViewIsRelevant() => visibilityCanBeChanged
                                    || nodeCanBeMoved
                                    || hasSettings
                                    || definition is ClusterDefinitionBase;

        var definitionId = definition.TypeId;

        // Replaces any state kept from an earlier build of the same definition. This must come
        // after the two Try calls, because under a reset they read the previous state.
        _states.SetState(definitionId, new ReportSettingsNodeState(parentNodeId, settingsDefinition?.TypeId)
        {
            ReportPartIsShown = reportPartIsShown,
            NodeIsHighlighted = nodeCanBeHighlighted,
            CanBeMoved = nodeCanBeMoved,
            PositionNumber = positionNumber
        });

        if (AddToViewIsRelevant())
        {
            View.AddSettingsTreeNode(definitionId, definition.Caption, parentNodeId, hasSettings, visibilityCanBeChanged,
                                     reportPartIsShown, nodeCanBeHighlighted);
        }
    }

    /// <summary>
    /// Order of precedence: resetVisibility takes the definition's initial visibility;
    /// resetPosition keeps the visibility from the state of the previous build; otherwise the
    /// stored value comes from the facade. If visibility cannot be changed, the method returns
    /// false with DefaultIsShown.
    /// </summary>
    private bool TryGetReportPartIsShown(DefinitionBase definition,
                                         bool resetVisibility, bool resetPosition,
                                         out bool reportPartIsShown)
    {
        reportPartIsShown = ReportPartState.DefaultIsShown;
        var visibilityCanBeChanged = definition.TryGetInitialVisibility(out var initialReportPartIsShown);

        if (visibilityCanBeChanged)
        {
            if (resetVisibility)
            {
                reportPartIsShown = initialReportPartIsShown;
                return visibilityCanBeChanged;
            }

            if (resetPosition)
            {
                // Reads this node's state from the previous build, so on a position reset the node
                // must have been built before.
                reportPartIsShown = _states.GetState(definition.TypeId).ReportPartIsShown;
                return visibilityCanBeChanged;
            }

            reportPartIsShown = _reportPartStateFacade.GetIsShown(definition);
        }

        return visibilityCanBeChanged;
    }

    /// <summary>
    /// Mirrors TryGetReportPartIsShown. resetPosition gives DefaultSortNumber; resetVisibility
    /// keeps the position from the previous build; otherwise the position comes from the facade. If
    /// the node cannot be moved, the method returns false with DefaultSortNumber.
    /// </summary>
    private bool TryGetPositionNumber(DefinitionBase definition,
                                      bool resetVisibility, bool resetPosition,
                                      out decimal? positionNumber)
    {
        positionNumber = ReportPartState.DefaultSortNumber;
        var nodeCanBeMoved = definition.CanBeMoved();

        if (nodeCanBeMoved)
        {
            if (resetPosition)
            {
                positionNumber = ReportPartState.DefaultSortNumber;
                return nodeCanBeMoved;
            }

            if (resetVisibility)
            {
                positionNumber = _states.GetState(definition.TypeId).PositionNumber;
                return nodeCanBeMoved;
            }

            positionNumber = _reportPartStateFacade.GetPositionNumber(definition);
        }

        return nodeCanBeMoved;
    }

    private bool NodeIsHighlighted(Guid? nodeId) => nodeId == null || _states.GetState(nodeId.Value).NodeIsHighlighted;

    public virtual bool GetIsShown(Guid definitionId) => _states.GetState(definitionId).ReportPartIsShown;

    public virtual decimal? GetPositionNumber(Guid definitionId) => _states.GetState(definitionId).PositionNumber;

    /// <summary>
    /// Does nothing for a node that is already active, so the view and settings panel are not
    /// refreshed twice.
    /// </summary>
    public virtual void ActivateNode(Guid nodeId)
    {
        if (nodeId != _states.ActiveNodeId)
        {
            _states.ActiveNodeId = nodeId;
            UpdateViewState(nodeId);
            ShowSettings();
        }
    }

    private void UpdateViewState(Guid nodeId)
    {
        // Up and down are allowed only when the node is among its movable siblings and is not
        // already first or last in that direction.
        var canMoveUp = TryGetOrderedSiblings(nodeId, true, out _);
        var canMoveDown = TryGetOrderedSiblings(nodeId, false, out _);
        View.ActivateNode(nodeId, canMoveUp, canMoveDown);
    }

    private void ShowSettings()
    {
        // Assumes a node is active. Both callers set ActiveNodeId before calling this method.
        var nodeId = (Guid)_states.ActiveNodeId!;
        var settingsDefinitionId = _states.GetState(nodeId).SettingsDefinitionId;

        if (settingsDefinitionId.HasValue)
        {
            // The panel gets the node's highlight flag along with the settings id, so it reflects
            // whether the node is effectively shown.
            _reportSettingsPresenter.ShowSettings(settingsDefinitionId.Value, _states.GetState(nodeId).NodeIsHighlighted);
        }
        else
        {
            _reportSettingsPresenter.HideSettings();
        }
    }

    /// <summary>
    /// Stores the node's own check state, then recomputes highlighting for the node and its whole
    /// visible subtree.
    /// </summary>
    public virtual void HandleNodeCheckChange(Guid nodeId, bool isChecked)
    {
        _states.GetState(nodeId).ReportPartIsShown = isChecked;
        HighlightNodes(nodeId, isChecked);
    }

    private void HighlightNodes(Guid nodeId, bool isChecked)
    {
        var nodeIsHighlighted = isChecked && HasHighlightedParentNode(nodeId);
        HighlightNode(nodeId, nodeIsHighlighted);
    }

    private bool HasHighlightedParentNode(Guid nodeId)
    {
        return !TryGetParentNode(nodeId, out var parentNodeId)
                   || NodeIsHighlighted(parentNodeId);
    }

    private bool TryGetParentNode(Guid nodeId, out Guid parentNodeId)
    {
        var parentNodeIdState = _states.GetState(nodeId).ParentNodeId;
        // Guid.Empty only fills the out value for a root; the false return tells the caller there
        // is no parent.
        parentNodeId = parentNodeIdState ?? Guid.Empty;
        return parentNodeIdState != null;
    }

    /// <summary>
    /// Recursive: updates the state and the view, refreshes the settings panel if this node is
    /// active, then visits the children listed by the view.
    /// </summary>
    private void HighlightNode(Guid nodeId, bool nodeIsHighlighted)
    {
        var nodeState = _states.GetState(nodeId);
        nodeState.NodeIsHighlighted = nodeIsHighlighted;
        View.HighlightNode(nodeId, nodeState.HasSettings, nodeIsHighlighted);

        if (nodeId == _states.ActiveNodeId)
        {
            ShowSettings();
        }

        HighlightChildNodes(nodeId, nodeIsHighlighted);
    }

    private void HighlightChildNodes(Guid nodeId, bool nodeIsHighlighted)
    {
        // Children's own shown flags are left as they are. Unchecking a node un-highlights its
        // whole subtree; checking it again restores highlighting only for descendants that are
        // still shown.
        foreach (var childNodeId in View.GetChildNodes(nodeId))
        {
            // Highlight child if it is shown and its parent is highlighted.
            var newNodeIsHighlighted = nodeIsHighlighted && _states.GetState(childNodeId).ReportPartIsShown;
            HighlightNode(childNodeId, newNodeIsHighlighted);
        }
    }

    /// <summary>
    /// Walks the ordered siblings while remembering the previous one. On reaching the active node,
    /// it swaps position numbers with that previous sibling. Example: A=1, B=2, C=3 with C active
    /// swaps with B, giving C=2 and B=3.
    /// </summary>
    public virtual void MoveUpActiveNode()
    {
        if (_states.ActiveNodeId == null)
        {
            return;
        }

        var nodeId = _states.ActiveNodeId.Value;

        if (!TryGetOrderedSiblings(nodeId, true, out var orderedSiblings))
        {
            return;
        }

        var nodeState1 = _states.GetState(nodeId);
        Guid? sibling2NodeId = null;

        foreach (var siblingNodeId in orderedSiblings)
        {
            if (siblingNodeId == nodeId
             && sibling2NodeId != null)
            {
                var nodeState2 = _states.GetState(sibling2NodeId.Value);
                SwapNodes(nodeState1, nodeState2);
                View.SwapNodes(nodeId, sibling2NodeId.Value);
                return;
            }

            sibling2NodeId = siblingNodeId;
        }
    }

    /// <summary>
    /// Marks the active node when it is reached and swaps with the next sibling in order. Example:
    /// A=1, B=2, C=3 with A active gives A=2 and B=1.
    /// </summary>
    public virtual void MoveDownActiveNode()
    {
        if (_states.ActiveNodeId == null)
        {
            return;
        }

        var nodeId = _states.ActiveNodeId.Value;

        if (!TryGetOrderedSiblings(nodeId, false, out var orderedSiblings))
        {
            return;
        }

        var nodeState1 = _states.GetState(nodeId);
        Guid? sibling2NodeId = null;

        foreach (var siblingNodeId in orderedSiblings)
        {
            if (siblingNodeId == nodeId)
            {
                sibling2NodeId = nodeId;
                continue;
            }

            if (sibling2NodeId != null)
            {
                var nodeState2 = _states.GetState(siblingNodeId);
                SwapNodes(nodeState1, nodeState2);
                View.SwapNodes(nodeId, siblingNodeId);
                return;
            }
        }
    }

    /// <summary>
    /// Siblings are the movable children of the same parent, taken from the view in position order;
    /// duplicate numbers may be renumbered on the way. The out array is filled even when false is
    /// returned, for fewer than two siblings or a node that is not movable.
    /// </summary>
    internal virtual bool TryGetOrderedSiblings(Guid nodeId, bool forMovingUp, out Guid[] orderedSiblings)
    {
        var parentNodeId = _states.GetState(nodeId).ParentNodeId;
        orderedSiblings = GetOrderedChildrenWithPositionNumber(parentNodeId).ToArray();
        var length = orderedSiblings.Length;

        if (length < 2 || !orderedSiblings.Contains(nodeId))
        {
            return false;
        }

        return forMovingUp
                   ? orderedSiblings[0] != nodeId
                   : orderedSiblings[length - 1] != nodeId;
    }

    /// <summary>
    /// Only position numbers change here; callers swap the nodes in the view separately.
    /// </summary>
    private static void SwapNodes(ReportSettingsNodeState nodeState1, ReportSettingsNodeState nodeState2)
    {
        var sortNumber1 = nodeState1.PositionNumber;
        var sortNumber2 = nodeState2.PositionNumber;
        nodeState1.PositionNumber = sortNumber2;
        nodeState2.PositionNumber = sortNumber1;
    }

    /// <summary>
    /// OrderBy is stable and puts null positions first, so ties keep the view's order. Renumbering
    /// ties to distinct values ensures that a later swap of position numbers really changes the
    /// order. Example: 5, 5, 7 become 1, 2, 3.
    /// </summary>
    private IEnumerable<Guid> GetOrderedChildrenWithPositionNumber(Guid? nodeId)
    {
        var movableChildNodes = View.GetChildNodes(nodeId)
                                    .Select(x => (nodeId: x, nodeState: _states.GetState(x)))
                                    .Where(x => x.nodeState.CanBeMoved)
                                    .OrderBy(y => y.nodeState.PositionNumber)
                                    .ToArray();

        // These are the same state objects kept in _states, so Renumber changes the stored
        // positions directly.
        var nodeStates = movableChildNodes.Select(x => x.nodeState).ToArray();

        if (HasDuplicatePositionNumbers(nodeStates))
        {
            Renumber(nodeStates);
        }

        return movableChildNodes.Select(x => x.nodeId);
    }

    /// <summary>
    /// Null positions are grouped together too, so two movable siblings without a number also
    /// trigger renumbering.
    /// </summary>
    private static bool HasDuplicatePositionNumbers(ReportSettingsNodeState[] orderedStates)
    {
        return orderedStates.GroupBy(x => x.PositionNumber)
                            .Any(g => g.Count() > 1);
    }

    private static void Renumber(ReportSettingsNodeState[] orderedStates)
    {
        var positionNumber = 1;

        foreach (var nodeState in orderedStates)
        {
            nodeState.PositionNumber = positionNumber++;
        }
    }

    /// <summary>
    /// Rebuilds the tree with default positions and keeps the current visibility. If no cluster was
    /// set, the rebuild only clears the tree.
    /// </summary>
    public virtual void ResetPosition()
    {
        SetReportClusterSettings(_states.ReportClusterDefinition!, false, true);
    }

    /// <summary>
    /// Rebuilds the tree with initial visibility and keeps the current positions.
    /// </summary>
    public virtual void ResetVisibility()
    {
        SetReportClusterSettings(_states.ReportClusterDefinition!, true, false);
    }

    /// <summary>
    /// State shared by the presenter's methods: node states keyed by definition TypeId, plus the
    /// current cluster, the active node and the reset flags of the rebuild in progress. The
    /// Dictionary indexer in GetState throws KeyNotFoundException for an unknown id.
    /// </summary>
    internal class ReportSettingsTreeStates
    {
        private readonly Dictionary<Guid, ReportSettingsNodeState> _nodeStates = new Dictionary<Guid, ReportSettingsNodeState>();

        public virtual ClusterDefinitionBase? ReportClusterDefinition { get; set; }
        public virtual Guid? ActiveNodeId { get; set; }
        public virtual bool ResetVisibility { get; set; }
        public virtual bool ResetPosition { get; set; }

        public virtual ReportSettingsNodeState GetState(Guid definitionId)
        {
            return _nodeStates[definitionId];
        }

        public virtual void SetState(Guid definitionId, ReportSettingsNodeState state)
        {
            _nodeStates[definitionId] = state;
        }
    }

    /// <summary>
    /// The parent and settings ids are fixed when the state is created. Visibility, highlight,
    /// movability and position change as the user edits the tree.
    /// </summary>
    internal class ReportSettingsNodeState
    {
        public ReportSettingsNodeState(Guid? parentNodeId, Guid? settingsDefinitionId)
        {
            ParentNodeId = parentNodeId;
            SettingsDefinitionId = settingsDefinitionId;
        }

        public Guid? ParentNodeId { get; }
        public bool ReportPartIsShown { get; set; }
        public Guid? SettingsDefinitionId { get; }
        public bool NodeIsHighlighted { get; set; }
        public bool CanBeMoved { get; set; }
        public decimal? PositionNumber { get; set; }

        public bool HasSettings => SettingsDefinitionId != null;
    }
}
