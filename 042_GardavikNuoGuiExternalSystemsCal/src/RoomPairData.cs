/*
 * Holds one row of data about a pair of rooms. It stores three room names and four nullable flow
 * rates in m³/h for day, night and conditional mechanical unbalance and for interzonal flow. Each
 * public property wraps a private field, and the serialization half of this partial class saves
 * and restores those fields. The attributes on each property supply resource-based captions,
 * units, number formats and the dash text shown for nulls. RoomPairResultsDefinition uses this
 * class as its row type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation.Properties;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.BuildingSimulation
{
	[Serializable]
	public partial class RoomPairData : ISerializable
	{
		/// <summary>
		/// Shown in place of any null value, so an unset name or flow rate appears as three dashes
		/// instead of an empty cell.
		/// </summary>
		private const string NullDisplayText = "---";

	    /// <summary>
	    /// The serialization code reads and writes these fields directly, under keys spelled the
	    /// same way. The properties add no validation or change notification, so a setter only
	    /// replaces the field.
	    /// </summary>
	    private string _roomName;
	    /// <summary>
	    /// With ResourceType set, Name is a resource key looked up on PublicResources, not the text
	    /// that is displayed. The column gets a fixed width of 5.
	    /// </summary>
	    [Display(Name = "OriginRoomNameCaption", ResourceType = typeof (PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 5, ColumnWidthUnit = TypographyWidthUnit.FixedAmount)]
        [VisibleAttribute(false, true)]
	    public string RoomName
	    {
	        get { return _roomName; }
	        set { _roomName = value; }
	    }
        
        private string _destinationRoomName;
        [Display(Name = "DestinationRoomNameCaption", ResourceType = typeof (PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 5, ColumnWidthUnit = TypographyWidthUnit.FixedAmount)]
        [VisibleAttribute(false, true)]
        public string DestinationRoomName
        {
            get { return _destinationRoomName; }
            set { _destinationRoomName = value; }
        }

        private string _interzonalRoomName;
        [Display(Name = "InterzonalRoomNameCaption", ResourceType = typeof (PublicResources))]
        [MemberDisplayFormat(NullDisplayText = NullDisplayText, ColumnWidth = 5, ColumnWidthUnit = TypographyWidthUnit.FixedAmount)]
        [VisibleAttribute(false, true)]
        public string InterzonalRoomName
        {
            get { return _interzonalRoomName; }
            set { _interzonalRoomName = value; }
        }

	    /// <summary>
	    /// Null means no value and is displayed as the dash text, which is distinct from a flow of
	    /// 0.
	    /// </summary>
	    private double? _flowRateMechanicalUnbalanceDay;
        /// <summary>
        /// As a .NET custom numeric format, "0" shows no decimals, so 12.6 would appear as 13.
        /// ShortName is a further resource key on PublicResources.
        /// </summary>
        [Display(Name = "FlowRateMechanicalUnbalanceDayCaption", ResourceType = typeof(PublicResources), ShortName = "FlowRateMechanicalUnbalanceDayShortCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [VisibleAttribute(false, true)]
        public double? FlowRateMechanicalUnbalanceDay
        {
            get { return _flowRateMechanicalUnbalanceDay; }
            set { _flowRateMechanicalUnbalanceDay = value; }
        }

        private double? _flowRateMechanicalUnbalanceNight;
        [Display(Name = "FlowRateMechanicalUnbalanceNightCaption", ResourceType = typeof(PublicResources), ShortName = "FlowRateMechanicalUnbalanceNightShortCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [VisibleAttribute(false, true)]
        public double? FlowRateMechanicalUnbalanceNight
        {
            get { return _flowRateMechanicalUnbalanceNight; }
            set { _flowRateMechanicalUnbalanceNight = value; }
        }

        private double? _flowRateMechanicalUnbalanceConditional;
        [Display(Name = "FlowRateMechanicalUnbalanceConditionalCaption", ResourceType = typeof(PublicResources), ShortName = "FlowRateMechanicalUnbalanceConditionalShortCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [VisibleAttribute(false, true)]
        public double? FlowRateMechanicalUnbalanceConditional
        {
            get { return _flowRateMechanicalUnbalanceConditional; }
            set { _flowRateMechanicalUnbalanceConditional = value; }
        }       

        /// <summary>
        /// Follows the same nullable, m³/h and format rules as the three mechanical unbalance flows
        /// above.
        /// </summary>
        private double? _flowRateInterzonal;
        [Display(Name = "FlowRateInterzonalCaption", ResourceType = typeof (PublicResources), ShortName = "FlowRateInterzonalShortCaption")]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [MemberDisplayFormat(DataFormatString = "0", NullDisplayText = NullDisplayText)]
        [VisibleAttribute(false, true)]
        public double? FlowRateInterzonal
        {
            get { return _flowRateInterzonal; }
            set { _flowRateInterzonal = value; }
        }
	}
}
