/*
 * Implements ISerializer over one BinaryFormatter kept for the instance's lifetime, so
 * WriteObject, ReadObject and Binder all act on that same formatter.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// A binary serializer used for cloning of data objects.
	/// Serializer implementation needs to be thread safe!
	/// </summary>
	public sealed class BinarySerializer : ISerializer
	{
		private readonly BinaryFormatter _formatter = new BinaryFormatter();

		/// <inheritdoc cref="ISerializer.Binder"/>
		public SerializationBinder Binder
		{
			get { return _formatter.Binder; }
			// Setting this changes how every later ReadObject on this instance resolves types.
			set { _formatter.Binder = value; }
		}

		/// <inheritdoc cref="ISerializer.WriteObject"/>
		public void WriteObject(Stream serializationStream, Object instance)
		{
			_formatter.Serialize(serializationStream, instance);
		}

		/// <inheritdoc cref="ISerializer.ReadObject"/>
		public Object ReadObject(Stream serializationStream)
		{
			return _formatter.Deserialize(serializationStream);
		}
	}
}
