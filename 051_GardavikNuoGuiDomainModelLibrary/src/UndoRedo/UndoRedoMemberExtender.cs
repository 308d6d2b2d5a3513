/*
 * Keeps per-member metadata outside the member objects: owner and name live in weak tables, change
 * handlers in a dictionary, and OnChanged passes a change to whatever handlers are registered for
 * that member.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Gardavik.NuoGui.DomainModel.Library.UndoRedo
{
    /// <summary>
    /// Static side tables attach owner, name and change handlers to members, shared by all
    /// instances. Owners and names are held only as long as their member is.
    /// </summary>
    internal static class UndoRedoMemberExtender
    {
        private static ConditionalWeakTable<IUndoRedoMember, object> owners = new ConditionalWeakTable<IUndoRedoMember, object>();
        private static ConditionalWeakTable<IUndoRedoMember, string> names = new ConditionalWeakTable<IUndoRedoMember, string>();
        
        /// <summary>
        /// Holds each member strongly while any handler remains; an entry is dropped once its
        /// combined delegate becomes null.
        /// </summary>
        private static Dictionary<IUndoRedoMember, EventHandler<MemberChangedEventArgs>> subscriptions = new Dictionary<IUndoRedoMember, EventHandler<MemberChangedEventArgs>>();
        
        public static void SetOwner(IUndoRedoMember member, object owner)
        {
            // Remove then Add works as a replace, because Add throws on an existing key; calling
            // this again overwrites the previous owner.
            owners.Remove(member);
            owners.Add(member, owner);
        }

        public static object GetOwner(IUndoRedoMember member)
        {
            // Throws KeyNotFoundException for a member that has no owner set, instead of returning
            // null.
            return owners.TryGetValue(member, out var owner) ? owner : throw new KeyNotFoundException();
        }

        public static void SetName(IUndoRedoMember member, string name)
        {
            names.Remove(member);
            names.Add(member, name);
        }

        public static string GetName(IUndoRedoMember member)
        {
            return names.TryGetValue(member, out var name) ? name : throw new KeyNotFoundException();
        }

        public static void SubscribeChanges(IUndoRedoMember member, EventHandler<MemberChangedEventArgs> handler)
        {
            EventHandler<MemberChangedEventArgs> eh;
            // Delegates are immutable, so the combined handler must be written back into the
            // dictionary; subscribing the same handler twice makes it run twice.
            if (subscriptions.ContainsKey(member))
            {
                eh = subscriptions[member];
                eh += handler;
                subscriptions[member] = eh;
            }
            else
            {
                eh = handler;
                subscriptions.Add(member, eh);
            }
        }

        public static void UnsubscribeChanges(IUndoRedoMember member, EventHandler<MemberChangedEventArgs> handler)
        {
            if (subscriptions.ContainsKey(member))
            {
                subscriptions[member] -= handler;
                // Removing the last handler yields null, so the key is removed; unsubscribing a
                // handler that was never added leaves the delegate unchanged.
                if (subscriptions[member] == null)
                {
                    subscriptions.Remove(member);
                }
            }
        }

        internal static void OnChanged(IUndoRedoMember member, CommandType commandType, object newObject, object oldObject)
        {
            if (subscriptions.ContainsKey(member))
            {
                // Handlers get the member as sender, and with no subscribers nothing happens; the
                // new value is passed before the old, matching the MemberChangedEventArgs
                // constructor order.
                subscriptions[member](member, new MemberChangedEventArgs(member, commandType, newObject, oldObject));
            }
        }
    }

    public class MemberChangedEventArgs : EventArgs
    {
        public readonly CommandType CommandType;
        public readonly IUndoRedoMember Member;
        public readonly object OldValue;
        public readonly object NewValue;

        public MemberChangedEventArgs(IUndoRedoMember member, CommandType type, object newValue, object oldValue)
        {
            CommandType = type;
            Member = member;
            NewValue = newValue;
            OldValue = oldValue;
        }
    }
}
