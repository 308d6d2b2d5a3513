/*
 * Holds one weekday's 24 hourly values as plain doubles, together with a ResultsWeekDay, and uses
 * attributes to set each member's caption and format when shown. Every property is a direct
 * get/set over its own field, with no checks, events or conversions, so values go in and out
 * unchanged. Persistence follows the ISerializable pattern. GetObjectData writes a version number
 * and the 24 hour values under string keys. The protected deserialization constructor reads the
 * version first and then, for version 1, reads those same keys back. Both constructors are
 * protected, so they are reached only through a derived type.
 */
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;
using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
    /// <summary>
    /// Represents weekday data which indicate hour value.
    /// </summary>
    [Serializable]
    public abstract class WeekDayDataBase : ISerializable
    {
        #region Constants

        /// <summary>
        /// The Value when null
        /// </summary>
        private const string NullDisplayText = "---";
        #endregion

        private ResultsWeekDay _weekDay;
        /// <summary>
        /// One field per hour slot, numbered 01 to 24 rather than 0 to 23; each is a non-nullable
        /// double, so a new instance starts with every hour at 0. Each field's name is repeated as
        /// a string key in GetObjectData and LoadLatestVersion, and the stored data is matched on
        /// those strings, not on the field names, so a key changed in one method but not the other
        /// breaks reading data back.
        /// </summary>
        private double _valueHour01;
        private double _valueHour02;
        private double _valueHour03;
        private double _valueHour04;
        private double _valueHour05;
        private double _valueHour06;
        private double _valueHour07;
        private double _valueHour08;
        private double _valueHour09;
        private double _valueHour10;
        private double _valueHour11;
        private double _valueHour12;
        private double _valueHour13;
        private double _valueHour14;
        private double _valueHour15;
        private double _valueHour16;
        private double _valueHour17;
        private double _valueHour18;
        private double _valueHour19;
        private double _valueHour20;
        private double _valueHour21;
        private double _valueHour22;
        private double _valueHour23;
        /// <summary>
        /// Adding a slot here needs matching additions in the property list, in GetObjectData and
        /// in LoadLatestVersion, otherwise the new value is lost on a serialization round trip.
        /// </summary>
        private double _valueHour24;

        #region WeekDay

        /// <summary>
        /// Gets/sets  the WeekDay.
        /// </summary>
        [Display(Name = "HourCaption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 1.5, ColumnWidthUnit = TypographyWidthUnit.ChWidth)]
        [Visible]
        public ResultsWeekDay WeekDay
        {
            // A plain pass-through; its display attributes give it a fixed column width of 1.5 in
            // ChWidth units, and NullDisplayText supplies "---" for when the display layer has no
            // value to show.
            get { return _weekDay; }
            // Assigning the weekday does not alter or reorder any hour value; the weekday and the
            // 24 slots are held independently.
            set { _weekDay = value; }
        }
        #endregion

        #region ValueHour01

        /// <summary>
        /// Gets/sets  the ValueHour01.
        /// </summary>
        [Display(Name = "ValueHour01Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]  
        [Visible]
        public double ValueHour01
        {
            // The setter stores any double as given, including negative, NaN or infinite values;
            // the "0" DataFormatString on the attribute affects only how the value is rendered,
            // not what is stored or serialized.
            get { return _valueHour01; }
            set { _valueHour01 = value; }
        }
        #endregion

        #region ValueHour02

        /// <summary>
        /// Gets/sets  the ValueHour02.
        /// </summary>
        [Display(Name = "ValueHour02Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour02
        {
            get { return _valueHour02; }
            set { _valueHour02 = value; }
        }
        #endregion

        #region ValueHour03

        /// <summary>
        /// Gets/sets  the ValueHour03.
        /// </summary>
        [Display(Name = "ValueHour03Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour03
        {
            get { return _valueHour03; }
            set { _valueHour03 = value; }
        }
        #endregion

        #region ValueHour04

        /// <summary>
        /// Gets/sets  the ValueHour04.
        /// </summary>
        [Display(Name = "ValueHour04Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour04
        {
            get { return _valueHour04; }
            set { _valueHour04 = value; }
        }
        #endregion

        #region ValueHour05

        /// <summary>
        /// Gets/sets  the ValueHour05.
        /// </summary>
        [Display(Name = "ValueHour05Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour05
        {
            get { return _valueHour05; }
            set { _valueHour05 = value; }
        }
        #endregion

        #region ValueHour06

        /// <summary>
        /// Gets/sets  the ValueHour06.
        /// </summary>
        [Display(Name = "ValueHour06Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour06
        {
            get { return _valueHour06; }
            set { _valueHour06 = value; }
        }
        #endregion

        #region ValueHour07

        /// <summary>
        /// Gets/sets  the ValueHour07.
        /// </summary>
        [Display(Name = "ValueHour07Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour07
        {
            get { return _valueHour07; }
            set { _valueHour07 = value; }
        }
        #endregion

        #region ValueHour08

        /// <summary>
        /// Gets/sets  the ValueHour08.
        /// </summary>
        [Display(Name = "ValueHour08Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour08
        {
            get { return _valueHour08; }
            set { _valueHour08 = value; }
        }
        #endregion

        #region ValueHour09

        /// <summary>
        /// Gets/sets  the ValueHour09.
        /// </summary>
        [Display(Name = "ValueHour09Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour09
        {
            get { return _valueHour09; }
            set { _valueHour09 = value; }
        }
        #endregion

        #region ValueHour10

        /// <summary>
        /// Gets/sets  the ValueHour10.
        /// </summary>
        [Display(Name = "ValueHour10Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour10
        {
            get { return _valueHour10; }
            set { _valueHour10 = value; }
        }
        #endregion

        #region ValueHour11

        /// <summary>
        /// Gets/sets  the ValueHour11.
        /// </summary>
        [Display(Name = "ValueHour11Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour11
        {
            get { return _valueHour11; }
            set { _valueHour11 = value; }
        }
        #endregion

        #region ValueHour12

        /// <summary>
        /// Gets/sets  the ValueHour12.
        /// </summary>
        [Display(Name = "ValueHour12Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour12
        {
            // Hour slots are independent: setting one never touches another, and no total or
            // average over the 24 values is kept, so any aggregate has to be computed by the
            // caller.
            get { return _valueHour12; }
            set { _valueHour12 = value; }
        }
        #endregion

        #region ValueHour13

        /// <summary>
        /// Gets/sets  the ValueHour13.
        /// </summary>
        [Display(Name = "ValueHour13Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour13
        {
            get { return _valueHour13; }
            set { _valueHour13 = value; }
        }
        #endregion

        #region ValueHour14

        /// <summary>
        /// Gets/sets  the ValueHour14.
        /// </summary>
        [Display(Name = "ValueHour14Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour14
        {
            get { return _valueHour14; }
            set { _valueHour14 = value; }
        }
        #endregion

        #region ValueHour15

        /// <summary>
        /// Gets/sets  the ValueHour15.
        /// </summary>
        [Display(Name = "ValueHour15Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour15
        {
            get { return _valueHour15; }
            set { _valueHour15 = value; }
        }
        #endregion

        #region ValueHour16

        /// <summary>
        /// Gets/sets  the ValueHour16.
        /// </summary>
        [Display(Name = "ValueHour16Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour16
        {
            get { return _valueHour16; }
            set { _valueHour16 = value; }
        }
        #endregion

        #region ValueHour17

        /// <summary>
        /// Gets/sets  the ValueHour17.
        /// </summary>
        [Display(Name = "ValueHour17Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour17
        {
            get { return _valueHour17; }
            set { _valueHour17 = value; }
        }
        #endregion

        #region ValueHour18

        /// <summary>
        /// Gets/sets  the ValueHour18.
        /// </summary>
        [Display(Name = "ValueHour18Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour18
        {
            get { return _valueHour18; }
            set { _valueHour18 = value; }
        }
        #endregion

        #region ValueHour19

        /// <summary>
        /// Gets/sets  the ValueHour19.
        /// </summary>
        [Display(Name = "ValueHour19Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour19
        {
            get { return _valueHour19; }
            set { _valueHour19 = value; }
        }
        #endregion

        #region ValueHour20

        /// <summary>
        /// Gets/sets  the ValueHour20.
        /// </summary>
        [Display(Name = "ValueHour20Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour20
        {
            get { return _valueHour20; }
            set { _valueHour20 = value; }
        }
        #endregion

        #region ValueHour21

        /// <summary>
        /// Gets/sets  the ValueHour21.
        /// </summary>
        [Display(Name = "ValueHour21Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour21
        {
            get { return _valueHour21; }
            set { _valueHour21 = value; }
        }
        #endregion

        #region ValueHour22

        /// <summary>
        /// Gets/sets  the ValueHour22.
        /// </summary>
        [Display(Name = "ValueHour22Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour22
        {
            get { return _valueHour22; }
            set { _valueHour22 = value; }
        }
        #endregion

        #region ValueHour23

        /// <summary>
        /// Gets/sets  the ValueHour23.
        /// </summary>
        [Display(Name = "ValueHour23Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour23
        {
            get { return _valueHour23; }
            set { _valueHour23 = value; }
        }
        #endregion

        #region ValueHour24

        /// <summary>
        /// Gets/sets  the ValueHour24.
        /// </summary>
        [Display(Name = "ValueHour24Caption", ResourceType = typeof(PublicResources))]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [Visible]
        public double ValueHour24
        {
            // Slot 24 is the last; its key "_valueHour24" is also the final entry written by
            // GetObjectData and the final one read by LoadLatestVersion.
            get { return _valueHour24; }
            set { _valueHour24 = value; }
        }
        #endregion

        #region Serialization

        /// <summary>
        /// The layout number written into every serialized instance; the deserialization
        /// constructor reads the hour values only when the stored number is 1, so raising this
        /// value also needs a matching branch there.
        /// </summary>
        private const int LatestVersion = 1;
        /// <summary>
        /// Being readonly, it can be assigned only in the constructors; the parameterless
        /// constructor leaves it at 0, while the deserialization constructor ends with it equal to
        /// LatestVersion whatever number was stored.
        /// </summary>
        private readonly int _version; //always set during deserialization

        #region Constructors

        /// <summary>
        /// Protected parameterless constructor.
        /// This enables to work with the <see cref="ISerializable"/> pattern.
        /// By definition, this protected constructor must be implemented in a derived type
        /// as <see cref="ISerializable"/> doesn't feature a deserialization ctor.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214: Do not call overridable methods in constructors.")]
        protected WeekDayDataBase()
        {
        }

        /// <summary>
        /// Constructor used in deserialization.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214: Do not call overridable methods in constructors.")]
        protected WeekDayDataBase(SerializationInfo info, StreamingContext context)
        {
            // GetInt32 throws a SerializationException when the data has no "_version" entry, so
            // data written without that entry cannot be read through this constructor.
            _version = info.GetInt32("_version");
            // Only version 1 is loaded; any other stored number, for example 2 or 0, skips every
            // read and leaves all 24 hours at their default of 0 without raising an error.
            if (_version == 1)
            {
                // This runs inside the base constructor, so when a derived deserialization
                // constructor chains here the hour values are already filled in before its own
                // body starts.
                LoadLatestVersion(info);
            }
            //In case of deserialization of a previous version
            _version = LatestVersion;
        }

        /// <summary>
        /// Attempts to load the latest version
        /// </summary>
        private void LoadLatestVersion(SerializationInfo info)
        {
            // Each read names its key, so the order of these 24 lines does not matter; what
            // matters is that every key string equals the one written by the matching
            // AddBackingFieldValue call.
            _valueHour01 = info.GetBackingFieldValue<double>("_valueHour01"); 
            _valueHour02 = info.GetBackingFieldValue<double>("_valueHour02");
            _valueHour03 = info.GetBackingFieldValue<double>("_valueHour03");
            _valueHour04 = info.GetBackingFieldValue<double>("_valueHour04");
            _valueHour05 = info.GetBackingFieldValue<double>("_valueHour05");
            _valueHour06 = info.GetBackingFieldValue<double>("_valueHour06");
            _valueHour07 = info.GetBackingFieldValue<double>("_valueHour07");
            _valueHour08 = info.GetBackingFieldValue<double>("_valueHour08");
            _valueHour09 = info.GetBackingFieldValue<double>("_valueHour09");
            _valueHour10 = info.GetBackingFieldValue<double>("_valueHour10");
            _valueHour11 = info.GetBackingFieldValue<double>("_valueHour11");
            _valueHour12 = info.GetBackingFieldValue<double>("_valueHour12");
            _valueHour13 = info.GetBackingFieldValue<double>("_valueHour13");
            _valueHour14 = info.GetBackingFieldValue<double>("_valueHour14");
            _valueHour15 = info.GetBackingFieldValue<double>("_valueHour15");
            _valueHour16 = info.GetBackingFieldValue<double>("_valueHour16");
            _valueHour17 = info.GetBackingFieldValue<double>("_valueHour17");
            _valueHour18 = info.GetBackingFieldValue<double>("_valueHour18");
            _valueHour19 = info.GetBackingFieldValue<double>("_valueHour19");
            _valueHour20 = info.GetBackingFieldValue<double>("_valueHour20");
            _valueHour21 = info.GetBackingFieldValue<double>("_valueHour21");
            _valueHour22 = info.GetBackingFieldValue<double>("_valueHour22");
            _valueHour23 = info.GetBackingFieldValue<double>("_valueHour23");
            // The generic argument double must match the type stored under each key, so changing a
            // field's type needs the same change on both the read and the write side.
            _valueHour24 = info.GetBackingFieldValue<double>("_valueHour24");

        }

        #endregion

        /// <summary>
        /// Implementation of ISerializable. <see cref="GetObjectData"/> is a virtual method that can be overridden
        /// by a derived type to correctly support deserialization in derived types.
        /// This requires the derived type not only to override this method but has in its
        /// deserialization constructor also call the base type deserialization constructor
        /// with the deserialization data.
        /// </summary>
        /// <param name="info">The serialization info for the base class.</param>
        /// <param name="context">The streaming context.</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes LatestVersion rather than _version, so an instance built with the
            // parameterless constructor, whose _version is 0, is still stored as version 1 and
            // reads back through LoadLatestVersion.
            info.AddValue("_version", LatestVersion);

            // The hour values go out under the same 24 keys that LoadLatestVersion reads. A
            // derived override that calls this method adds its own entries to the same info, and
            // SerializationInfo rejects a name added twice, so its key names must differ from
            // these.
            info.AddBackingFieldValue("_valueHour01", _valueHour01);
            info.AddBackingFieldValue("_valueHour02", _valueHour02);
            info.AddBackingFieldValue("_valueHour03", _valueHour03);
            info.AddBackingFieldValue("_valueHour04", _valueHour04);
            info.AddBackingFieldValue("_valueHour05", _valueHour05);
            info.AddBackingFieldValue("_valueHour06", _valueHour06);
            info.AddBackingFieldValue("_valueHour07", _valueHour07);
            info.AddBackingFieldValue("_valueHour08", _valueHour08);
            info.AddBackingFieldValue("_valueHour09", _valueHour09);
            info.AddBackingFieldValue("_valueHour10", _valueHour10);
            info.AddBackingFieldValue("_valueHour11", _valueHour11);
            info.AddBackingFieldValue("_valueHour12", _valueHour12);
            info.AddBackingFieldValue("_valueHour13", _valueHour13);
            info.AddBackingFieldValue("_valueHour14", _valueHour14);
            info.AddBackingFieldValue("_valueHour15", _valueHour15);
            info.AddBackingFieldValue("_valueHour16", _valueHour16);
            info.AddBackingFieldValue("_valueHour17", _valueHour17);
            info.AddBackingFieldValue("_valueHour18", _valueHour18);
            info.AddBackingFieldValue("_valueHour19", _valueHour19);
            info.AddBackingFieldValue("_valueHour20", _valueHour20);
            info.AddBackingFieldValue("_valueHour21", _valueHour21);
            info.AddBackingFieldValue("_valueHour22", _valueHour22);
            info.AddBackingFieldValue("_valueHour23", _valueHour23);
            // A derived override that skips calling this base method leaves out the version and
            // hour entries, and the base deserialization constructor then fails when it reads
            // "_version".
            info.AddBackingFieldValue("_valueHour24", _valueHour24);
        }
        #endregion
    }
}
