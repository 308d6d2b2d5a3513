using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Gardavik.Elements.Diagnostics.Properties;

namespace Gardavik.Elements.Diagnostics
{
    /// <summary>
    /// Represent a contract of a Exception-DTO with all issue representations.
    /// </summary>
    public class ErrorDisplayInfo
    {
        #region Fields

        private readonly ErrorKey _id;
        private readonly Type _resourceType;
        private readonly string _messageOrFormatResourceName;
        private readonly FacilityArea _facilityArea;
        /// <summary>
        /// Resolved lazily from ResourceType and then cached.
        /// </summary>
        private ResourceManager _resourceManager;

        #endregion

        #region ctor

        public ErrorDisplayInfo(ErrorKey id, FacilityArea facilityArea, Type resourceType, [Localizable(false)] string messageOrFormatResourceName)
        {
            _id = id;
            _facilityArea = facilityArea;
            _resourceType = resourceType;
            _messageOrFormatResourceName = messageOrFormatResourceName;
        }

        protected ErrorDisplayInfo()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the issue ID.
        /// </summary>
        public virtual ErrorKey Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Gets the problem level which will be used when <see cref="Id"/> is observed by <see cref="UserErrorNotifyLogger"/>.
        /// </summary>
        /// <remarks> The log4net logging system will log the occurred issue with the associated level automatically when <see cref="Id"/> is observed by
        /// <see cref="UserErrorNotifyLogger"/>.</remarks>
        /// <seealso cref="AttentionLevel"/>
        public virtual ProblemLevel ProblemLevel { get; internal set; }

        /// <summary>
        /// Gets the attention level which will be used when <see cref="Id"/> is observed by <see cref="UserErrorNotifyLogger"/>.
        /// </summary>
        /// <remarks> The log4net logging system will log the occurred issue with the associated level automatically when <see cref="Id"/> is observed by
        /// <see cref="UserErrorNotifyLogger"/>.</remarks>
        /// <seealso cref="AttentionLevel"/>
        public virtual AttentionLevel AttentionLevel { get; internal set; }

        /// <summary>
        /// Gets the group name of all exceptions which sets a common theme.
        /// </summary>
        /// <remarks> The exceptions are cluster together by <see cref="FacilityArea"/>. <see cref="FacilityArea"/> can be seen as kind of a namespace of excpetions.</remarks>
        public virtual FacilityArea FacilityArea
        {
            get { return _facilityArea; }
        }

        /// <summary>
        /// Gets resource name which contains the formatted string of, hopefully late, globalised message.
        /// </summary>
        [Localizable(false)]
        public string MessageOrFormatResourceName
        {
            get { return _messageOrFormatResourceName; }
        }

        /// <summary>
        /// Gets the type of the resource which holds the resource with <see cref="MessageOrFormatResourceName"/>.
        /// </summary>
        public Type ResourceType
        {
            get { return _resourceType; }
        }

        /// <summary>
        /// Looks up a static ResourceManager property by reflection, as on designer-generated
        /// resource classes; without one this yields null and GetMessageOrFormat throws
        /// NullReferenceException.
        /// </summary>
        protected ResourceManager ResourceManager
        {
            get
            {
                if (ResourceType == null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_PropertyIsNullFormat, "ResourceType"));
                }

                if (_resourceManager == null)
                {
                    var resourceManager = ResourceType.GetProperty("ResourceManager", BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public);
                    // A property that is not a ResourceManager makes this cast throw
                    // InvalidCastException.
                    _resourceManager = (ResourceManager)(resourceManager != null ? resourceManager.GetValue(null, new object[0]) : null);
                }
                return _resourceManager;
            }
        }

        /// <summary>
        /// Gets the URL to the help page on the KnowledgeBase.
        /// </summary>
        public virtual Uri HelpUrl { get; internal set; }

        /// <summary>
        /// Gets the formatted message.
        /// </summary>
        public virtual string GetMessageOrFormat()
        {
            if (MessageOrFormatResourceName == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_PropertyIsNullFormat, "MessageOrFormat"));
            }
            // Uses the UI culture so the text follows the display language; a missing resource
            // name returns null, which makes DiagnosticException use its default message.
            return ResourceManager.GetString(MessageOrFormatResourceName, CultureInfo.CurrentUICulture);
        }

        #endregion
    }
}
