/*
 * Provides small shared encoding helpers for the export XML. It creates Index attributes that
 * default to -1, creates fresh Guid child elements and parses existing ones, formats dates as
 * compact invariant text, encodes booleans as 0/1, and forwards user notifications to the module's
 * trace source. All members are virtual, so a derived type can override any of them.
 */
namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using Dialog;
    using Plugin.Framework;
    using Plugin.HostModules.HostOrganizationModule;

    internal class DocumentHelper
    {
        private readonly ModuleTraceSource _logger;

        /// <summary>
        /// Marks an index as unknown; it serves as CreateIndexAttribute's default and is exposed
        /// through Unknown.
        /// </summary>
        private const int UnknownValue = -1;
        private const string GuidElementName = "Guid";

        public DocumentHelper(ModuleTraceSource logger, Settings settings = null)
        {
            _logger = logger;
            Settings = settings;
        }

        public Settings Settings { get; }

        public virtual int Unknown => UnknownValue;

        public virtual XAttribute CreateIndexAttribute(int index = UnknownValue)
        {
            return new XAttribute("Index", index);
        }

        public virtual XElement CreateGuidElement()
        {
            // Each call creates a new random GUID, so two calls never produce the same element
            // content.
            return new XElement(GuidElementName, Guid.NewGuid());
        }

        public virtual bool TryGetGuid(XElement element, out Guid guid)
        {
            // Returns false with Guid.Empty when the Guid child is missing or its text does not
            // parse.
            guid = default;
            var text = element.Element(GuidElementName)?.Value;
            return text != null && Guid.TryParse(text, out guid);
        }

        public virtual string GetDateAsText(DateTime value)
        {
            // The invariant culture keeps the eight-digit year-month-day text independent of the
            // user's regional settings.
            return value.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
        }

        public virtual int GetBoolAsInt(bool value)
        {
            return value ? 1 : 0;
        }

        public virtual void NotifyUser(TraceEventType eventType, string message)
        {
            _logger.NotifyUser(eventType, message);
        }
    }
}
