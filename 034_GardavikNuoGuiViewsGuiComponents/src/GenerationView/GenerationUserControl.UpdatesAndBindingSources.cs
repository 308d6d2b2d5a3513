/*
 * Builds the generation view's binding-source tree, maps each binding source to the labels and
 * check boxes tied to its properties, fills the combo boxes with localized enum values, and
 * refreshes the view for the generator selected in the grid. CreateBindingSources hangs a chain of
 * ChildBindingSource objects off _bsGeneration and registers each one in _disposableControls.
 * ComposeHighlightComponentControlContainer uses several of those fields as dictionary keys, so it
 * has to run after they exist. UpdateAll reads _bsGenerators.Current to pick which generator table
 * is shown and which sub-controls are refreshed. Row activation in the generators grid moves
 * _bsGenerators to the activated item and then calls UpdateAll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Gardavik.Elements.Views;
using Infragistics.Win;
using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
using Gardavik.NuoGui.Presenters.GuiComponents.GenerationView;
using Gardavik.NuoGui.Views.GuiComponents.Forms;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.List;

namespace Gardavik.NuoGui.Views.GuiComponents.GenerationView
{
    public partial class GenerationUserControl : BindingUserControl, IGenerationView
    {
        #region ComputeHighlightComponentControlContainer & UpdateAll

        /// <summary>
        /// Each ComponentControlSet pairs a property name with the controls tied to it, usually a
        /// label and sometimes a unit label or a check box. Names written with nameof are checked
        /// by the compiler. Plain strings such as "Colour", "Subtype", "SubtypeIndividual",
        /// "EnergyCarrierBoiler" and "AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate" are not
        /// checked, so renaming the model property does not update them. The same property, for
        /// example BoilerData.HasPilotFlame, appears under _bsBoilerHeat, _bsBoilerDhw and
        /// _bsBoilerCombi with a different check box each time. Keying by binding source is what
        /// keeps these three apart.
        /// </summary>
        protected override void ComposeHighlightComponentControlContainer()
        {
            // The collection initializer calls Dictionary.Add for each entry, so a null key or a
            // key that appears twice throws here. Every binding source field listed must already
            // be created and must appear only once.
            HighlightComponentControlContainer = new Dictionary<BindingSource, IList<ComponentControlSet>>
            {
                // Generation
                {
                    _bsGeneration, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(Generation.Name), new List<Control>{lblName}),
                        new ComponentControlSet(nameof(Generation.Description), new List<Control>{lblDescription}),
                        new ComponentControlSet("Colour", new List<Control>{lblVisualisation})
                    }
                },
                {
                    _bsGenerationData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(GenerationData.SystemUse), new List<Control>{lblIndividualCollective}),
                        new ComponentControlSet("AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate", new List<Control>{lblAuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate})
                    }
                },
                {
                    _bsGenerators, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(Generator.Type), new List<Control>{lblSystemGenerator}),
                        new ComponentControlSet(nameof(Generator.Name), new List<Control>{lblGeneratorName}),
                        new ComponentControlSet(nameof(Generator.Location), new List<Control>{lblLocation})
                    }
                },
                
                
                // Generator data heat generation
                {
                    _bsHeatGeneratorData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Subtype", new List<Control>{lblTypeHeatGenerator}),
                        new ComponentControlSet(nameof(HeatGeneratorData.HasModulatingPowerControl), new List<Control>{chkHasModulatingPowerControlHeat}),
                        new ComponentControlSet(nameof(HeatGeneratorData.LowerLimitPowerModulationFraction), new List<Control>{lblLowerLimitPowerModulationFractionHeat, lblLowerLimitPowerModulationFractionHeatUnit})
                    }
                },
                {
                    _bsBoilerHeat, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(BoilerData.HasPilotFlame), new List<Control>{chkHasPilotFlameHeat}),
                        new ComponentControlSet(nameof(BoilerData.BoilerType), new List<Control>{lblBoilerTypeHeat}),
                        new ComponentControlSet(nameof(BoilerData.BiomassRating), new List<Control>{lblBiomassRatingHeat}),
                        new ComponentControlSet("EnergyCarrierBoiler", new List<Control>{lblEnergyCarrierBoilerHeat})
                    }
                },
                
                // Generator data cold generation
                {
                    _bsColdGeneratorData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("Subtype", new List<Control>{lblTypeColdGenerator}),
                        new ComponentControlSet(nameof(ColdGeneratorData.DistributionHasFrequencyControl), new List<Control>{chkDistributionHasFrequencyControl})
                    }
                },
                {
                    _bsCompressionChiller, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(CompressionChillerData.DrivingSource), new List<Control>{lblCompressionChillerDrivingSource}),
                        new ComponentControlSet(nameof(CompressionChillerData.Source), new List<Control>{lblCompressionChillerSource}),
                        new ComponentControlSet(nameof(CompressionChillerData.ColdSource), new List<Control>{lblCompressionChillerColdSource}),
                        new ComponentControlSet(nameof(CompressionChillerData.CompressorType), new List<Control>{lblCompressionChillerCompressorType}),
                        new ComponentControlSet(nameof(CompressionChillerData.HasClosedCoolingWaterCircuit), new List<Control>{chkCompressionChillerHasClosedCircuit}),
                        new ComponentControlSet(nameof(CompressionChillerData.HasUserDefinedThermalConversionNumber), new List<Control>{chkHasUserDefinedThermalConversionNumber}),
                        new ComponentControlSet(nameof(CompressionChillerData.ThermalConversionNumber), new List<Control>{lblThermalConversionNumberUnit}),
                        new ComponentControlSet(nameof(CompressionChillerData.YearOfBuild), new List<Control>{lblYearOfBuild}),
                        new ComponentControlSet(nameof(CompressionChillerData.ShaftPower), new List<Control>{lblShaftPower, lblShaftPowerUnit})
                    }
                },
                {
                    _bsAbsorptionChiller, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(AbsorptionChillerData.DrivingSource), new List<Control>{lblAbsorptionChillerDrivingSource}),
                        new ComponentControlSet(nameof(AbsorptionChillerData.Source), new List<Control>{lblAbsorptionChillerSource}),
                        new ComponentControlSet(nameof(AbsorptionChillerData.ColdSource), new List<Control>{lblAbsorptionChillerColdSource}),
                        new ComponentControlSet(nameof(AbsorptionChillerData.HasClosedCoolingWaterCircuit), new List<Control>{chkAbsorptionChillerHasClosedCircuit})
                    }
                },
                {
                    _bsColdStorage, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(ColdStorageData.GroundWaterFlowRate), new List<Control>{lblGroundWaterFlowRate, lblGroundWaterFlowRateUnit})
                    }
                },
                
                // DHW generation
                {
                    _bsDhwGeneratorData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("SubtypeIndividual", new List<Control>{lblTypeDhwGeneratorIndividual}),
                        new ComponentControlSet("SubtypeCollective", new List<Control>{lblTypeDhwGeneratorCollective}),
                        new ComponentControlSet(nameof(DomesticHotWaterGeneratorData.BiomassRating), new List<Control>{lblBiomassRatingDhwIndividual}),
                        new ComponentControlSet(nameof(DomesticHotWaterGeneratorData.ComfortClass), new List<Control>{lblComfortClassDhw})
                    }
                },
                {
                    _bsBoilerDhw, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(BoilerData.HasPilotFlame), new List<Control>{chkHasPilotFlameDhw}),
                        new ComponentControlSet(nameof(BoilerData.BoilerType), new List<Control>{lblBoilerTypeDhw}),
                        new ComponentControlSet(nameof(BoilerData.BiomassRating), new List<Control>{lblBiomassRatingDhwCollective})
                    }
                },
                {
                    _bsDhwGasBoilerDhw, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(DhwGasBoilerData.DhwBoilerType), new List<Control>{lblDhwBoilerTypeDhw})
                    }
                },
                
                // Combi generation
                {
                    _bsCombiGeneratorData, new List<ComponentControlSet>
                    {
                        new ComponentControlSet("SubtypeIndividual", new List<Control>{lblTypeCombiGeneratorIndividual}),
                        new ComponentControlSet("SubtypeCollective", new List<Control>{lblTypeCombiGeneratorCollective}),
                        new ComponentControlSet(nameof(CombiHeatGeneratorData.HasModulatingPowerControl), new List<Control>{chkHasModulatingPowerControlCombi}),
                        new ComponentControlSet(nameof(CombiHeatGeneratorData.LowerLimitPowerModulationFraction), new List<Control>{lblLowerLimitPowerModulationFractionCombi, lblLowerLimitPowerModulationFractionCombiUnit}),
                        new ComponentControlSet(nameof(CombiHeatGeneratorData.ComfortClass), new List<Control>{lblComfortClassCombi})
                    }
                },
                {
                    _bsBoilerCombi, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(BoilerData.HasPilotFlame), new List<Control>{chkHasPilotFlameCombi}),
                        new ComponentControlSet(nameof(BoilerData.BoilerType), new List<Control>{lblBoilerTypeCombi}),
                        new ComponentControlSet(nameof(BoilerData.BiomassRating), new List<Control>{lblBiomassRatingCombi})
                    }
                },
                {
                    _bsDhwGasBoilerCombi, new List<ComponentControlSet>
                    {
                        new ComponentControlSet(nameof(DhwGasBoilerData.DhwBoilerType), new List<Control>{lblDhwBoilerTypeCombi})
                    }
                }
            };
        }

        /// <summary>
        /// Refreshes the view for the generator currently selected in _bsGenerators. For example,
        /// with a ColdGenerator selected, only tblGeneratorCold is made visible,
        /// UpdateColdGenerator does nothing, and then the power control and the container rules
        /// run. With no current generator, the type-specific part is skipped and the remaining
        /// steps still run.
        /// </summary>
        public override void UpdateAll()
        {
            // Layout stays suspended while many controls change visibility, and it is resumed once
            // at the end of the method.
            OverallSuspendLayout();

            // Current is null when the generator list is empty or has no position, and a null
            // passes through the cast. An object that is not a Generator makes the cast throw
            // InvalidCastException.
            var generator = (Generator)_bsGenerators.Current;

            if (generator != null)
            {
                // Only reached with a generator present, so with none the four tables keep
                // whatever visibility they had before.
                GeneratorTableVisible(generator.Type);

                switch (generator.Type)
                {
                    case GeneratorType.HeatGenerator:
                        UpdateHeatGenerator();
                        break;
                    case GeneratorType.ColdGenerator:
                        UpdateColdGenerator();
                        break;
                    case GeneratorType.DomesticHotWaterGenerator:
                        UpdateDhwGenerator();
                        break;
                    case GeneratorType.CombiHeatGenerator:
                        UpdateCombiGenerator();
                        break;
                    default:
                        // A GeneratorType value not handled above throws here, with "Type" given
                        // as the parameter name, and the exception propagates to the caller.
                        throw new ArgumentOutOfRangeException("Type");
                }
            }

            // Runs whether or not a generator is selected, because it sits outside the null check.
            _generatorPower.UpdateAll();

            // These three calls come after the type-specific updates, so they work on the state
            // those updates left.
            PerformVisibilityComponentControlContainer();
            PerformEnabledComponentControlContainer();
            PerformVisibilityGroupBoxControlContainer();

            OverallResumeLayout();
        }

        /// <summary>
        /// Refreshes every heat-specific sub-control: CHP, heat pump, auxiliary energy, solar
        /// boiler with its auxiliary energy, and storage tank.
        /// </summary>
        private void UpdateHeatGenerator()
        {
            _combinedHeatPowerHeat.UpdateAll();
            _heatPumpHeat.UpdateAll();
            _auxiliaryEnergyHeat.UpdateAll();
            _solarBoilerHeat.UpdateAll();
            _auxiliaryEnergySolarBoilerHeat.UpdateAll();
            _storageTankHeat.UpdateAll();
        }

        /// <summary>
        /// Cold generators have no sub-controls to refresh here. For them UpdateAll only switches
        /// the table, updates the power control and runs the container rules.
        /// </summary>
        private void UpdateColdGenerator()
        {
        }

        /// <summary>
        /// The DHW set has no auxiliary-energy control, unlike the heat and combi sets. It adds
        /// direct and indirect collective controls and a biomass storage tank.
        /// </summary>
        private void UpdateDhwGenerator()
        {
            _combinedHeatPowerDhw.UpdateAll();
            _heatPumpDhw.UpdateAll();
            _solarBoilerDhw.UpdateAll();
            _auxiliaryEnergySolarBoilerDhw.UpdateAll();
            _storageTankDhw.UpdateAll();
            _directCollectiveDhw.UpdateAll();
            _indirectCollectiveDhw.UpdateAll();
            _storageTankBiomassDhw.UpdateAll();
        }

        /// <summary>
        /// Same as the heat set, plus a biomass storage tank.
        /// </summary>
        private void UpdateCombiGenerator()
        {
            _combinedHeatPowerCombi.UpdateAll();
            _heatPumpCombi.UpdateAll();
            _auxiliaryEnergyCombi.UpdateAll();
            _solarBoilerCombi.UpdateAll();
            _auxiliaryEnergySolarBoilerCombi.UpdateAll();
            _storageTankCombi.UpdateAll();
            _storageTankBiomassCombi.UpdateAll();
        }

        /// <summary>
        /// Each of the four comparisons matches a different enum value, so exactly one table is
        /// shown for a known type. For any other value all four are hidden, and UpdateAll then
        /// throws.
        /// </summary>
        private void GeneratorTableVisible(GeneratorType generatorType)
        {
            tblGeneratorHeat.Visible = generatorType == GeneratorType.HeatGenerator;
            tblGeneratorCold.Visible = generatorType == GeneratorType.ColdGenerator;
            tblGeneratorDhw.Visible = generatorType == GeneratorType.DomesticHotWaterGenerator;
            tblGeneratorCombi.Visible = generatorType == GeneratorType.CombiHeatGenerator;
        }

        /// <summary>
        /// Binds each combo box to the localized values of one enum type. Several enum types are
        /// reused across combos, and each combo is bound by its own call.
        /// </summary>
        private void FillComboBoxes()
        {
            // Shared
            cmbIndividualCollective.BindLocalizedEnum(typeof (SystemIntegrationType));
            // Shared by all generator types because it sits on the generator itself, which matches
            // the Location entry under _bsGenerators.
            cmbLocation.BindLocalizedEnum(typeof (GeneratorLocation));

            // Heat
            cmbTypeHeatGenerator.BindLocalizedEnum(typeof (HeatGeneratorType));

            // Cold
            cmbTypeColdGenerator.BindLocalizedEnum(typeof (ColdGeneratorType));
            
            // DHW
            cmbTypeDhwGeneratorIndividual.BindLocalizedEnum(typeof (DomesticHotWaterGeneratorTypeIndividual));
            // Individual and collective DHW types use separate enums and separate combos, matching
            // the "SubtypeIndividual" and "SubtypeCollective" entries under _bsDhwGeneratorData.
            cmbTypeDhwGeneratorCollective.BindLocalizedEnum(typeof (DomesticHotWaterGeneratorTypeCollective));

            // Combi Generator
            cmbTypeCombiGeneratorIndividual.BindLocalizedEnum(typeof (CombiHeatGeneratorTypeIndividual));
            // Combi generators follow the same individual/collective split as DHW.
            cmbTypeCombiGeneratorCollective.BindLocalizedEnum(typeof (CombiHeatGeneratorTypeCollective));

            // Listed under combi, but it belongs to the individual DHW generator. The highlight
            // map ties lblBiomassRatingDhwIndividual to
            // DomesticHotWaterGeneratorData.BiomassRating.
            cmbBiomassRatingDhwIndividual.BindLocalizedEnum(typeof (BiomassRating));
            // Only the heat boiler has an energy-carrier combo, which matches
            // "EnergyCarrierBoiler" appearing only under _bsBoilerHeat.
            cmbEnergyCarrierBoilerHeat.BindLocalizedEnum(typeof (EnergyCarrierBoiler));

            // ColdGenerator
            cmbCompressionChillerSource.BindLocalizedEnum(typeof (HeatPumpSource));
            // Both chiller kinds share ChillerColdSource for the cold source and HeatPumpSource
            // for the source.
            cmbCompressionChillerColdSource.BindLocalizedEnum(typeof (ChillerColdSource));
            // Compressor type exists only for the compression chiller. The absorption group below
            // has no matching combo.
            cmbCompressionChillerCompressorType.BindLocalizedEnum(typeof(CompressorType));
            // The driving source uses a separate enum per chiller kind:
            // DrivingSourceCompressionChiller here and DrivingSourceAbsorptionChiller below.
            cmbCompressionChillerDrivingSource.BindLocalizedEnum(typeof (DrivingSourceCompressionChiller));

            // Repeats the compression chiller's source and cold-source bindings for the absorption
            // chiller's own combos.
            cmbAbsorptionChillerSource.BindLocalizedEnum(typeof (HeatPumpSource));
            cmbAbsorptionChillerColdSource.BindLocalizedEnum(typeof (ChillerColdSource));
            cmbAbsorptionChillerDrivingSource.BindLocalizedEnum(typeof (DrivingSourceAbsorptionChiller));
            
            // Boilers
            cmbBoilerTypeHeat.BindLocalizedEnum(typeof (BoilerType));
            // Heat, combi and DHW boilers all offer the same BoilerType list, each in its own
            // combo.
            cmbBoilerTypeCombi.BindLocalizedEnum(typeof(BoilerType));
            cmbBoilerTypeDhw.BindLocalizedEnum(typeof(BoilerType));
            // BiomassRating also feeds the heat and combi boilers and the collective DHW boiler,
            // four combos in total with the individual DHW one.
            cmbBiomassRatingHeat.BindLocalizedEnum(typeof(BiomassRating));
            cmbBiomassRatingCombi.BindLocalizedEnum(typeof(BiomassRating));
            cmbBiomassRatingDhwCollective.BindLocalizedEnum(typeof(BiomassRating));

            // Dhw
            cmbDhwBoilerTypeDhw.BindLocalizedEnum(typeof(DhwBoilerType));
            // DhwBoilerType is offered for both the DHW and the combi gas-boiler groups, matching
            // _bsDhwGasBoilerDhw and _bsDhwGasBoilerCombi.
            cmbDhwBoilerTypeCombi.BindLocalizedEnum(typeof(DhwBoilerType));

            // Comfort class
            cmbComfortClassDhw.BindLocalizedEnum(typeof (DhwComfortClass));
            // DHW and combi generators share the DhwComfortClass list.
            cmbComfortClassCombi.BindLocalizedEnum(typeof (DhwComfortClass));
        }

        #endregion

        #region Events

        /// <summary>
        /// The grid has its own binding source, so its current item is looked up in _bsGenerators.
        /// The position moves only when the item is found there. UpdateAll runs either way, so the
        /// view is refreshed even when the position is unchanged.
        /// </summary>
        private void GrdGeneratorsAfterRowActivateRequested(object sender, EventArgs e)
        {
            if (_bsGenerators.Contains(_grdGenerators.BindingSource.Current))
            {
                // IndexOf returns the item's index in the list, which becomes the new position.
                // Contains has just confirmed the item is present, so this is never −1.
                _bsGenerators.Position = _bsGenerators.IndexOf(_grdGenerators.BindingSource.Current);
            }

            UpdateAll();
        }

        /// <summary>
        /// Clamps the group box to MinimumGeneratorGridListHeight. Setting Height raises Resize
        /// again, but the new height equals the minimum and is no longer below it, so the second
        /// call changes nothing and the recursion stops.
        /// </summary>
        private void EgbGeneratorsResize(object sender, EventArgs e)
        {
            if (egbGenerators.Height < MinimumGeneratorGridListHeight)
            {
                egbGenerators.Height = MinimumGeneratorGridListHeight;
            }
        }

        #endregion

		#region External Event Subscription

        /// <summary>
        /// Pairs with UnsubscribeFromExternalEvents. A second subscribe without an unsubscribe in
        /// between would attach each handler twice, so UpdateAll would run twice per row
        /// activation.
        /// </summary>
        private void SubscribeToExternalEvents()
        {
            _grdGenerators.AfterRowActivateRequested += GrdGeneratorsAfterRowActivateRequested;
            egbGenerators.Resize += EgbGeneratorsResize;
        }

        /// <summary>
        /// Removes exactly the handlers added in SubscribeToExternalEvents.
        /// </summary>
        private void UnsubscribeFromExternalEvents()
        {
            _grdGenerators.AfterRowActivateRequested -= GrdGeneratorsAfterRowActivateRequested;
            egbGenerators.Resize -= EgbGeneratorsResize;
        }

        #endregion

        #region BindingSources

        /// <summary>
        /// Each ChildBindingSource is built from a parent source and a member name, so a parent
        /// must exist before its children: generation, then data, then generators. Every source is
        /// added to _disposableControls.
        /// </summary>
        private void CreateBindingSources()
        {
            // _bsGeneration is not created here and must already exist when this method runs.
            _bsGenerationData = new ChildBindingSource(_bsGeneration, nameof(Generation.Data));
            _disposableControls.Add(_bsGenerationData);

            _bsGenerators = new ChildBindingSource(_bsGenerationData, nameof(GenerationData.Generators));
            _disposableControls.Add(_bsGenerators);

            // Power hangs directly off the generator, alongside the type-specific data sources, so
            // it is available for every generator type.
            _bsGeneratorPower = new ChildBindingSource(_bsGenerators, nameof(Generator.Power));
            _disposableControls.Add(_bsGeneratorPower);

            // Each type-specific tree starts from _bsGenerators, so these calls must come after it
            // is created.
            CreateBindingSourcesHeat();
            CreateBindingSourcesCold();
            CreateBindingSourcesDhw();
            CreateBindingSourcesCombi();
        }

        /// <summary>
        /// Heat tree: HeatGeneratorData under the generator, then boiler, auxiliary energy, solar
        /// boiler, CHP and heat pump under it. The solar boiler carries its own auxiliary energy
        /// and storage tank.
        /// </summary>
        private void CreateBindingSourcesHeat()
        {
            // Heat generation
            _bsHeatGeneratorData = new ChildBindingSource(_bsGenerators, nameof(Generator.HeatGeneratorData));
            _disposableControls.Add(_bsHeatGeneratorData);

            _bsBoilerHeat = new ChildBindingSource(_bsHeatGeneratorData, nameof(HeatGeneratorData.BoilerData));
            _disposableControls.Add(_bsBoilerHeat);

            _bsAuxiliaryEnergyHeat = new ChildBindingSource(_bsHeatGeneratorData, nameof(HeatGeneratorData.AuxiliaryEnergyForHeating));
            _disposableControls.Add(_bsAuxiliaryEnergyHeat);

            _bsSolarBoilerHeat = new ChildBindingSource(_bsHeatGeneratorData, nameof(HeatGeneratorData.SolarEnergySystemData));
            _disposableControls.Add(_bsSolarBoilerHeat);

            // Built on _bsSolarBoilerHeat rather than on the heat data, so it must come after that
            // source is created.
            _bsAuxiliaryEnergySolarBoilerHeat = new ChildBindingSource(_bsSolarBoilerHeat, nameof(SolarBoilerData.AuxiliaryEnergySolarBoiler));
            _disposableControls.Add(_bsAuxiliaryEnergySolarBoilerHeat);

            _bsStorageTankHeat = new ChildBindingSource(_bsSolarBoilerHeat, nameof(SolarBoilerData.StorageTank));
            _disposableControls.Add(_bsStorageTankHeat);

            // "ChpData" and "HeatPumpData" are plain strings, not nameof, so the compiler does not
            // check them against HeatGeneratorData.
            _bsCombinedHeatPowerHeat = new ChildBindingSource(_bsHeatGeneratorData, "ChpData");
            _disposableControls.Add(_bsCombinedHeatPowerHeat);

            _bsHeatPumpHeat = new ChildBindingSource(_bsHeatGeneratorData, "HeatPumpData");
            _disposableControls.Add(_bsHeatPumpHeat);
        }

        /// <summary>
        /// Cold tree: ColdGeneratorData under the generator, with compression chiller, absorption
        /// chiller and cold storage under it. All three are keys in the highlight map and must
        /// exist before it is composed.
        /// </summary>
        private void CreateBindingSourcesCold()
        {
            // Cold generation
            _bsColdGeneratorData = new ChildBindingSource(_bsGenerators, nameof(Generator.ColdGeneratorData));
            _disposableControls.Add(_bsColdGeneratorData);

            // The three chiller and storage member names are plain strings and are not checked
            // against ColdGeneratorData by the compiler.
            _bsCompressionChiller = new ChildBindingSource(_bsColdGeneratorData, "CompressionChillerData");
            _disposableControls.Add(_bsCompressionChiller);

            _bsAbsorptionChiller = new ChildBindingSource(_bsColdGeneratorData, "AbsorptionChillerData");
            _disposableControls.Add(_bsAbsorptionChiller);

            _bsColdStorage = new ChildBindingSource(_bsColdGeneratorData, "ColdStorageData");
            _disposableControls.Add(_bsColdStorage);
        }

        #endregion
    }

}
