/*
 * Holds one room's ventilation check outcome: usage function, room type, required and actual
 * supply and exhaust flows, and compliance. Attributes on each property set the resource caption,
 * the unit, the two-decimal format and the "---" text used when a value is missing. IsCompliant is
 * shown through a text conversion method.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    /// <summary>
    /// A representation of a ventilation check result for a room.
    /// </summary>
    [Serializable]
    public class RoomVentilationCheck
    {
        #region Fields

        /// <summary>
        /// Plain backing fields. With [Serializable], formatter-based serialization stores these
        /// fields by name, so renaming one changes the serialized form.
        /// </summary>
        HostModules.HostOrganizationModule.UsageFunction _usageFunction;
        HostModules.HostOrganizationModule.RoomType _roomType;
        double _supplyFlowRateRequirement;
        double _supplyFlowRate;
        double _exhaustFlowRate;
        double _exhaustFlowRateRequirement;
        bool _isCompliant;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the usage function.
        /// </summary>
        [Display(Name = nameof(PublicResources.UsageFunctionCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [ColorScheme(0, 15, ColorScheme = ColorScheme.RedGreen)]
        public HostModules.HostOrganizationModule.UsageFunction UsageFunction
        {
            // Each accessor reads or writes its field with no checks, so any value is stored as
            // given, including an enum value outside the named members.
            get => _usageFunction;
            set => _usageFunction = value;
        }

        /// <summary>
        /// Gets or sets the room type.
        /// </summary>
        [Display(Name = nameof(PublicResources.RoomTypeCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [ColorScheme(0, 19, ColorScheme = ColorScheme.RedGreen)]
        public HostModules.HostOrganizationModule.RoomType RoomType
        {
            get => _roomType;
            set => _roomType = value;
        }

        /// <summary>
        /// Gets or sets the supply flow rate requirement.
        /// </summary>
        [Display(Name = nameof(PublicResources.SupplyFlowRateRequirementCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        public double SupplyFlowRateRequirement
        {
            // Nothing in this class ties the requirement to the actual flows; IsCompliant is not
            // derived from them and holds whatever was set.
            get => _supplyFlowRateRequirement;
            set => _supplyFlowRateRequirement = value;
        }

        /// <summary>
        /// Gets or sets the supply flow rate.
        /// </summary>
        [Display(Name = nameof(PublicResources.SupplyFlowRateCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        public double SupplyFlowRate
        {
            get => _supplyFlowRate;
            set => _supplyFlowRate = value;
        }

        /// <summary>
        /// Gets or sets the exhaust flow rate requirement.
        /// </summary>
        [Display(Name = nameof(PublicResources.ExhaustFlowRateRequirementCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        public double ExhaustFlowRateRequirement
        {
            get => _exhaustFlowRateRequirement;
            set => _exhaustFlowRateRequirement = value;
        }

        /// <summary>
        /// Gets or sets the exhaust flow rate.
        /// </summary>
        [Display(Name = nameof(PublicResources.ExhaustFlowRateCaption), ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        public double ExhaustFlowRate
        {
            get => _exhaustFlowRate;
            set => _exhaustFlowRate = value;
        }

        /// <summary>
        /// Gets or sets the check result.
        /// </summary>
        [Display(Name = nameof(PublicResources.IsCompliantCaption), ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsCompliantToText))]
        [ColorScheme(0, 1)]
        public bool IsCompliant
        {
            // The stored value stays a bool. Its shown text comes from ConvertIsCompliantToText,
            // which the DisplayValue attribute names through nameof, so renaming the method keeps
            // the link.
            get => _isCompliant;
            set => _isCompliant = value;
        }

        /// <summary>
        /// Marked not visible, so it is not offered as a value of its own; it turns IsCompliant
        /// into the localized complies or does-not-comply text.
        /// </summary>
        [Visible(false)]
        public string ConvertIsCompliantToText()
        {
            return IsCompliant ? Resources.Complies : Resources.DoesNotComply;        
        }
        #endregion

    }
}
