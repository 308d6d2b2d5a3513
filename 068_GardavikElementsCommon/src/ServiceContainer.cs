/*
 * Keeps at most one registration per service type, either a fixed instance or a factory, in two
 * maps guarded by one lock. Every registration pulses the lock so that threads waiting in the
 * timed TryResolve check again. Release and ReleaseAll remove registrations and dispose the
 * instances they held, and Dispose releases everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Gardavik.Elements.Common
{
    /// <summary>
    /// Holds the program's services by type: an instance, or a factory asked on every resolve.
    /// </summary>
    public class ServiceContainer : IDisposable
    {
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private readonly object _lock = new object();

        /// <summary>
        /// The key is the compile-time type T, so a service registered as an interface must be
        /// resolved by that interface; registering again replaces the earlier instance or factory.
        /// </summary>
        public void Register<T>(T instance)
        {
            lock (_lock)
            {
                _factories.Remove(typeof(T));
                _instances[typeof(T)] = instance;
                Monitor.PulseAll(_lock);
            }
        }

        public void Register<T>(Func<T> factory)
        {
            lock (_lock)
            {
                _instances.Remove(typeof(T));
                _factories[typeof(T)] = () => factory();
                Monitor.PulseAll(_lock);
            }
        }

        public bool IsRegistered(Type type)
        {
            lock (_lock)
            {
                return _instances.ContainsKey(type) || _factories.ContainsKey(type);
            }
        }

        public T Resolve<T>()
        {
            if (!TryResolve(out T service))
            {
                throw new ElementsException("No service is registered for " + typeof(T).FullName + ".");
            }
            return service;
        }

        public bool TryResolve<T>(out T service)
        {
            Func<object> factory;
            lock (_lock)
            {
                if (_instances.TryGetValue(typeof(T), out var instance))
                {
                    service = (T)instance;
                    return true;
                }
                if (!_factories.TryGetValue(typeof(T), out factory))
                {
                    service = default(T);
                    return false;
                }
            }
            // The factory runs outside the lock, so a slow factory does not block other threads,
            // and each resolve returns whatever the factory makes on that call.
            service = (T)factory();
            return true;
        }

        /// <summary>
        /// Waits up to the given time for a service that another thread registers.
        /// </summary>
        public bool TryResolve<T>(int millisecondsTimeout, out T service)
        {
            var deadline = Environment.TickCount + millisecondsTimeout;
            lock (_lock)
            {
                // Monitor.Wait gives up the lock while waiting, and a registration of any type
                // wakes it, so the loop checks again and waits only for the time left. Example: a
                // 500 ms timeout woken at 200 ms by another type waits about 300 ms more.
                while (!IsRegistered(typeof(T)))
                {
                    var remaining = deadline - Environment.TickCount;
                    if (remaining <= 0 || !Monitor.Wait(_lock, remaining))
                    {
                        break;
                    }
                }
            }
            // After a timeout this still tries once, returning false and the default value when
            // nothing is registered.
            return TryResolve(out service);
        }

        /// <summary>
        /// For a factory, removing it is all that happens. A held instance is removed and, if it is
        /// disposable, disposed after the lock is released; objects a factory returned are not
        /// tracked.
        /// </summary>
        public void Release(Type type)
        {
            object instance;
            lock (_lock)
            {
                _factories.Remove(type);
                if (!_instances.TryGetValue(type, out instance))
                {
                    return;
                }
                _instances.Remove(type);
            }
            (instance as IDisposable)?.Dispose();
        }

        public void ReleaseAll()
        {
            Type[] types;
            lock (_lock)
            {
                types = _instances.Keys.Concat(_factories.Keys).Distinct().ToArray();
            }
            foreach (var type in types)
            {
                Release(type);
            }
        }

        public void Dispose()
        {
            ReleaseAll();
        }
    }
}
