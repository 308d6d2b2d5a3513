/*
 * Maps definition type ids to each definition's serializer and uses that map to turn module data
 * into bytes and back. Init subscribes to the definitions collection and registers the definitions
 * already present. Later additions and resets register further entries, while removals leave
 * existing ones in place. Serialize and TryDeserialize look up the id and refuse to work once the
 * object is disposed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.PluginFramework;
using Gardavik.Plugin.Framework;
using Gardavik.Elements.PluginHost.Properties;

namespace Gardavik.Elements.PluginHost
{
    public abstract class ModuleDataSerializer<TDefinition> : IModuleDataSerializer where TDefinition : DataDefinitionBase
    {
        /// <summary>
        /// Later registrations for the same id overwrite earlier ones.
        /// </summary>
        private readonly Dictionary<Guid, ISerializer> _definitionIdsWithSerializer;
        private readonly ReadOnlyObservableCollection<TDefinition> _definitions;
        private bool _disposed;

        protected ModuleDataSerializer(ReadOnlyObservableCollection<TDefinition> definitions)
        {
            _definitions = definitions;
            _definitionIdsWithSerializer = new Dictionary<Guid, ISerializer>();
        }

        /// <summary>
        /// Starts from a ready map and leaves _definitions null, so no collection is observed;
        /// UnsubscribeToEventsOfExternalItems checks for that null.
        /// </summary>
        protected internal ModuleDataSerializer(Dictionary<Guid, ISerializer> definitionIdsWithSerializer)
        {
            _definitionIdsWithSerializer = definitionIdsWithSerializer;
        }

        public void Init()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            // Subscribing covers definitions added later; registering covers those already
            // present.
            SubscribeToEventsOfExternalItems();
            RegisterSerializers();
        }

        private void SubscribeToEventsOfExternalItems()
        {
            ((INotifyCollectionChanged)_definitions).CollectionChanged += DefinitionsOnCollectionChanged;
        }

        private void UnsubscribeToEventsOfExternalItems()
        {
            if (_definitions != null)
            {
                ((INotifyCollectionChanged)_definitions).CollectionChanged -= DefinitionsOnCollectionChanged;
            }
        }

        private void DefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs eventArgs)
        {
            // Reset registers the whole current collection again without clearing the map, so ids
            // of definitions that are gone stay registered. Remove and Move change nothing, and
            // Replace reaches default and throws.
            switch (eventArgs.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    RegisterSerializers(eventArgs.NewItems.Cast<TDefinition>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    RegisterSerializers();
                    break;
                case NotifyCollectionChangedAction.Remove:
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    throw new ElementsException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandled,
                        eventArgs.Action));
            }
        }

        private void RegisterSerializers(IEnumerable<TDefinition> definitions)
        {
            foreach (TDefinition definition in definitions)
            {
                // A definition without a serializer stops registration with an exception, but
                // definitions before it in the sequence remain registered.
                if (definition.DataSerializer == null)
                {
                    throw new ElementsException(string.Format(CultureInfo.CurrentCulture,
                        Resources.Exception_DefinitionHasNoSerializer, definition.TypeId));
                }
                // Assigning through the indexer means a duplicate TypeId replaces the entry
                // instead of throwing.
                _definitionIdsWithSerializer[definition.TypeId] = definition.DataSerializer;
            }
        }

        private void RegisterSerializers()
        {
            RegisterSerializers(_definitions);
        }

        internal int SerializerCount => _definitionIdsWithSerializer.Count;

        public byte[] Serialize(object data, Guid definitionId)
        {
            // Null data is rejected even before the disposed check.
            if (data == null)
            {
                throw new ArgumentNullException(nameof(data));
            }
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            // An unregistered id throws, and the exception carries that id as its actual value.
            if (!_definitionIdsWithSerializer.TryGetValue(definitionId, out var serializer))
            {
                string message = string.Format(CultureInfo.InvariantCulture,
                    Resources.ModuleAspectSerializer_Serialize_ArgumentOutOfRangeException);
                throw new ArgumentOutOfRangeException(nameof(definitionId), definitionId, message);
            }

            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, data);
                stream.Position = 0;
                // ToArray copies the stream's entire contents regardless of Position.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Returns false with null data for an unregistered id, for an ArgumentException thrown by
        /// the serializer, or for a null result; any other exception propagates.
        /// </summary>
        public bool TryDeserialize(byte[] serializedData, Guid definitionId, out object data)
        {
            if (serializedData == null)
            {
                throw new ArgumentNullException(nameof(serializedData));
            }
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }

            if (_definitionIdsWithSerializer.TryGetValue(definitionId, out var serializer))
            {
                using (var stream = new MemoryStream(serializedData))
                {
                    try
                    {
                        data = serializer.ReadObject(stream);
                    }
                    catch (ArgumentException)
                    {
                        data = null;
                    }
                }
            }
            else
            {
                data = null;
            }

            return data != null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    UnsubscribeToEventsOfExternalItems();
                }

                _disposed = true;
            }
        }
    }
}
