using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.Properties;
using log4net;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.DomainModel.Library.DomainProperty
{
    /// <summary>
    /// String domain property that truncates values longer than MaxLength instead of rejecting
    /// them.
    /// </summary>
    [Serializable]
    public class DomainStringProperty : DomainProperty<String>
    {
        public const int DefaultMaximumLength = 255;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DomainStringProperty));

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
            Justification = "Design Issue")]
        public DomainStringProperty(string propertyName) : this(propertyName, null, DefaultMaximumLength)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DomainStringProperty" /> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="maxLength">The maximum length of the value</param>
        public DomainStringProperty(string propertyName, int maxLength)
            : this(propertyName, null, maxLength)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultValue">The default value.</param>
        public DomainStringProperty(string propertyName, string defaultValue)
            : this(propertyName, defaultValue, DefaultMaximumLength)
        {
        }

        /// <summary>
        /// Initializes a new instance of the class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="defaultValue">The default value.</param>
        /// <param name="maxLength">The maximum length of the value</param>
        public DomainStringProperty(string propertyName, string defaultValue, int maxLength)
            : base(propertyName, false, defaultValue)
        {
            // A length of zero or less is rejected because truncation would then leave no
            // characters.
            if (maxLength <= 0) throw new ArgumentOutOfRangeException("maxLength", maxLength, Resources.ArgumentOutOfRange_NeedPosNum);
            MaxLength = maxLength;
        }

        internal int MaxLength { get; private set; }

        ///<summary>
        ///Represents the value of the domain property.
        ///</summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
            Justification = "Performance Issue")]
        public override string Value
        {
            get { return base.Value;}
            set
            {
                // Logs the start and end of the value, up to 15 characters each, then stores only
                // the first MaxLength characters. For MaxLength 20 it shows 10 characters from
                // each end.
                if (value != null && value.Length > MaxLength)
                {
                    // half the number of characters shown of the value
                    int charactersShown = Math.Min(15, MaxLength / 2);
                    Logger.NotifyUserFormat(this, ErrorKey.PropertyStringTooLong, value.Substring(0, charactersShown), value.Substring(value.Length - charactersShown, charactersShown));
                    base.Value = value.Substring(0, MaxLength);
                }
                else
                {
                    base.Value = value;
                }
            }
        }

        /// <summary>
        /// Performs a type safe copy of the Domain Property.
        /// </summary>
        /// <param name="destination"> </param>
        /// <param name="deepCopy"> </param>
        public override IDomainProperty DoDomainCopy(IDomainObjectContainer destination, bool deepCopy)
        {
            // MaxLength is passed to the constructor, so the copy's value is truncated against the
            // same length as the source.
            return new DomainStringProperty(this.PropertyName, (string)DefaultValue, MaxLength){ Value = Value };
        }
    }
}
