/*
 * Describes one model change as a chain of event args. The innermost instance holds the old value
 * and a deferred new value for a named property or a collection index. Each outer instance wraps
 * another to add one more name or index level. Old and new values and the undo/redo flag are read
 * through to the innermost args, Senders lists each level's recorded sender from inner to outer,
 * and PropertyPath joins the names and indices from outer to inner.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;

namespace Gardavik.NuoGui.DomainModel.Library.ModelChange
{
    /// <summary>
    ///     The Model Changed argument.
    /// </summary>
    [DebuggerDisplay("{PropertyPath,nq}")]
    public class ModelChangedEventArgs : EventArgs
    {
        private readonly string _propertyName;
        private readonly object _oldValue;
        /// <summary>
        /// The function defers producing the new value until NewValue is read, and it runs again on
        /// every read instead of being cached.
        /// </summary>
        private readonly Func<object> _newValueFunction;
        private readonly int? _index;
        private readonly ModelChangedEventArgs _innerEventArgs;

        private string _propertyPath;
        private bool _isUndoRedoChange;
        private INotifyModelChanged _sender;

        public ModelChangedEventArgs(string propertyName, object oldValue, object newValue)
        {
            _propertyName = propertyName;
            _oldValue = oldValue;
            // The closure captures the plain value so that every constructor kind is read through
            // the same field.
            _newValueFunction = () => newValue;
        }

        public ModelChangedEventArgs(string propertyName, object oldValue, Func<object> newValueFunction)
        {
            _propertyName = propertyName;
            _oldValue = oldValue;
            _newValueFunction = newValueFunction;
        }

        public ModelChangedEventArgs(int collectionIndex, object oldValue, object newValue)
        {
            _index = collectionIndex;
            _oldValue = oldValue;
            _newValueFunction = () => newValue;
        }

        /// <summary>
        /// Wrapping constructors leave the value fields unset, because value reads are forwarded to
        /// the inner args.
        /// </summary>
        public ModelChangedEventArgs(string propertyName, ModelChangedEventArgs innerEventArgs)
        {
            _propertyName = propertyName;
            _innerEventArgs = innerEventArgs;
        }

        public ModelChangedEventArgs(int collectionIndex, ModelChangedEventArgs innerEventArgs)
        {
            _index = collectionIndex;
            _innerEventArgs = innerEventArgs;
        }

        public virtual string PropertyName { get { return _propertyName; } }

        public ModelChangedEventArgs InnerEventArgs { get { return _innerEventArgs; } }

        public string PropertyPath
        {
            get
            {
                // The path is built on first read and cached; the fields it depends on are
                // readonly, so later reads give the same result.
                if (_propertyPath == null)
                {
                    var builder = new PropertyPathBuilder();
                    ExtendPath(builder, this);
                    _propertyPath = builder.ToString();
                }
                return _propertyPath;
            }
        }

        public int? Index { get { return _index; } }

        public bool IsUndoRedoChange
        {
            get {
                // A wrapping level reports the innermost flag, which is why the setter only
                // accepts writes on the innermost instance.
                return(_innerEventArgs != null)
                    ? _innerEventArgs.IsUndoRedoChange
                    : _isUndoRedoChange; }
            set
            {
                if (_innerEventArgs != null)
                {
                    throw new InvalidOperationException("This property can only be set for the original ModelChanged event");
                }
                _isUndoRedoChange = value;
            }
        }

        public IEnumerable<INotifyModelChanged> Senders
        {
            get
            {
                if (_innerEventArgs != null)
                {
                    // Inner senders come first, so the sequence runs from the level where the
                    // change happened outward to this one.
                    foreach (var sender in _innerEventArgs.Senders)
                    {
                        yield return sender;
                    }
                }
                if (_sender != null) yield return _sender;
            }
        }

        public object OldValue
        {
            get { return (_innerEventArgs == null) ? _oldValue : _innerEventArgs.OldValue; }
        }

        public object NewValue
        {
            get { return (_innerEventArgs == null) ? _newValueFunction() : _innerEventArgs.NewValue; }
        }

        internal void SetSender(INotifyModelChanged sender)
        {
            if (sender == null) throw new ArgumentNullException("sender");
            _sender = sender;
        }

        private static void ExtendPath(PropertyPathBuilder pathBuilder, ModelChangedEventArgs eventArgs)
        {
            // A property name takes precedence over an index; an instance with neither cannot be
            // placed in a path and throws.
            if (eventArgs.PropertyName != null)
            {
                pathBuilder.Add(eventArgs.PropertyName);
            }
            else if (eventArgs.Index.HasValue)
            {
                pathBuilder.Add(eventArgs.Index.Value);
            }
            else
            {
                throw new InvalidOperationException("This state is not handled");
            }

            if (eventArgs.InnerEventArgs != null)
            {
                // Recursion appends the inner levels in order: an outer "Items", then index 2,
                // then an inner "Name" are added to the builder as Items, 2, Name.
                ExtendPath(pathBuilder, eventArgs.InnerEventArgs);
            }
        }
    }
}
