/*
 * Part of the generation view control: it groups the form's controls by the binding source and
 * property key each belongs to, and separately lists the group boxes of the view. Both overrides
 * only build lookup structures and assign them to properties. One dictionary holds 15 binding
 * sources and 49 key-to-controls sets in total, and a flat list holds five group boxes. The
 * binding source fields and the designer controls must already exist when these methods run,
 * because every entry stores references to those objects.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.GuiComponents.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public partial class GenerationUserControl : BindingUserControl, Presenters.GuiComponents.GenerationView.IGenerationView
    {
        /// <summary>
        /// Each call builds a new dictionary and assigns it, replacing any earlier container rather
        /// than merging into it. The dictionary is keyed by BindingSource instance, so a property
        /// key only has meaning together with its source. For example, "BiomassRating" appears
        /// under four sources: _bsBoilerHeat gives lblBiomassRatingHeat and cmbBiomassRatingHeat,
        /// while _bsDhwGeneratorData, _bsBoilerDhw and _bsBoilerCombi each give their own label and
        /// combo box. "Name", "Subtype", "HasPilotFlame" and others repeat across sources in the
        /// same way. Within any one source's list, no key appears twice.
        /// </summary>
        protected override void ComposeVisibilityComponentControlContainer()
        {
            // The collection initializer calls Dictionary.Add for each source, so the 15 source
            // fields must be non-null and refer to distinct BindingSource objects. A null field
            // throws ArgumentNullException, and two fields sharing one instance throw
            // ArgumentException. A set can hold a label, its input and a unit label, as with
            // "ShaftPower". It can also hold a single check box, or, for "Type", two labels with
            // no input. "ThermalConversionNumber" lists its input and unit label without a caption
            // label. _bsCompressionChiller carries the largest list, with nine sets.
            VisibilityComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                {
                    _bsGeneration,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Name", new List<Control> {lblName, txtName}),
                        new ComponentControlSet("Description", new List<Control> {lblDescription, txtDescription}),
                        new ComponentControlSet("Colour", new List<Control> {lblVisualisation, colVisualisation}),
                    }
                },
                {
                    _bsGenerationData,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Generators", new List<Control> {pnlGenerators}),
                        new ComponentControlSet("SystemUse", new List<Control> {lblIndividualCollective, cmbIndividualCollective}),
                        new ComponentControlSet("AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate", new List<Control> {lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate, cmbAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate}),
                    }
                },
                {
                    _bsGenerators,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Type", new List<Control> {lblSystemGenerator, lblType}),
                        new ComponentControlSet("Name", new List<Control> {lblGeneratorName, uneGeneratorName}),
                        new ComponentControlSet("Location", new List<Control> {lblLocation, cmbLocation}),
                    }
                },
                {
                    _bsHeatGeneratorData,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Subtype", new List<Control> {lblTypeHeatGenerator, cmbTypeHeatGenerator}),
                        new ComponentControlSet("HasModulatingPowerControl", new List<Control> {chkHasModulatingPowerControlHeat}),
                        new ComponentControlSet("LowerLimitPowerModulationFraction", new List<Control> {lblLowerLimitPowerModulationFractionHeat, uneLowerLimitPowerModulationFractionHeat, lblLowerLimitPowerModulationFractionHeatUnit}),
                    }
                },
                {
                    _bsBoilerHeat,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("HasPilotFlame", new List<Control> {chkHasPilotFlameHeat}),
                        new ComponentControlSet("BoilerType", new List<Control> {lblBoilerTypeHeat, cmbBoilerTypeHeat}),
                        new ComponentControlSet("BiomassRating", new List<Control> {lblBiomassRatingHeat, cmbBiomassRatingHeat}),
                        new ComponentControlSet("EnergyCarrierBoiler", new List<Control> {lblEnergyCarrierBoilerHeat, cmbEnergyCarrierBoilerHeat}),
                    }
                },
                {
                    _bsColdGeneratorData,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Subtype", new List<Control> {lblTypeColdGenerator, cmbTypeColdGenerator}),
                        new ComponentControlSet("DistributionHasFrequencyControl", new List<Control> {chkDistributionHasFrequencyControl}),
                    }
                },
                {
                    _bsCompressionChiller,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("DrivingSource", new List<Control> {lblCompressionChillerDrivingSource, cmbCompressionChillerDrivingSource}),
                        new ComponentControlSet("Source", new List<Control> {lblCompressionChillerSource, cmbCompressionChillerSource}),
                        new ComponentControlSet("ColdSource", new List<Control> {lblCompressionChillerColdSource, cmbCompressionChillerColdSource}),
                        new ComponentControlSet("CompressorType", new List<Control> {lblCompressionChillerCompressorType, cmbCompressionChillerCompressorType}),
                        new ComponentControlSet("HasClosedCoolingWaterCircuit", new List<Control> {chkCompressionChillerHasClosedCircuit}),
                        new ComponentControlSet("HasUserDefinedThermalConversionNumber", new List<Control> {chkHasUserDefinedThermalConversionNumber}),
                        new ComponentControlSet("ThermalConversionNumber", new List<Control> {uneThermalConversionNumber, lblThermalConversionNumberUnit}),
                        new ComponentControlSet("YearOfBuild", new List<Control> {lblYearOfBuild, cmbYearOfBuild}),
                        new ComponentControlSet("ShaftPower", new List<Control> {lblShaftPower, uneShaftPower, lblShaftPowerUnit}),
                    }
                },
                {
                    _bsAbsorptionChiller,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("DrivingSource", new List<Control> {lblAbsorptionChillerDrivingSource, cmbAbsorptionChillerDrivingSource}),
                        new ComponentControlSet("Source", new List<Control> {lblAbsorptionChillerSource, cmbAbsorptionChillerSource}),
                        new ComponentControlSet("ColdSource", new List<Control> {lblAbsorptionChillerColdSource, cmbAbsorptionChillerColdSource}),
                        new ComponentControlSet("HasClosedCoolingWaterCircuit", new List<Control> {chkAbsorptionChillerHasClosedCircuit}),
                    }
                },
                {
                    _bsColdStorage,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("GroundWaterFlowRate", new List<Control> {lblGroundWaterFlowRate, uneGroundWaterFlowRate, lblGroundWaterFlowRateUnit}),
                    }
                },
                {
                    _bsDhwGeneratorData,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("SubtypeIndividual", new List<Control> {lblTypeDhwGeneratorIndividual, cmbTypeDhwGeneratorIndividual}),
                        new ComponentControlSet("SubtypeCollective", new List<Control> {lblTypeDhwGeneratorCollective, cmbTypeDhwGeneratorCollective}),
                        new ComponentControlSet("BiomassRating", new List<Control> {lblBiomassRatingDhwIndividual, cmbBiomassRatingDhwIndividual}),
                        new ComponentControlSet("ComfortClass", new List<Control> {lblComfortClassDhw, cmbComfortClassDhw}),
                    }
                },
                {
                    _bsBoilerDhw,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("HasPilotFlame", new List<Control> {chkHasPilotFlameDhw}),
                        new ComponentControlSet("BoilerType", new List<Control> {lblBoilerTypeDhw, cmbBoilerTypeDhw}),
                        new ComponentControlSet("BiomassRating", new List<Control> {lblBiomassRatingDhwCollective, cmbBiomassRatingDhwCollective}),
                    }
                },
                {
                    _bsDhwGasBoilerDhw,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("DhwBoilerType", new List<Control> {lblDhwBoilerTypeDhw, cmbDhwBoilerTypeDhw}),
                    }
                },
                {
                    _bsCombiGeneratorData,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("SubtypeIndividual", new List<Control> {lblTypeCombiGeneratorIndividual, cmbTypeCombiGeneratorIndividual}),
                        new ComponentControlSet("SubtypeCollective", new List<Control> {lblTypeCombiGeneratorCollective, cmbTypeCombiGeneratorCollective}),
                        new ComponentControlSet("HasModulatingPowerControl", new List<Control> {chkHasModulatingPowerControlCombi}),
                        new ComponentControlSet("LowerLimitPowerModulationFraction", new List<Control> {lblLowerLimitPowerModulationFractionCombi, uneLowerLimitPowerModulationFractionCombi, lblLowerLimitPowerModulationFractionCombiUnit}),
                        new ComponentControlSet("ComfortClass", new List<Control> {lblComfortClassCombi, cmbComfortClassCombi}),
                    }
                },
                {
                    _bsBoilerCombi,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("HasPilotFlame", new List<Control> {chkHasPilotFlameCombi}),
                        new ComponentControlSet("BoilerType", new List<Control> {lblBoilerTypeCombi, cmbBoilerTypeCombi}),
                        new ComponentControlSet("BiomassRating", new List<Control> {lblBiomassRatingCombi, cmbBiomassRatingCombi}),
                    }
                },
                {
                    _bsDhwGasBoilerCombi,
                    new List<ComponentControlSet>
                    {
                        new ComponentControlSet("DhwBoilerType", new List<Control> {lblDhwBoilerTypeCombi, cmbDhwBoilerTypeCombi}),
                    }
                }
            };
        }

        /// <summary>
        /// Fills a second, separate container with whole group boxes rather than key-to-controls
        /// sets. Like the dictionary above, it is rebuilt and reassigned on every call.
        /// </summary>
        protected override void ComposeVisibilityGroupBoxControlContainer()
        {
            // The list is flat and holds no binding source, so these five group boxes are not
            // linked to any key or property name. The list keeps them in the order written, from
            // egbGeneratorPower through to egbDescription.
            VisibilityGroupBoxControlContainer = new List<Control> {egbGeneratorPower, egbGeneratorType, egbGenerators, egbConfiguration, egbDescription};
        }
    }
}
