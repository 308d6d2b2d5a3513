/*
 * Holds one value that takes part in undo/redo. The first write inside a command saves the old
 * value, commit records the final value, and undo or redo restore one of the two. The area is the
 * explicitly assigned one or, failing that, the area current at each access, and every write
 * requires that area to have an active command. Owner, Name and Changed subscriptions are
 * delegated to UndoRedoMemberExtender, which is passed this instance.
 */
using System;
using System.Diagnostics;
using Gardavik.NuoGui.DomainModel.Library.Validation;

using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    [DebuggerDisplay("{tValue}")]
    public class UndoRedoProperty<TValue> : IUndoRedoMember, IChangedNotification
    {
        private TValue tValue;

        private UndoRedoArea area;



        public UndoRedoProperty()
        {
            this.tValue = default(TValue);
        }

        public UndoRedoProperty(TValue defaultValue)
        {
            this.tValue = defaultValue;
        }

        #region implementation IUndoRedoMember

        /// <summary>
        /// Returns the undo/redo area of this property.
        /// </summary>
        internal UndoRedoArea Area
        {
            // Without an assigned area the property follows whatever CurrentArea is at each call,
            // so separate writes can enlist in different areas.
            get { return (this.area != null) ? this.area : UndoRedoArea.CurrentArea; }
            set { this.area = value; }
        }

        #endregion

        ///<summary>
        /// Gets or sets the value of the property.
        ///</summary>
        public TValue Value
        {
            get
            {
                return this.tValue;
            }
            set
            {
                // assert that there is a command we can enlist in
                this.Area.AssertCommand();

                // get the command
                Command command = this.Area.CurrentCommand;

                // check if we need to enlist us
                if (!command.IsEnlisted(this))
                {
                    // save the old value
                    command[this] = new Change<TValue> { OldValue = this.tValue };
                }

                // change the property
                this.tValue = value;
            }
        }

        #region implementation IUndoRedoMember

        public void OnCommit(IChange change)
        {
            change.NewValue = this.tValue;
        }

        public void OnUndo(IChange change)
        {
            this.tValue = (TValue)change.OldValue;
        }

        public void OnRedo(IChange change)
        {
            this.tValue = (TValue)change.NewValue;
        }

        #endregion

        #region implementation IUndoRedoMember specific members
        public Object Owner
        {
            get { return UndoRedoMemberExtender.GetOwner(this); }
            set { UndoRedoMemberExtender.SetOwner(this, value); }
        }

        public String Name
        {
            get { return UndoRedoMemberExtender.GetName(this); }
            set { UndoRedoMemberExtender.SetName(this, value); }
        }

        public event EventHandler<MemberChangedEventArgs> Changed
        {
            add { UndoRedoMemberExtender.SubscribeChanges(this, value); }
            remove { UndoRedoMemberExtender.UnsubscribeChanges(this, value); }
        }
        #endregion

        #region implementation IChangedNotification
        void IChangedNotification.OnChanged(CommandType type, IChange change)
        {
            // In each branch the first value passed is the one the property holds afterwards:
            // OldValue after an undo, and NewValue in the default branch.
            switch (type)
            {
                case CommandType.Undo:
                    UndoRedoMemberExtender.OnChanged(this, type, change.OldValue, change.NewValue);
                    break;

                default:
                    UndoRedoMemberExtender.OnChanged(this, type, change.NewValue, change.OldValue);
                    break;

            }
        }

        #endregion
    }
}
