/*
 * Builds the NHibernate Configuration for the data layer: Build requires ActiveComponentSetting,
 * registers one load listener for pre-load and post-load events, attaches a
 * DomainModelInterceptor, reads the NHibernate configuration section and selects thread-static
 * current-session context. A connection string in that section is rejected;
 * SessionFactoryFactory.CreateForSQLite supplies one per database file instead.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Event;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DataAccess.Properties;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;

namespace Gardavik.NuoGui.DataAccess.SessionManager
{
    /// <summary>
    /// Builds the <see cref="Configuration"/> by using NHibernate configuration file and assembly mappings.
    /// </summary>
    public class ConfigurationBuilder
    {
        /// <summary>
        /// Gets or sets the active component setting.
        /// </summary>
        public ActiveComponentSetting ActiveComponentSetting { get; set; }

        /// <summary>
        /// Gets or sets the mappings assembly.
        /// </summary>
        public Assembly MappingsAssembly { get; set; }

        /// <summary>
        /// Builds the configuration.
        /// </summary>
        /// <returns>The default configuration.</returns>
        public Configuration Build()
        {
            if (ActiveComponentSetting == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_PropertyNotSetFormat, "ActiveComponentSetting"));
            }

            var configuration = new Configuration();
            SetEventListeners(configuration);
            configuration.Interceptor = new DomainModelInterceptor();
            LoadConfigurationSection(configuration);
            configuration.SetProperty("current_session_context_class", "thread_static");

            return configuration;
        }

        private static void SetEventListeners(Configuration configuration)
        {
            // One listener instance serves both events, so each pre-load BeginNonResponsiveModus
            // is paired with a post-load EndNonResponsiveModus on the same setting.
            var domainModelLoadEventListener = new DomainModelLoadEventListener(ActiveComponentSetting.Instance);
            configuration.SetListener(ListenerType.PreLoad, domainModelLoadEventListener);
            configuration.SetListener(ListenerType.PostLoad, domainModelLoadEventListener);
        }

        private void LoadConfigurationSection(Configuration configuration)
        {
            // Configure() with no arguments reads the NHibernate section of the application
            // configuration file.
            configuration.Configure();

            string connectionString = configuration.GetProperty("connection.connection_string");
            if (!string.IsNullOrEmpty(connectionString))
            {
                // Any non-empty value fails the build.
                throw new ElementsException(Resources.Exception_RemoveConnectionString);
            }

            // The assembly is added only when the section declared no class mappings, so mappings
            // are not registered twice; with neither source, the configuration has no mappings.
            if (!configuration.ClassMappings.Any() && MappingsAssembly != null)
            {
                configuration.AddAssembly(MappingsAssembly);
            }
        }
    }
}
