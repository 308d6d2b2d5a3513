/*
 * Holds one room's aggregated building-simulation results as seventeen doubles. Fifteen of them
 * are hour counts, split by class A, B and C across five criteria. The other two are maximum
 * radiation asymmetry values. Persistence uses custom ISerializable: GetObjectData writes a
 * version number and every field under its field name. The deserialization constructor reads that
 * version first and then chooses how to read the fields. A stream with no version entry is read
 * through the older property-named layout, and a version-2 stream is read through the field-named
 * layout. Each public property is a plain accessor whose attributes supply caption key, unit,
 * number format and colour scheme to the display layer.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using Gardavik.Elements.DomainModel;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.ComponentModel.DataAnnotations;

using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation {
	#region AggregatedResultsPerRoom

	/// <summary>
	/// Because the class implements ISerializable, the formatter calls GetObjectData and the
	/// protected constructor below instead of copying fields automatically. Any field added later
	/// is only persisted if it is added to GetObjectData and to the matching load method.
	/// </summary>
	[Serializable]
	public class AggregatedResultsPerRoom : ISerializable {

		/// <summary>
		/// Written into every stream by GetObjectData and assigned to _version after every load.
		/// The constructor only has a branch for values below 2 and for exactly this value, so
		/// raising it needs a matching new branch there.
		/// </summary>
		private const int LatestVersion = 2;
		/// <summary>
		/// Assigned only in the deserialization constructor, so instances built with the
		/// parameterless constructor keep 0 here. Saving does not read this field, because
		/// GetObjectData writes LatestVersion directly.
		/// </summary>
		private readonly int _version;

		/// <summary>
		/// All seventeen result fields start at 0.0, and the caller is expected to fill them
		/// through the properties.
		/// </summary>
		public AggregatedResultsPerRoom() { }
		/// <summary>
		/// Deserialization works in two steps: first find the stream's version, then read the
		/// fields with the reader for that layout. The version checks must come before any field
		/// read, since the two layouts use different entry names.
		/// </summary>
		protected AggregatedResultsPerRoom(SerializationInfo info, StreamingContext context) {
			try {
				// SerializationInfo.GetInt32 throws SerializationException when no entry has the
				// requested name, which is how a stream without a version entry is detected.
				_version = info.GetInt32("_version");
			} catch (SerializationException) {
				// A stream with no "_version" entry is treated as version 1, which sends it into
				// the conversion branch below.
				_version = 1;
			}

			// Any version below 2 (including 1 from the catch above) is read with the
			// property-named entry keys. For example, a stream without "_version" gets 1 here and
			// runs only this branch, because the next test needs exactly 2.
			if (_version < 2) {
				ConvertFromVersionOneToLatestVersion(info);
			}
			// Only a stream that stored exactly 2 is read with field-named keys. A stored value
			// above 2 matches neither test, so all seventeen values stay 0.0 and no exception is
			// raised.
			if (_version == LatestVersion) {
				LoadLatestVersion(info);
			}
			// After either path the in-memory version reports the current layout, whatever the
			// stream held.
			_version = LatestVersion;
		}


		/// <summary>
		/// Reads the older layout, whose entries are keyed by the public property names rather than
		/// the field names. All seventeen reads share one try block, so the first read that throws
		/// SerializationException ends the conversion silently. Fields read before that point keep
		/// their values and the rest stay 0.0.
		/// </summary>
		private void ConvertFromVersionOneToLatestVersion(SerializationInfo info) {
			try {
				// The key has no leading underscore here, unlike LoadLatestVersion. Swapping the
				// two helpers or the key style would make every read fail. The read order matters:
				// if "MaximumFloorCeilingRadiationAsymmetry" is missing, the nine hour counts
				// above it are restored and the eight values from there on stay 0.0.
				_numbersOfHoursOutsidePpdClassA = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsidePpdClassA");
				_numbersOfHoursOutsidePpdClassB = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsidePpdClassB");
				_numbersOfHoursOutsidePpdClassC = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsidePpdClassC");
				_numbersOfHoursOutsideFloorTemperatureClassA = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideFloorTemperatureClassA");
				_numbersOfHoursOutsideFloorTemperatureClassB = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideFloorTemperatureClassB");
				_numbersOfHoursOutsideFloorTemperatureClassC = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideFloorTemperatureClassC");
				_numbersOfHoursOutsideRadiationAsymmetryClassA = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideRadiationAsymmetryClassA");
				_numbersOfHoursOutsideRadiationAsymmetryClassB = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideRadiationAsymmetryClassB");
				_numbersOfHoursOutsideRadiationAsymmetryClassC = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideRadiationAsymmetryClassC");
				_maximumFloorCeilingRadiationAsymmetry = info.GetAutoPropertyFieldValue<double>("MaximumFloorCeilingRadiationAsymmetry");
				_maximumWallsRadiationAsymmetry = info.GetAutoPropertyFieldValue<double>("MaximumWallsRadiationAsymmetry");
				_numbersOfHoursOutsideNprCr1752Co2ClassA = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideNprCr1752Co2ClassA");
				_numbersOfHoursOutsideNprCr1752Co2ClassB = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideNprCr1752Co2ClassB");
				_numbersOfHoursOutsideNprCr1752Co2ClassC = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideNprCr1752Co2ClassC");
				_numbersOfHoursOutsideFreshSchoolsCo2ClassA = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideFreshSchoolsCo2ClassA");
				_numbersOfHoursOutsideFreshSchoolsCo2ClassB = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideFreshSchoolsCo2ClassB");
				_numbersOfHoursOutsideFreshSchoolsCo2ClassC = info.GetAutoPropertyFieldValue<double>("NumbersOfHoursOutsideFreshSchoolsCo2ClassC");

			}
			catch (SerializationException) {
			}
		}

		/// <summary>
		/// Reads the version-2 layout using the exact keys GetObjectData writes, in the same order.
		/// There is no catch here, so if a read throws, the exception escapes the constructor and
		/// the whole deserialization fails instead of producing partial data.
		/// </summary>
		private void LoadLatestVersion(SerializationInfo info) {
			// Each key must match the string passed to AddBackingFieldValue in GetObjectData
			// character for character. Renaming a field without keeping its key string breaks
			// loading of existing version-2 streams.
			_numbersOfHoursOutsidePpdClassA = info.GetBackingFieldValue<double>("_numbersOfHoursOutsidePpdClassA");
			_numbersOfHoursOutsidePpdClassB = info.GetBackingFieldValue<double>("_numbersOfHoursOutsidePpdClassB");
			_numbersOfHoursOutsidePpdClassC= info.GetBackingFieldValue<double>("_numbersOfHoursOutsidePpdClassC");
			_numbersOfHoursOutsideFloorTemperatureClassA= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideFloorTemperatureClassA");
			_numbersOfHoursOutsideFloorTemperatureClassB= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideFloorTemperatureClassB");
			_numbersOfHoursOutsideFloorTemperatureClassC= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideFloorTemperatureClassC");
			_numbersOfHoursOutsideRadiationAsymmetryClassA= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideRadiationAsymmetryClassA");
			_numbersOfHoursOutsideRadiationAsymmetryClassB= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideRadiationAsymmetryClassB");
			_numbersOfHoursOutsideRadiationAsymmetryClassC= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideRadiationAsymmetryClassC");
			_maximumFloorCeilingRadiationAsymmetry= info.GetBackingFieldValue<double>("_maximumFloorCeilingRadiationAsymmetry");
			_maximumWallsRadiationAsymmetry= info.GetBackingFieldValue<double>("_maximumWallsRadiationAsymmetry");
			_numbersOfHoursOutsideNprCr1752Co2ClassA= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideNprCr1752Co2ClassA");
			_numbersOfHoursOutsideNprCr1752Co2ClassB= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideNprCr1752Co2ClassB");
			_numbersOfHoursOutsideNprCr1752Co2ClassC= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideNprCr1752Co2ClassC");
			_numbersOfHoursOutsideFreshSchoolsCo2ClassA= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideFreshSchoolsCo2ClassA");
			_numbersOfHoursOutsideFreshSchoolsCo2ClassB= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideFreshSchoolsCo2ClassB");
			_numbersOfHoursOutsideFreshSchoolsCo2ClassC= info.GetBackingFieldValue<double>("_numbersOfHoursOutsideFreshSchoolsCo2ClassC");
		}

		/// <summary>
		/// Writes the version entry and then all seventeen values under their field names, which is
		/// the layout LoadLatestVersion reads back. The method is virtual, so a derived class that
		/// overrides it has to call this base version or these entries will be missing from its
		/// stream.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Stored with plain AddValue and read back with GetInt32, so this entry's key and type
			// must stay "_version" and int for the constructor's version detection to work.
			info.AddValue("_version", LatestVersion);
			info.AddBackingFieldValue("_numbersOfHoursOutsidePpdClassA", _numbersOfHoursOutsidePpdClassA);
			info.AddBackingFieldValue("_numbersOfHoursOutsidePpdClassB", _numbersOfHoursOutsidePpdClassB);
			info.AddBackingFieldValue("_numbersOfHoursOutsidePpdClassC", _numbersOfHoursOutsidePpdClassC);
			info.AddBackingFieldValue("_numbersOfHoursOutsideFloorTemperatureClassA", _numbersOfHoursOutsideFloorTemperatureClassA);
			info.AddBackingFieldValue("_numbersOfHoursOutsideFloorTemperatureClassB", _numbersOfHoursOutsideFloorTemperatureClassB);
			info.AddBackingFieldValue("_numbersOfHoursOutsideFloorTemperatureClassC", _numbersOfHoursOutsideFloorTemperatureClassC);
			info.AddBackingFieldValue("_numbersOfHoursOutsideRadiationAsymmetryClassA", _numbersOfHoursOutsideRadiationAsymmetryClassA);
			info.AddBackingFieldValue("_numbersOfHoursOutsideRadiationAsymmetryClassB", _numbersOfHoursOutsideRadiationAsymmetryClassB);
			info.AddBackingFieldValue("_numbersOfHoursOutsideRadiationAsymmetryClassC", _numbersOfHoursOutsideRadiationAsymmetryClassC);
			info.AddBackingFieldValue("_maximumFloorCeilingRadiationAsymmetry", _maximumFloorCeilingRadiationAsymmetry);
			info.AddBackingFieldValue("_maximumWallsRadiationAsymmetry", _maximumWallsRadiationAsymmetry);
			info.AddBackingFieldValue("_numbersOfHoursOutsideNprCr1752Co2ClassA", _numbersOfHoursOutsideNprCr1752Co2ClassA);
			info.AddBackingFieldValue("_numbersOfHoursOutsideNprCr1752Co2ClassB", _numbersOfHoursOutsideNprCr1752Co2ClassB);
			info.AddBackingFieldValue("_numbersOfHoursOutsideNprCr1752Co2ClassC", _numbersOfHoursOutsideNprCr1752Co2ClassC);
			info.AddBackingFieldValue("_numbersOfHoursOutsideFreshSchoolsCo2ClassA", _numbersOfHoursOutsideFreshSchoolsCo2ClassA);
			info.AddBackingFieldValue("_numbersOfHoursOutsideFreshSchoolsCo2ClassB", _numbersOfHoursOutsideFreshSchoolsCo2ClassB);
			info.AddBackingFieldValue("_numbersOfHoursOutsideFreshSchoolsCo2ClassC", _numbersOfHoursOutsideFreshSchoolsCo2ClassC);
		}


		/// <summary>
		/// The properties that follow are plain get/set pairs with no validation, so any double
		/// including negatives or NaN is stored as given. Display takes its caption from the
		/// PublicResources entry named in Name, and the other attributes carry unit "h", format
		/// "0", "---" as null text and the Warning colour scheme.
		/// </summary>
		private double _numbersOfHoursOutsidePpdClassA;
		[Display(Name = "NumbersOfHoursOutsidePpdClassACaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsidePpdClassA {
			// Under .NET custom numeric formatting the "0" format rounds to whole hours, so a
			// stored 12.6 would show as 13 while the exact value stays in the field.
			get { return _numbersOfHoursOutsidePpdClassA; }
			set { _numbersOfHoursOutsidePpdClassA = value; }
		}

		private double _numbersOfHoursOutsidePpdClassB;
		[Display(Name = "NumbersOfHoursOutsidePpdClassBCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsidePpdClassB {
			get { return _numbersOfHoursOutsidePpdClassB; }
			set { _numbersOfHoursOutsidePpdClassB = value; }
		}

		private double _numbersOfHoursOutsidePpdClassC;
		[Display(Name = "NumbersOfHoursOutsidePpdClassCCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsidePpdClassC {
			get { return _numbersOfHoursOutsidePpdClassC; }
			set { _numbersOfHoursOutsidePpdClassC = value; }
		}

		/// <summary>
		/// Floor-temperature hour counts repeat the same attribute set as the PPD counts, again one
		/// property per class A, B and C.
		/// </summary>
		private double _numbersOfHoursOutsideFloorTemperatureClassA;
		[Display(Name = "NumbersOfHoursOutsideFloorTemperatureClassACaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideFloorTemperatureClassA {
			get { return _numbersOfHoursOutsideFloorTemperatureClassA; }
			set { _numbersOfHoursOutsideFloorTemperatureClassA = value; }
		}

		private double _numbersOfHoursOutsideFloorTemperatureClassB;
		[Display(Name = "NumbersOfHoursOutsideFloorTemperatureClassBCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideFloorTemperatureClassB {
			get { return _numbersOfHoursOutsideFloorTemperatureClassB; }
			set { _numbersOfHoursOutsideFloorTemperatureClassB = value; }
		}

		private double _numbersOfHoursOutsideFloorTemperatureClassC;
		[Display(Name = "NumbersOfHoursOutsideFloorTemperatureClassCCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideFloorTemperatureClassC {
			get { return _numbersOfHoursOutsideFloorTemperatureClassC; }
			set { _numbersOfHoursOutsideFloorTemperatureClassC = value; }
		}

		/// <summary>
		/// Radiation-asymmetry hour counts for classes A to C; the caption key of each is the
		/// property name followed by "Caption".
		/// </summary>
		private double _numbersOfHoursOutsideRadiationAsymmetryClassA;
		[Display(Name = "NumbersOfHoursOutsideRadiationAsymmetryClassACaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideRadiationAsymmetryClassA {
			get { return _numbersOfHoursOutsideRadiationAsymmetryClassA; }
			set { _numbersOfHoursOutsideRadiationAsymmetryClassA = value; }
		}
		private double _numbersOfHoursOutsideRadiationAsymmetryClassB;
		[Display(Name = "NumbersOfHoursOutsideRadiationAsymmetryClassBCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideRadiationAsymmetryClassB {
			get { return _numbersOfHoursOutsideRadiationAsymmetryClassB; }
			set { _numbersOfHoursOutsideRadiationAsymmetryClassB = value; }
		}
		private double _numbersOfHoursOutsideRadiationAsymmetryClassC;
		[Display(Name = "NumbersOfHoursOutsideRadiationAsymmetryClassCCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideRadiationAsymmetryClassC {
			get { return _numbersOfHoursOutsideRadiationAsymmetryClassC; }
			set { _numbersOfHoursOutsideRadiationAsymmetryClassC = value; }
		}

		/// <summary>
		/// Unlike the hour counts, this value carries unit "K" and format "0.00", so 1.234 would
		/// display as 1.23. It is the sixth entry written and loaded in both version layouts.
		/// </summary>
		private double _maximumFloorCeilingRadiationAsymmetry;
		[Display(Name = "MaximumFloorCeilingRadiationAsymmetryCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "K")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double MaximumFloorCeilingRadiationAsymmetry {
			get { return _maximumFloorCeilingRadiationAsymmetry; }
			set { _maximumFloorCeilingRadiationAsymmetry = value; }
		}

		/// <summary>
		/// Shares the "K" unit and two-decimal format of the floor-ceiling maximum above, and is
		/// the last value before the CO2 hour counts in every read and write sequence.
		/// </summary>
		private double _maximumWallsRadiationAsymmetry;
		[Display(Name = "MaximumWallsRadiationAsymmetryCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "K")]
		[MemberDisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double MaximumWallsRadiationAsymmetry {
			get { return _maximumWallsRadiationAsymmetry; }
			set { _maximumWallsRadiationAsymmetry = value; }
		}

		/// <summary>
		/// The first of two CO2 hour-count groups, with one property for each of classes A to C;
		/// its stream keys contain "NprCr1752" in both layouts.
		/// </summary>
		private double _numbersOfHoursOutsideNprCr1752Co2ClassA;
		[Display(Name = "NumbersOfHoursOutsideNprCr1752Co2ClassACaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideNprCr1752Co2ClassA {
			get { return _numbersOfHoursOutsideNprCr1752Co2ClassA; }
			set { _numbersOfHoursOutsideNprCr1752Co2ClassA = value; }
		}

		private double _numbersOfHoursOutsideNprCr1752Co2ClassB;
		[Display(Name = "NumbersOfHoursOutsideNprCr1752Co2ClassBCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideNprCr1752Co2ClassB {
			get { return _numbersOfHoursOutsideNprCr1752Co2ClassB; }
			set { _numbersOfHoursOutsideNprCr1752Co2ClassB = value; }
		}

		private double _numbersOfHoursOutsideNprCr1752Co2ClassC;
		[Display(Name = "NumbersOfHoursOutsideNprCr1752Co2ClassCCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideNprCr1752Co2ClassC {
			get { return _numbersOfHoursOutsideNprCr1752Co2ClassC; }
			set { _numbersOfHoursOutsideNprCr1752Co2ClassC = value; }
		}

		/// <summary>
		/// The second CO2 group, with the same three-class shape; these three values are the last
		/// ones read and written in every serialization path.
		/// </summary>
		private double _numbersOfHoursOutsideFreshSchoolsCo2ClassA;
		[Display(Name = "NumbersOfHoursOutsideFreshSchoolsCo2ClassACaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideFreshSchoolsCo2ClassA {
			get { return _numbersOfHoursOutsideFreshSchoolsCo2ClassA; }
			set { _numbersOfHoursOutsideFreshSchoolsCo2ClassA = value; }
		}

		private double _numbersOfHoursOutsideFreshSchoolsCo2ClassB;
		[Display(Name = "NumbersOfHoursOutsideFreshSchoolsCo2ClassBCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideFreshSchoolsCo2ClassB {
			get { return _numbersOfHoursOutsideFreshSchoolsCo2ClassB; }
			set { _numbersOfHoursOutsideFreshSchoolsCo2ClassB = value; }
		}
		
		/// <summary>
		/// This is the final field. A new field added after it needs an entry in GetObjectData and
		/// LoadLatestVersion, or it will be dropped whenever the object is serialized.
		/// </summary>
		private double _numbersOfHoursOutsideFreshSchoolsCo2ClassC;
		[Display(Name = "NumbersOfHoursOutsideFreshSchoolsCo2ClassCCaption", ResourceType = typeof(PublicResources))]
		[UnitOfMeasurement(UnitOfMeasurement = "h")]
		[MemberDisplayFormat(DataFormatString = "0", NullDisplayText = "---")]
		[ColorScheme(ColorScheme = ColorScheme.Warning)]
		public double NumbersOfHoursOutsideFreshSchoolsCo2ClassC {
			get { return _numbersOfHoursOutsideFreshSchoolsCo2ClassC; }
			set { _numbersOfHoursOutsideFreshSchoolsCo2ClassC = value; }
		}
		#endregion AggregatedResultsPerRoom
	}
}
