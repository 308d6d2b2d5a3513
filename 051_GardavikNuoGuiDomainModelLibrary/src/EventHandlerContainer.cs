/*
 * Pairs each registered source delegate with a converted target delegate made by a
 * DelegateConverter, which is shared by all containers with the same TSource and TTarget.
 * Unregistering later returns the very converted delegate that was handed out at registration.
 * Pairs are kept in two lists under one lock: every pair, and only those whose source delegate
 * IsSerializable reports as serializable. Only the second list is serialized, and deserialization
 * rebuilds the first list from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.DomainModel.Library
{
	[Serializable]
	public class EventHandlerContainer<TSource, TTarget> where TSource : class where TTarget : class
	{
		public EventHandlerContainer()
		{
			// The converter is static, so only the first instance creates it; deserialization
			// skips constructors, which is why OnDeserialized repeats this step.
			if (_delegateConverter == null)
			{
				_delegateConverter = new DelegateConverter<TSource, TTarget>();
			}
		}

		public int Count
		{
			get
			{
				return this._delegatePairs.Count;
			}
		}

		public bool TryConvertAndRegister(TSource handler, out TTarget convertedHandler)
		{
			// Null or non-delegate handlers register nothing and yield a null converted handler.
			if (!(handler is Delegate))
			{
				convertedHandler = null;
				return false;
			}

			var delegatePair = new DelegatePair(handler, _delegateConverter.Convert(handler));

			lock (_syncLock)
			{
				// Registering the same handler twice adds two pairs, and each unregister call
				// removes only one of them.
				this._delegatePairs.Add(delegatePair);
				if (((Delegate)(object)handler).IsSerializable())
				{
					this._serializableDelegatePairs.Add(delegatePair);
				}
			}

			convertedHandler = delegatePair.ConvertedHandler;
			return true;
		}

		public bool TryGetAndUnregister(TSource handler, out TTarget convertedHandler)
		{
			if (handler != null)
			{
				lock (_syncLock)
				{
					// Delegate.Equals compares target and method, so a new delegate to the same
					// method and target still finds the pair.
					DelegatePair delegatePair = _delegatePairs.FirstOrDefault(x => Equals(x.Handler, handler));

					if (delegatePair != null)
					{
						this._delegatePairs.Remove(delegatePair);
						this._serializableDelegatePairs.Remove(delegatePair);
						convertedHandler = delegatePair.ConvertedHandler;
						return true;
					}
				}
			}

			convertedHandler = null;
			return false;
		}

		[Serializable]
		internal class DelegatePair
		{
			internal DelegatePair(TSource handler, TTarget convertedHandler)
			{
				Handler = handler;
				ConvertedHandler = convertedHandler;
			}

			internal TSource Handler { get; private set; }

			internal TTarget ConvertedHandler { get; private set; }
		}

		private readonly object _syncLock = new object();

		[NonSerialized]
		private List<DelegatePair> _delegatePairs = new List<DelegatePair>();

		private readonly List<DelegatePair> _serializableDelegatePairs = new List<DelegatePair>();
		private static DelegateConverter<TSource, TTarget> _delegateConverter;

		[System.Runtime.Serialization.OnDeserialized]
		private void OnDeserialized(System.Runtime.Serialization.StreamingContext context)
		{
			// Prevent from serialization but ensure deserialization
			if (_delegateConverter == null)
			{
				_delegateConverter = new DelegateConverter<TSource, TTarget>();
			}

			// Copying keeps the two lists distinct; if they shared one instance, each later
			// serializable registration would add its pair to it twice.
			_delegatePairs = _serializableDelegatePairs.ToList();
		}
	}
}
