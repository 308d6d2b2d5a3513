/*
 * Holds the per-area auxiliary energy of the heating and cooling generators as a serializable
 * settings object. Data-annotation attributes drive display grouping, formatting, help lookup and
 * range validation. The constructor fills in defaults. The properties only pass values through to
 * private fields and check nothing themselves, so the Range limits apply only where a validator
 * reads them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
    [Serializable]
    [HelpUrl(Namespace = "https://help.example/online-help/projectgegevens/warmte-en-koude/")]
    public class EnergyGenerators
    {
        #region Private variables

        private double _auxiliaryEnergyCoolingGenerator;
        private double _auxiliaryEnergyHeatingGenerator;

        #endregion

        #region Constructor

        public EnergyGenerators()
        {
            // Defaults of 0.25 and 2.0 W/m² both lie inside the 0–99.99 range, so a new object
            // passes validation.
            AuxiliaryEnergyHeatingGenerator = 0.25;
            AuxiliaryEnergyCoolingGenerator = 2.0;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Values are shown and edited with two decimals. A value such as 100 falls outside the
        /// range and reports the EnergyGeneratorsResource ErrorMessage text.
        /// </summary>
        [Help(Keyword = "hulpenergie")]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [Range(0, 99.99, ErrorMessageResourceType = typeof(EnergyGeneratorsResource), ErrorMessageResourceName = "ErrorMessage")]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        [Display(GroupName = "HeatingGenerator", Name = "AuxiliaryEnergy", ShortName = "AuxiliaryEnergyHeatingGeneratorForOutput", ResourceType = typeof(EnergyGeneratorsResource))]
        [Visible(true)]
        public double AuxiliaryEnergyHeatingGenerator
        {
            get => _auxiliaryEnergyHeatingGenerator;
            set => _auxiliaryEnergyHeatingGenerator = value;
        }

        [Help(Keyword = "hulpenergie")]
        [UnitOfMeasurement(UnitOfMeasurement = "W/m²")]
        [Range(0, 99.99, ErrorMessageResourceType = typeof(EnergyGeneratorsResource), ErrorMessageResourceName = "ErrorMessage")]
        [DisplayFormat(DataFormatString = "0.00", ApplyFormatInEditMode = true)]
        [Display(GroupName = "CoolingGenerator", Name = "AuxiliaryEnergy", ShortName = "AuxiliaryEnergyCoolingGeneratorForOutput", ResourceType = typeof(EnergyGeneratorsResource))]
        [Visible(true)]
        public double AuxiliaryEnergyCoolingGenerator
        {
            get => _auxiliaryEnergyCoolingGenerator;
            set => _auxiliaryEnergyCoolingGenerator = value;
        }
        
        #endregion
    }
}
