using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.GuiComponents.AirHandlingUnitView
{
    partial class AirHandlingUnitUserControl
    {
        /// <summary>
        /// Binds the controls to the various model fields.
        /// </summary>
        protected override void SetBindings()
        {
            base.SetBindings();
            this.ViewControlContainer.Set = new Library.ControlBinding.ControlSet(
                 new Library.ControlBinding.ControlSet(
                     this.egbDescription,
                     new Library.ControlBinding.ControlSet(
                         new Library.ControlBinding.ControlInfo(lblName),
                         new Library.ControlBinding.ControlInfo(
                             this.txtName,
                             "Name")),
                     new Library.ControlBinding.ControlSet(
                         new Library.ControlBinding.ControlInfo(lblDescription),
                         new Library.ControlBinding.ControlInfo(
                             this.txtDescription,
                             "Description")),
                      new Library.ControlBinding.ControlSet(
                         new Library.ControlBinding.ControlInfo(lblVisualisation),
                         new Library.ControlBinding.ControlInfo(
                             this.colVisualisation,
                             "Colour")),
                      new Library.ControlBinding.ControlSet(
                         new Library.ControlBinding.ControlInfo(lblVentilationSystem),
                         new Library.ControlBinding.ControlInfo(
                             lblVentilationSystemType,
                             "Data.VentilationSystemTypeAsString")),
                      new Library.ControlBinding.ControlSet(
                         new Library.ControlBinding.ControlInfo(lblVentilationControl),
                         new Library.ControlBinding.ControlInfo(
                             lblVentilationControlType,
                             "Data.VentilationControlTypeAsString"))),
                      new Library.ControlBinding.ControlSet(
                          this.egbSupplyFans,
                          new Library.ControlBinding.ControlSet(
                              new Library.ControlBinding.ControlSet(
                                  new Library.ControlBinding.ControlInfo(
                                      this.chkSupplyFans,
                                      "Data.HasMechanicalAirSupply")),
                               new Library.ControlBinding.ControlSet(
                                 this.lblNaturalSupply,
                                 new Library.ControlBinding.ControlSet(
                                     new Library.ControlBinding.ControlInfo(
                                         this.lblVentilationControlTypeForNaturalSupplySystemA),
                                     new Library.ControlBinding.ControlInfo(
                                         this.cmbVentilationControlTypeForNaturalSupplySystemA,
                                         "Data.VentilationControlTypeForNaturalSupplySystemA")),
                              new Library.ControlBinding.ControlSet(
                                     new Library.ControlBinding.ControlInfo(
                                         this.lblVentilationControlTypeForNaturalSupplySystemC),
                                     new Library.ControlBinding.ControlInfo(
                                         this.cmbVentilationControlTypeForNaturalSupplySystemC,
                                         "Data.VentilationControlTypeForNaturalSupplySystemC"))),
                               new Library.ControlBinding.ControlSet(
                                 this.lblSupplyFans,
                                 new Library.ControlBinding.ControlSet(
                                     new Library.ControlBinding.ControlInfo(
                                         this.lblSupplyNumberOfFans),
                                     new Library.ControlBinding.ControlInfo(
                                         this.uneSupplyNumberOfFans,
                                         "Data.FansSystem.SupplyFans.NumberOfFans"),
                                     new Library.ControlBinding.ControlInfo(
                                         lblSupplyNumberOfFansUnit)),
                              new Library.ControlBinding.ControlSet(
                                     new Library.ControlBinding.ControlInfo(
                                         this.lblSupplyPower),
                                     new Library.ControlBinding.ControlInfo(
                                         this.uneSupplyPower,
                                         "Data.FansSystem.SupplyFans.Power"),
                                     new Library.ControlBinding.ControlInfo(
                         			lblSupplyPowerUnit)),
                              new Library.ControlBinding.ControlSet(
                                  new Library.ControlBinding.ControlSet(
                                      new Library.ControlBinding.ControlInfo(
                                          this.lblSupplyHasDefaultAirTemperatureRise),
                                      new Library.ControlBinding.ControlInfo(
                                          this.cmbSupplyHasDefaultAirTemperatureRise,
                                          "Data.FansSystem.SupplyFans.HasDefaultAirTemperatureRise")),
                                  new Library.ControlBinding.ControlSet(
                                      Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                      new Library.ControlBinding.ControlInfo(
                                          this.uneSupplyAirTemperatureRise,
                                          "Data.FansSystem.SupplyFans.AirTemperatureRise"),
                                      new Library.ControlBinding.ControlInfo(
                                          lblSupplyAirTemperatureRiseUnit)))))),
                     new Library.ControlBinding.ControlSet(
                         this.egbExhaustFans,
                         new Library.ControlBinding.ControlSet(
                              new Library.ControlBinding.ControlSet(
                                  new Library.ControlBinding.ControlInfo(
                                      this.chkExhaustFans,
                                      "Data.HasMechanicalAirExhaust")),
                              new Library.ControlBinding.ControlSet(
                                  this.lblDescriptionExhaustFans,
                                  new Library.ControlBinding.ControlSet(
                                      new Library.ControlBinding.ControlInfo(
                                         this.chkHasLocalExhaust,
                                         "Data.HasLocalExhaust"))),
                              new Library.ControlBinding.ControlSet(
                                      this.lblExhaustFans,
                                      new Library.ControlBinding.ControlSet(
                                              new Library.ControlBinding.ControlInfo(
                                                        this.lblExhaustNumberOfFans),
                                              new Library.ControlBinding.ControlInfo(
                                                        this.uneExhaustNumberOfFans,
                                                        "Data.FansSystem.ReturnFans.NumberOfFans"),
                                              new Library.ControlBinding.ControlInfo(
                                                        this.lblExhaustNumberOfFansUnit)),
                                       new Library.ControlBinding.ControlSet(
                                              new Library.ControlBinding.ControlInfo(
                                                        this.lblExhaustPower),
                                              new Library.ControlBinding.ControlInfo(
                                                        this.uneExhaustPower,
                                                        "Data.FansSystem.ReturnFans.Power"),
                                              new Library.ControlBinding.ControlInfo(
                                                        this.lblExhaustPowerUnit)),
                                       new Library.ControlBinding.ControlSet(
                                              new Library.ControlBinding.ControlSet(
                                                        new Library.ControlBinding.ControlInfo(
                                                            this.lblExhaustHasDefaultAirTemperatureRise),
                                                         new Library.ControlBinding.ControlInfo(
                                                            this.cmbExhaustHasDefaultAirTemperatureRise,
                                                            "Data.FansSystem.ReturnFans.HasDefaultAirTemperatureRise")),
                                                       new Library.ControlBinding.ControlSet(
                                                                        Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                                                        new Library.ControlBinding.ControlInfo(
                                                                            this.uneExhaustAirTemperatureRise,
                                                                            "Data.FansSystem.ReturnFans.AirTemperatureRise"),
                                                                         new Library.ControlBinding.ControlInfo(
                                                                            this.lblExhaustAirTemperatureRiseUnit)))))),
                         new Library.ControlBinding.ControlSet(
                            this.egbFansData,
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                     this.lblMotorType),
                                    new Library.ControlBinding.ControlInfo(
                                        this.cmbMotorType, 
                                        "Data.FansSystem.MotorType")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                     this.lblSupplyControl),
                                    new Library.ControlBinding.ControlInfo(
                                        this.cmbSupplyControl, 
                                        "Data.FansSystem.ControlType")),
                             // ----Parameters for speed control----
                             new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                     this.chkFlowControl,
                                     "Data.FansSystem.HasFlowReductionControl")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(lblSupplyAirFlowReductionPercentage),
                                new Library.ControlBinding.ControlInfo(uneSupplyAirFlowReductionPercentage, 
                                    "Data.FansSystem.AirFlowReductionPercentage"),
                                new Library.ControlBinding.ControlInfo(lblSupplyAirFlowReductionPercentageUnit)),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(lblSupplyNumSettingModes),
                                new Library.ControlBinding.ControlInfo(uneSupplyNumSettingModes,
                                    "Data.FansSystem.NumSettingModes"),
                                new Library.ControlBinding.ControlInfo(lblSupplyNumSettingModesUnit))),

                     	// --------Heating coil----------------
                        new Library.ControlBinding.ControlSet(
                            egbHeatingCoil,
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                     this.chkHeatingCoil,
                                     "Data.HasHeatingCoil")),
                                new Library.ControlBinding.ControlSet(
                                        new Library.ControlBinding.ControlInfo(
                                        lblHcThermicPower),
                                                new Library.ControlBinding.ControlInfo(
                                                cmbHcThermicPower,
                                                "Data.HeatingCoil.HeatingCoilPower.PowerIsUnlimited")),
                                 new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                        			    uneHcThermicPower,
                        			    "Data.HeatingCoil.HeatingCoilPower.Power"),
                                    new Library.ControlBinding.ControlInfo(
                                        lblHcThermicPowerUnit)),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlSet(
                                            new Library.ControlBinding.ControlInfo(
                                            lblHcSpecifications),
                                                    new Library.ControlBinding.ControlInfo(
                                                    cmbHcSpecifications,
                                                    "Data.HeatingCoil.HeatingCoilPower.HasDefaultSpecification")),
                                                new Library.ControlBinding.ControlSet(
                                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                                new Library.ControlBinding.ControlInfo(
                                                    lblHcWaterSupply),
                                                new Library.ControlBinding.ControlInfo(
                                                    uneHcWaterSupply,
                                                    "Data.HeatingCoil.HeatingCoilPower.WaterSupplyTemperature"),
                                                new Library.ControlBinding.ControlInfo(
                                                    lblHcWaterSupplyUnit)),
                                new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblHcWaterDischarge),
                                new Library.ControlBinding.ControlInfo(
                                    uneHcWaterDischarge,
                                    "Data.HeatingCoil.HeatingCoilPower.WaterReturnTemperature"),
                                new Library.ControlBinding.ControlInfo(
                                    lblHcWaterDischargeUnit)),
                                 new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblHcAirInlet),
                                new Library.ControlBinding.ControlInfo(
                                    uneHcAirInlet,
                                    "Data.HeatingCoil.HeatingCoilPower.AirInletTemperature"),
                                new Library.ControlBinding.ControlInfo(
                                    lblHcAirInletUnit)),
                                new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                new Library.ControlBinding.ControlInfo(
                                    lblHcAirOutlet),
                                new Library.ControlBinding.ControlInfo(
                                    uneHcAirOutlet,
                                    "Data.HeatingCoil.HeatingCoilPower.AirOutletTemperature"),
                                new Library.ControlBinding.ControlInfo(
                                    lblHcAirOutletUnit)))),

                            // -----------Cooling coil --------------------------
                            new Library.ControlBinding.ControlSet(
                            egbCoolingCoil,
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                     this.chkCoolingCoil,
                                     "Data.HasCoolingCoil")),
                                new Library.ControlBinding.ControlSet(
                                        new Library.ControlBinding.ControlInfo(
                                        lblCcThermicPower),
                                                new Library.ControlBinding.ControlInfo(
                                                cmbCcThermicPower,
                                                "Data.CoolingCoil.CoolingCoilPower.PowerIsUnlimited")),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        uneCcThermicPower,
                                        "Data.CoolingCoil.CoolingCoilPower.Power"),
                                    new Library.ControlBinding.ControlInfo(
                                        lblCcThermicPowerUnit)),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlSet(
                                            new Library.ControlBinding.ControlInfo(
                                            lblCcSpecifications),
                                                    new Library.ControlBinding.ControlInfo(
                                                    cmbCcSpecifications,
                                                    "Data.CoolingCoil.CoolingCoilPower.HasDefaultSpecification")),
                                new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblCcWaterSupply),
                                new Library.ControlBinding.ControlInfo(
                                    uneCcWaterSupply,
                                    "Data.CoolingCoil.CoolingCoilPower.WaterSupplyTemperature"),
                                new Library.ControlBinding.ControlInfo(
                                    lblCcWaterSupplyUnit)),
                                new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblCcWaterDischarge),
                                new Library.ControlBinding.ControlInfo(
                                    uneCcWaterDischarge,
                                    "Data.CoolingCoil.CoolingCoilPower.WaterReturnTemperature"),
                                new Library.ControlBinding.ControlInfo(
                                    lblCcWaterDischargeUnit)),
                                 new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblCcAirInlet),
                                new Library.ControlBinding.ControlInfo(
                                    uneCcAirInlet,
                                    "Data.CoolingCoil.CoolingCoilPower.AirInletTemperature")),
                                 new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblCcAirInletUnitAndRH),
                                new Library.ControlBinding.ControlInfo(
                                    uneCcAirInletRH,
                                    "Data.CoolingCoil.CoolingCoilPower.AirInletRelativeHumidity"),
                                new Library.ControlBinding.ControlInfo(
                                    lblCcAirInletRHUnit)),
                                 new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblCcAirOutlet),
                                new Library.ControlBinding.ControlInfo(
                                    uneCcAirOutlet,
                                    "Data.CoolingCoil.CoolingCoilPower.AirOutletTemperature")),
                                 new Library.ControlBinding.ControlSet(
                                Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                 new Library.ControlBinding.ControlInfo(
                                    lblCcAirOutletUnitAndRH),
                                new Library.ControlBinding.ControlInfo(
                                    uneCcAirOutletRH,
                                    "Data.CoolingCoil.CoolingCoilPower.AirOutletRelativeHumidity"),
                                new Library.ControlBinding.ControlInfo(
                                    lblCcAirOutletRHUnit)))),

                        // ----------------Adiabatic cooling -----------------
                        new Library.ControlBinding.ControlSet(
                            egbAdiabaticCooling,
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkAdiabaticCooling,
                                    "Data.HasAdiabaticCooling")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    cmbAdiabaticCooling,
                                    "Data.AdiabaticCooling.Type"))),

                        // ------------------Heat recovery ---------------------
                        new Library.ControlBinding.ControlSet(
                            egbHeatRecovery, 
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkHasHeatRecovery,
                                    "Data.HasHeatRecovery")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkIsDecentralized,
                                    "Data.HeatRecovery.IsDecentralized")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkInCombinationWithNaturalSupply,
                                    "Data.HeatRecovery.InCombinationWithNaturalSupply")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        lblHeatRecoveryType),
                                    new Library.ControlBinding.ControlInfo(
                                        cmbHeatRecoveryType,
                                        "Data.HeatRecovery.Type")),
                                new Library.ControlBinding.ControlSet(
                                        Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                        new Library.ControlBinding.ControlInfo(
                                            uneHeatRecoveryEfficiency,
                                            "Data.HeatRecovery.Efficiency"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblHeatRecoveryEfficiencyUnit))),
                             new Library.ControlBinding.ControlSet(
                                 new Library.ControlBinding.ControlInfo(
                                     lblTempAfterRecovery),
                                 new Library.ControlBinding.ControlInfo(
                                     uneTempAfterRecovery,
                                     "Data.HeatRecovery.TemperatureAfterRecovery"),
                                 new Library.ControlBinding.ControlInfo(
                                     lblTempAfterRecoveryUnit)),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        chkHasUserDefinedEfficiencyCorrection,
                                        "Data.HeatRecovery.HasUserDefinedEfficiencyCorrection")),
                                new Library.ControlBinding.ControlSet(
                                        new Library.ControlBinding.ControlInfo(
                                            uneEfficiencyCorrection,
                                            "Data.HeatRecovery.EfficiencyCorrection"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblEfficiencyCorrectionUnit))),
                             new Library.ControlBinding.ControlSet(
                                 new Library.ControlBinding.ControlInfo(
                                    chkEfficiencyContainsFanDissipation,
                                    "Data.HeatRecovery.EfficiencyContainsFanDissipation")),
                             new Library.ControlBinding.ControlSet(
                                 new Library.ControlBinding.ControlInfo(
                                        lblBypassType),
                                    new Library.ControlBinding.ControlInfo(
                                        cmbBypassType,
                                        "Data.HeatRecovery.BypassType")),
                              new Library.ControlBinding.ControlSet(
                                 new Library.ControlBinding.ControlInfo(
                                            lblBypassFactorCooling),
                                        new Library.ControlBinding.ControlInfo(
                                            uneBypassFactorCooling,
                                            "Data.HeatRecovery.BypassFactorCooling"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblBypassFactorCoolingUnit))),

                        // ------------- Air mixing unit ----------------------
                        new Library.ControlBinding.ControlSet(
                            egbAirMixingUnit,
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkAirMixingUnit,
                                    "Data.HasRecirculation")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    lblAmuMinimumOutsideAir),
                                new Library.ControlBinding.ControlInfo(
                                    uneAmuMinimumOutsideAir,
                                    "Data.Recirculation.MinimumOutsideAirPercentage"),
                                new Library.ControlBinding.ControlInfo(
                                    lblAmuMinimumOutsideAirUnit)),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    lblAmuIfOutsideAirSmaller),
                                new Library.ControlBinding.ControlInfo(
                                    uneAmuIfOutsideAirSmaller,
                                    "Data.Recirculation.MaximumOutsideAirTemperatureForMinumumOutsideAir"),
                                new Library.ControlBinding.ControlInfo(
                                    lblAmuIfOutsideAirSmallerUnit))),

                        // ------------- Humidification ----------------------
                        new Library.ControlBinding.ControlSet(
                            egbHumidification, 
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkHumidification,
                                    "Data.HasHumidification")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    lblHumidificationSetpoint),
                                new Library.ControlBinding.ControlInfo(
                                    uneHumidificationSetpoint,
                                    "Data.Humidification.RelativeHumiditySetpoint"),
                                new Library.ControlBinding.ControlInfo(
                                    lblHumidificationSetpointUnit)),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    lblHumidificationType),
                                new Library.ControlBinding.ControlInfo(
                                    cmbHumidificationType,
                                    "Data.Humidification.Type")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkHasHumidityRecovery,
                                    "Data.Humidification.HasHumidityRecovery"))),

                        // ------------- Dehumidification ---------------------
                        new Library.ControlBinding.ControlSet(
                            egbDehumidification, 
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkDehumidification,
                                    "Data.HasDehumidification")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    lblDehumidificationSetpoint),
                                new Library.ControlBinding.ControlInfo(
                                    uneDehumidificationSetpoint,
                                    "Data.Dehumidification.RelativeHumiditySetpoint"),
                                new Library.ControlBinding.ControlInfo(
                                    lblDehumidificationSetpointUnit))),

                           // --------------- Control ----------------
                            new Library.ControlBinding.ControlSet(
                                egbControl, 
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        lblVentilationControlTypeForMechanicalAllSystems),
                                    new Library.ControlBinding.ControlInfo(
                                        cmbVentilationControlTypeForMechanicalAllSystems,
                                        "Data.VentilationControlTypeForMechanicalAllSystems")),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        chkHasVentilationNightSetback,
                                        "Data.HasVentilationNightSetback")),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        chkHasNightHeatingControl,
                                        "Data.HasNightHeatingControl")),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlSet(
                                        new Library.ControlBinding.ControlInfo(
                                            lblHasDefaultControlSettings),
                                        new Library.ControlBinding.ControlInfo(
                                            cmbHasDefaultControlSettings,
                                            "Data.NightHeatingControl.HasDefaultControlSettings")),
                                    new Library.ControlBinding.ControlSet(
                                        Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                        new Library.ControlBinding.ControlInfo(
                                             lblIndoorTemperatureForNightHeatingOn),
                                         new Library.ControlBinding.ControlInfo(
                                             uneIndoorTemperatureForNightHeatingOn,
                                             "Data.NightHeatingControl.IndoorTemperatureForNightHeatingOn"),
                                         new Library.ControlBinding.ControlInfo(
                                             lblIndoorTemperatureForNightHeatingOnUnit),
                                         new Library.ControlBinding.ControlInfo(
                                             lblIndoorTemperatureForNightHeatingOff),
                                         new Library.ControlBinding.ControlInfo(
                                             uneIndoorTemperatureForNightHeatingOff,
                                             "Data.NightHeatingControl.IndoorTemperatureForNightHeatingOff"),
                                         new Library.ControlBinding.ControlInfo(
                                             lblIndoorTemperatureForNightHeatingOffUnit))),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        chkNightCooling,
                                        "Data.HasNightCoolingControl")),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlSet(
                                        new Library.ControlBinding.ControlInfo(
                                            lblNightCoolingType),
                                        new Library.ControlBinding.ControlInfo(
                                            cmbNightCoolingType,
                                            "Data.NightCoolingControl.Type"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblHasNightCoolingDefaultControlSettings),
                                        new Library.ControlBinding.ControlInfo(
                                            cmbHasNightCoolingDefaultControlSettings,
                                            "Data.NightCoolingControl.HasDefaultControlSettings")),
                                    new Library.ControlBinding.ControlSet(
                                        Library.ControlBinding.RelevancyModeType.ShowWhenNo,
                                        new Library.ControlBinding.ControlInfo(
                                            lblIndoorTemperatureForNightCoolingOn),
                                        new Library.ControlBinding.ControlInfo(
                                            uneIndoorTemperatureForNightCoolingOn,
                                            "Data.NightCoolingControl.IndoorTemperatureForNightCoolingOn"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblIndoorTemperatureForNightCoolingOnUnit),
                                        new Library.ControlBinding.ControlInfo(
                                            lblMinimumOutsideTemperatureForNightCooling),
                                        new Library.ControlBinding.ControlInfo(
                                            uneMinimumOutsideTemperatureForNightCooling,
                                            "Data.NightCoolingControl.MinimumOutsideTemperatureForNightCooling"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblMinimumOutsideTemperatureForNightCoolingUnit),
                                        new Library.ControlBinding.ControlInfo(
                                            lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling),
                                        new Library.ControlBinding.ControlInfo(
                                            uneDifferenceBetweenOutsideAndIndoorTemperatureForNightCooling,
                                            "Data.NightCoolingControl.DifferenceBetweenOutsideAndIndoorTemperatureForNightCooling"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblDifferenceBetweenOutsideAndIndoorTemperatureForNightCoolingUnit),
                                        new Library.ControlBinding.ControlInfo(
                                            lblIndoorTemperatureForNightCoolingOff),
                                        new Library.ControlBinding.ControlInfo(
                                            uneIndoorTemperatureForNightCoolingOff,
                                            "Data.NightCoolingControl.IndoorTemperatureForNightCoolingOff"),
                                        new Library.ControlBinding.ControlInfo(
                                            lblIndoorTemperatureForNightCoolingOffUnit)))),

                         // ------------- Air distribution --------------------------
                         new Library.ControlBinding.ControlSet(
                            egbAirDistribution,
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkHasAirDucts,
                                    "Data.AirDistribution.HasAirDucts")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkIsInsideBuilding,
                                    "Data.AirDistribution.IsInsideBuilding")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    chkIsInsulated,
                                    "Data.AirDistribution.IsInsulated")),
                             new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    lblAirTightnessClass),
                                new Library.ControlBinding.ControlInfo(
                                    cmbAirTightnessClass,
                                    "Data.AirDistribution.AirTightnessClass")),
                            new Library.ControlBinding.ControlSet(
                                new Library.ControlBinding.ControlInfo(
                                    lblStructure),
                                new Library.ControlBinding.ControlInfo(
                                    cmbStructure,
                                    "Data.AirDistribution.Structure")),
                            new Library.ControlBinding.ControlSet(
                                 new Library.ControlBinding.ControlInfo(
                                     UctrlTemperature,
                                     "Data.AirDistribution.DistributionTemperature"))),

                       // --------------Financial-----------------
                          new Library.ControlBinding.ControlSet(
                                egbFinancial,
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        lblInvestment),
                                    new Library.ControlBinding.ControlInfo(
                                        uneInvestment, 
                                        "Data.Cost.InvestmentCost.Cost"),
                                    new Library.ControlBinding.ControlInfo(
                                        cmbInvestment,
                                        "Data.Cost.InvestmentCost.Unit")),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        lblMaintenance),
                                    new Library.ControlBinding.ControlInfo(
                                        uneMaintenance, 
                                        "Data.Cost.MaintenanceCost.Cost"),
                                    new Library.ControlBinding.ControlInfo(
                                        cmbMaintenance,
                                        "Data.Cost.MaintenanceCost.Unit")),
                                new Library.ControlBinding.ControlSet(
                                    new Library.ControlBinding.ControlInfo(
                                        lblLifeExpectancy),
                                    new Library.ControlBinding.ControlInfo(
                                        uneLifeExpectancy, 
                                        "Data.Cost.LifeSpan"),
                                    new Library.ControlBinding.ControlInfo(
                                        lblLifeExpectancyUnit)))  
                );

            // Make sure warming data is connected.
            cmbSupplyHasDefaultAirTemperatureRise.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControl_SupplyWarming_BindingComplete);
            cmbExhaustHasDefaultAirTemperatureRise.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControl_ExhaustWarming_BindingComplete);
            cmbHeatRecoveryType.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControl_HeatExchangerType_BindingComplete);
            cmbHcSpecifications.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControl_HcSpecifications_BindingComplete);
            cmbCcSpecifications.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControl_CcSpecifications_BindingComplete);
            cmbHasDefaultControlSettings.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControl_NightHeating_BindingComplete);
            cmbHasNightCoolingDefaultControlSettings.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControl_NightCooling_BindingComplete);
            chkIsDecentralized.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControlBindingComplete);
            chkInCombinationWithNaturalSupply.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControlBindingComplete);
            chkHasAirDucts.DataBindings[0].BindingComplete += new BindingCompleteEventHandler(AirHandlingUnitUserControlBindingComplete);

            // Data filter for selecting which power should be shown for supply - or for exhaust
            uneSupplyPower.DataFilter = new PowerDataFilter();
            uneExhaustPower.DataFilter = new PowerDataFilter();

            // Connect data to link labels for switching builder app. for heating and cooling coils (distribution nets)
            lnk2DistributionNetHeating.AddBinding(this.ViewBindingSource, "Data.HeatingCoil.DistributionNet");
            lnk2DistributionNetCooling.AddBinding(this.ViewBindingSource, "Data.CoolingCoil.DistributionNet");
        }
    }
}
