/*
 * Holds one result of a ventilation check: a required supply flow rate, the actual supply flow
 * rate and whether the room complies, each with a resource caption and display formatting. Nothing
 * here compares the two rates, so IsCompliant reflects only what a caller assigned.
 * ConvertIsCompliantToText turns that flag into localized text and is linked to IsCompliant by
 * name through its DisplayValue attribute.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Plugin.Ventilation.VentilationCheck.Properties;

namespace Gardavik.Plugin.Ventilation.VentilationCheck
{
    [Serializable]
    public class HabitableSpaceVentilationCheck
    {
        private double _supplyFlowRateRequirement;
        [Display(Name = "SupplyFlowRateRequirementCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        public double SupplyFlowRateRequirement
        {
            get => _supplyFlowRateRequirement;
            set => _supplyFlowRateRequirement = value;
        }

        private double _supplyFlowRate;
        [Display(Name = "SupplyFlowRateCaption", ResourceType = typeof(PublicResources))]
        [UnitOfMeasurement(UnitOfMeasurement = "m³/h")]
        [DisplayFormat(DataFormatString = "0.00", NullDisplayText = "---")]
        public double SupplyFlowRate
        {
            get => _supplyFlowRate;
            set => _supplyFlowRate = value;
        }

        private bool _isCompliant;
        [Display(Name = "IsCompliantCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = "---")]
        [DisplayValue(ConversionMethodName = nameof(ConvertIsCompliantToText))]
        [ColorScheme(0, 1)]
        public bool IsCompliant
        {
            get => _isCompliant;
            set => _isCompliant = value;
        }

        [Visible(false)]
        public string ConvertIsCompliantToText()
        {
            // False yields Resources.DoesNotComply and true yields Resources.Complies; a bool has
            // no third state to handle.
            if (!IsCompliant)
                return Resources.DoesNotComply;
            return Resources.Complies;
        }
    }
}
