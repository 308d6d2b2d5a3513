/*
 * Keeps a view in step with one applied group and its group definition, and publishes a request to
 * activate that group. The definition must be set before InitView. Setting it pushes the
 * definition's slot groups and the visibility of the activate control to the view, and changing it
 * after InitView throws. The wrapper can be swapped until disposal, and the presenter redraws the
 * layout whenever the current wrapper's Group changes. ActivateGroup does nothing unless a group
 * is applied.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    /// <summary>
    /// Presenter for applied group that provides "Group" property that is active in usage, and "GroupDefinition"
    /// property set to the current applied group
    /// </summary>
    public class AppliedGroupPresenter : Elements.Presenters.Presenter<IAppliedGroupView>
    {
        private readonly GroupSlotContainer _groupSlotContainer;
        private readonly DefinitionActivatedEvent _definitionActivatedEvent;
        private readonly FrameworkItemFilter _frameworkItemFilter;
        private bool _disposed;
        private GroupDefinitionBase _groupDefinition;
        private AppliedGroupWrapper _appliedGroupWrapper;
        /// <summary>
        /// Set by InitView; from then on a different group definition can no longer be assigned.
        /// </summary>
        private bool _isInitialized;

        public AppliedGroupPresenter(IAppliedGroupView view, GroupSlotContainer groupSlotContainer, 
            DefinitionActivatedEvent definitionActivatedEvent, FrameworkItemFilter frameworkItemFilter)
            :base(view)
        {
            _groupSlotContainer = groupSlotContainer;
            _definitionActivatedEvent = definitionActivatedEvent;
            _frameworkItemFilter = frameworkItemFilter;
        }

        public override void InitView()
        {
            _isInitialized = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (_appliedGroupWrapper != null)
                    {
                        // Detach from the current wrapper so its later Group changes no longer
                        // reach a disposed presenter's view.
                        _appliedGroupWrapper.PropertyChanged -= AppliedGroupWrapperOnPropertyChanged;
                    }
                }
                _disposed = true;
            }
            base.Dispose(disposing);
        }

        public AppliedGroupWrapper AppliedGroupWrapper
        {
            get { return _appliedGroupWrapper; }
            set
            {
                ValidateNonDisposedState();
                // Unhook the previous wrapper before replacing it, otherwise its Group changes
                // would keep redrawing this view.
                if (_appliedGroupWrapper != null)
                {
                    _appliedGroupWrapper.PropertyChanged -= AppliedGroupWrapperOnPropertyChanged;
                }
                _appliedGroupWrapper = value;
                if (_appliedGroupWrapper != null)
                {
                    _appliedGroupWrapper.PropertyChanged += AppliedGroupWrapperOnPropertyChanged;
                }
                // Both arguments are null-safe, so a null wrapper or a wrapper without a group
                // gives false and null.
                View.SetLayout(GroupCanBeActivated, AppliedGroup?.ToString());
            }
        }

        private void AppliedGroupWrapperOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only changes to Group affect the layout; other wrapper properties are ignored.
            if (propertyChangedEventArgs.PropertyName == "Group")
            {
                View.SetLayout(GroupCanBeActivated, AppliedGroup?.ToString());
            }
        }

        private Group AppliedGroup
        {
            get { return _appliedGroupWrapper?.Group; }
        }

        public GroupDefinitionBase GroupDefinition
        {
            get { return _groupDefinition; }
            set
            {
                // Assigning the same definition again is a no-op, so it does not throw even after
                // initialization.
                if (value != _groupDefinition)
                {
                    if (_isInitialized)
                    {
                        throw new InvalidOperationException("Definition should be set before the view is initialized");
                    }
                    _groupDefinition = value;

                    // if we have the value now, we can get the list from the framework
                    SetGroupsInView();
                    ShowActivateGroupInView();
                }
            }
        }

        private void SetGroupsInView()
        {
            // Without a definition the view receives null groups rather than an empty list.
            var groups = _groupDefinition != null
                ? _groupSlotContainer.GetSlot(_groupDefinition).Groups
                : null;
            View.SetGroups(groups);
        }

        private void ShowActivateGroupInView()
        {
            // The activate control is shown only in an editing control and only once a definition
            // exists; a view that is not editing always gets false.
            var showActivateGroup = View.IsEditingControl && GroupDefinition != null;
            View.ShowActivateGroup(showActivateGroup);
        }

        public void ActivateGroup()
        {
            if (GroupCanBeActivated)
            {
                // Single requires exactly one GroupsItem in the filter with the definition's
                // TypeId, and throws InvalidOperationException for none or several. ForceNewView
                // is set on the payload before it is published.
                var groupsPayload = new GroupsPayload(_frameworkItemFilter.Items.OfType<GroupsItem>()
                    .Single(x => x.TypeId == GroupDefinition.TypeId), AppliedGroup)
                    { ForceNewView = true };
                _definitionActivatedEvent.Publish(groupsPayload);
            }
        }

        private bool GroupCanBeActivated
        {
            get { return AppliedGroup != null; }
        }
    }
}
