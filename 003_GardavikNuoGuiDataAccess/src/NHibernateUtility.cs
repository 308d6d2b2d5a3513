using System;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DataAccess.ModelManager;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DataAccess.Properties;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using NHibernate;
using NHibernate.Proxy;

namespace Gardavik.NuoGui.DataAccess
{
    /// <summary>
    /// Provides utility methods for NHibernate.
    /// </summary>
    public class NHibernateUtility : IOrmUtility
    {
        /// <summary>
        /// Gets the real <see cref="Type"/> of an object.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        /// <returns>
        /// The <see cref="Type"/> of the object.
        /// </returns>
        public Type GetClass(object proxy)
        {
            if (proxy == null)
            {
                throw new ArgumentNullException("proxy");
            }

            // A non-proxy object already has its real type.
            if (!NHibernateProxyHelper.IsProxy(proxy))
            {
                return proxy.GetType();
            }

            // NHibernate proxies derive from the mapped class, so the base type is the entity
            // type.
            return proxy.GetType().BaseType;
        }

        /// <summary>
        /// Initializes the specified proxy.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        public void Initialize(object proxy)
        {
            try
            {
                // Forces a lazy proxy or collection to load; NHibernate failures are wrapped so
                // callers only deal with ElementsException.
                NHibernateUtil.Initialize(proxy);
            }
            catch (HibernateException exception)
            {
                throw new ElementsException(Resources.Exception_ProxyInitializeFailed, exception);
            }
        }

        /// <summary>
        /// Determines whether the specified proxy is initialized.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        public bool IsInitialized(object proxy)
        {
            return NHibernateUtil.IsInitialized(proxy);
        }

        /// <summary>
        /// Determines whether the specified proxy's property is initialized.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        /// <param name="propertyName">Name of the property.</param>
        public bool IsPropertyInitialized(object proxy, string propertyName)
        {
            return NHibernateUtil.IsPropertyInitialized(proxy, propertyName);
        }

        /// <summary>
        /// Tries to get the sessions proxy of the <see cref="DomainObject"/>.
        /// </summary>
        /// <param name="domainObject">The actual <see cref="DomainObject"/> from the model, which might not be a proxy.</param>
        /// <param name="proxyObject">The loaded <see cref="DomainObject"/> which is guaranteed to be the same proxy every time.</param>
        /// <returns><c>true</c> if the proxy is in the session, <c>false</c> otherwise.</returns>
        public bool TryGetProxy(DomainObject domainObject, out DomainObject proxyObject)
        {
            if (domainObject == null)
            {
                throw new ArgumentNullException("domainObject");
            }

            // An object that is already a proxy is returned as is; no session lookup is needed.
            if (NHibernateProxyHelper.IsProxy(domainObject))
            {
                proxyObject = domainObject;
                return true;
            }

            ISession session;
            // An ID of 0 marks an unsaved object, which the session cannot return a proxy for. The
            // object must also belong to the current session.
            if (domainObject.ID != 0 && TryGetSession(out session) && session.Contains(domainObject))
            {
                // session.Get returns the instance tracked by the session for this type and ID, so
                // repeated calls yield the same object.
                proxyObject = (DomainObject)session.Get(domainObject.ProxyAwareType, domainObject.ID);
            }
            else
            {
                proxyObject = null;
            }

            return proxyObject != null;
        }

        private static bool TryGetSession(out ISession session)
        {
            NHibernateModelManager nHibernateModelManager;
            // The model manager's project session is preferred; a session registered directly in
            // the container is used only when no manager is registered.
            if (ServiceLocator.Container.TryResolve(out nHibernateModelManager))
            {
                session = nHibernateModelManager.ProjectSession;
            }
            else
            {
                ServiceLocator.Container.TryResolve(out session);
            }

            return session != null;
        }
    }
}
