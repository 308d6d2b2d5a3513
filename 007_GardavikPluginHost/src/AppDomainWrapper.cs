/*
 * Runs code against a TMarshal created inside a separate AppDomain, so any assemblies that code
 * loads stay in that domain until Dispose unloads it. WrapFunc can be called repeatedly, and each
 * call creates a fresh remote instance.
 */
using System;

namespace Gardavik.Plugin.Host {
    public sealed class AppDomainWrapper<TMarshal> : IDisposable
        where TMarshal : MarshalByRefObject, new() {
        private const string DomainNamePrefix = "AppDomainWrapper_";
        private readonly AppDomain _subDomain;
        private bool _disposed;
        private readonly Guid _id = Guid.NewGuid();

        public AppDomainWrapper() {
            // Sharing the host's ApplicationBase lets the new domain resolve TMarshal's assembly
            // from the same folder.
            var domainSetup = new AppDomainSetup {
                ApplicationBase = AppDomain.CurrentDomain.SetupInformation.ApplicationBase
            };
            var evidence = new System.Security.Policy.Evidence(AppDomain.CurrentDomain.Evidence);
            _subDomain = AppDomain.CreateDomain(DomainNamePrefix + _id.ToString("N"), evidence, domainSetup);
        }

        public TResult WrapFunc<TResult>(Func<TMarshal, TResult> function) {
            if (function == null) {
                throw new ArgumentNullException(nameof(function));
            }
            // The instance returned here is a proxy, so whatever function returns must be
            // serializable or a MarshalByRefObject to get back to the caller.
            var instance =
                (TMarshal)_subDomain.CreateInstanceAndUnwrap(
                    typeof(TMarshal).Assembly.FullName,
                    typeof(TMarshal).FullName);
            return function(instance);
        }

        public void Dispose() {
            if (!_disposed) {
                if (_subDomain != null) {
                    AppDomain.Unload(_subDomain);
                }
                _disposed = true;
            }
        }
    }
}
