/*
 * Presents the group that a data container belongs to for one group definition, and lets callers
 * change that membership as an undoable step. The Group property is read from the container on
 * every access. The _group field only remembers the last known group, which SetGroup uses to
 * deassociate. The wrapper subscribes to the undo/redo area when it is constructed, refreshes and
 * raises PropertyChanged after undo or redo, and must be disposed to drop that subscription.
 * Equality, hashing and ordering rely on the group's display text, so the result can change after
 * the group changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Presenters.Plugin.Properties;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class AppliedGroupWrapper : IEquatable<AppliedGroupWrapper>, IComparable, IComparable<AppliedGroupWrapper>, INotifyPropertyChanged, IDisposable
    {
        private readonly GroupDefinitionBase _groupDefinition;
        /// <summary>
        /// Required and subscribed to in the constructor. Dispose removes the handler, so an
        /// undisposed wrapper stays reachable from the area.
        /// </summary>
        private readonly UndoRedoArea _undoRedoArea;
        /// <summary>
        /// Last known group. It starts null, and SetGroup fills it lazily before comparing.
        /// Undo/redo and successful sets keep it in step with the container.
        /// </summary>
        private Group _group;

        public AppliedGroupWrapper(IPartOfGroups dataContainer, GroupDefinitionBase groupDefinition, UndoRedoArea undoRedoArea)
        {
            _groupDefinition = groupDefinition;
            // The check comes before the subscription, so a null area fails before any handler is
            // attached.
            _undoRedoArea = undoRedoArea ?? throw new ArgumentNullException(nameof(undoRedoArea));
            _undoRedoArea.CommandDone += UndoRedoAreaOnCommandDone;
            DataContainer = dataContainer;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing && _undoRedoArea != null)
            {
                _undoRedoArea.CommandDone -= UndoRedoAreaOnCommandDone;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Commit is ignored because SetGroup raises its own notification after committing. Undo
        /// and Redo change the container behind the wrapper, so the cache is reloaded and listeners
        /// are told. Any other command type throws.
        /// </summary>
        private void UndoRedoAreaOnCommandDone(object sender, CommandDoneEventArgs commandDoneEventArgs)
        {
            switch (commandDoneEventArgs.CommandType)
            {
                case CommandType.Commit:
                    break;
                case CommandType.Undo:
                case CommandType.Redo:
                    _group = Group;
                    OnPropertyChanged(nameof(Group));
                    break;
                default:
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ValueNotHandled, commandDoneEventArgs.CommandType));
            }
        }

        public IPartOfGroups DataContainer { get; }

        public virtual Group Group
        {
            get => GetGroup(DataContainer, _groupDefinition);
            set => SetGroup(value);
        }

        internal virtual Group GetGroup(IPartOfGroups dataContainer, GroupDefinitionBase groupDefinition)
        {
            try
            {
                // Returns null when the container has no parent group for this definition's type
                // id.
                return dataContainer.TryGetParentGroup(groupDefinition.TypeId, out var group) ? group : null;
            }
            catch (InvalidOperationException)
            {
                throw new DiagnosticException(ErrorKey.PluginApplyMultipleGroupDefinitionMatches, new object[] { dataContainer, groupDefinition.Caption });
            }
        }

        /// <summary>
        /// The old group is loaded before the comparison so that clearing the group can deassociate
        /// it. If the new value equals the cached one, nothing is recorded and no event fires.
        /// </summary>
        internal virtual void SetGroup(Group group)
        {
            _group = _group ?? Group;
            if (_group == group) return;

            // Association changes run inside an undo scope with a named step. If the group's
            // definition id does not match, the method throws before the commit, and the cache and
            // event are not updated.
            using (_undoRedoArea.Start(Resources.AppliedGroupPresenter_ChangeGroup))
            {
                if (group != null)
                {
                    if (group.DefinitionId != _groupDefinition.TypeId)
                    {
                        throw new ArgumentException(Resources.AppliedGroupWrapper_GroupMismatch, nameof(group));
                    }

                    group.Associate(DataContainer);
                }
                else
                {
                    // Reached only when the new value is null. The early return guarantees that
                    // _group is non-null here.
                    _group.Deassociate(DataContainer);
                }

                _undoRedoArea.Commit();
            }

            // The cache and the notification are updated only after the commit succeeds.
            _group = group;


            OnPropertyChanged(nameof(Group));
        }

        public override string ToString()
        {
            // With no group, a resource text stands in. So any two wrappers without a group
            // compare equal and hash alike.
            return Group != null ? Group.ToString() : Resources.AppliedGroupWrapper_NoGroup;
        }

        public virtual bool Equals(AppliedGroupWrapper other)
        {
            if (ReferenceEquals(other, null))
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return ToString() == other.ToString();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((AppliedGroupWrapper)obj);
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public static bool operator ==(AppliedGroupWrapper left, AppliedGroupWrapper right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(AppliedGroupWrapper left, AppliedGroupWrapper right)
        {
            return !Equals(left, right);
        }

        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                return 1;
            }

            if (ReferenceEquals(this, obj))
            {
                return 0;
            }

            if (obj.GetType() != GetType())
            {
                throw new ArgumentException("Type mismatch between both objects");
            }

            return CompareTo((AppliedGroupWrapper)obj);
        }

        public int CompareTo(AppliedGroupWrapper other)
        {
            if (other == null)
            {
                return 1;
            }

            if (ReferenceEquals(this, other))
            {
                return 0;
            }

            // A missing group sorts before any present group, and two missing groups are equal.
            // Present groups of different proxy-aware types throw.
            if (Group == null && other.Group == null) return 0;
            if (Group == null) return -1;
            if (other.Group == null) return 1;

            if (other.Group.ProxyAwareType != Group.ProxyAwareType)
            {
                throw new ArgumentException("Type mismatch between the wrapped groups in both objects");
            }

            // Uses culture-sensitive ordering of the group texts, while Equals uses ordinal string
            // equality.
            return string.Compare(Group.ToString(), other.Group.ToString(), StringComparison.CurrentCulture);
        }

        public static bool operator <(AppliedGroupWrapper left, AppliedGroupWrapper right)
        {
            return Comparer<AppliedGroupWrapper>.Default.Compare(left, right) < 0;
        }

        public static bool operator >(AppliedGroupWrapper left, AppliedGroupWrapper right)
        {
            return Comparer<AppliedGroupWrapper>.Default.Compare(left, right) > 0;
        }

        public static bool operator <=(AppliedGroupWrapper left, AppliedGroupWrapper right)
        {
            return Comparer<AppliedGroupWrapper>.Default.Compare(left, right) <= 0;
        }

        public static bool operator >=(AppliedGroupWrapper left, AppliedGroupWrapper right)
        {
            return Comparer<AppliedGroupWrapper>.Default.Compare(left, right) >= 0;
        }

        public virtual event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
