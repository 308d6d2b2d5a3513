/*
 * Stores the auxiliary-energy input for a heat generator in one of two forms, chosen by Type: a
 * single annual energy figure, or the appendix C constants A, B, C and nominal B. Each value
 * getter first asks IsRelevant and returns the zero default when the field does not apply, so
 * switching Type hides the other form's numbers without erasing them. Relevance comes from the
 * owning GeneratorData: nothing applies when it has no auxiliary energy for heating, and Type only
 * applies when the generation data is not on a flat-rate basis. GeneratorData must be set before
 * any of these getters are read.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
using Gardavik.NuoGui.DomainModel.QuantityTypeModel;

namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
    /// <summary>
    /// Determines the auxiliary energy use for heating for a generator in an emission module project.
    /// </summary>
    [Serializable]
    public class AuxiliaryEnergyForHeating : DomainObject
    {
        /// <summary>
        /// Chains with a null generator; GeneratorData has to be assigned later before
        /// relevance-checked getters are used.
        /// </summary>
        public AuxiliaryEnergyForHeating() : this(null)
        {
        }

        #region DataValueDefinitions

        /// <summary>
        /// These zero defaults are both the initial stored values and what the getters return
        /// whenever a field is not relevant.
        /// </summary>
        private static readonly EnergyInMegaJoule DefaultAuxiliaryEnergyUse = 0;
        private static readonly EnergyInKiloWattHour DefaultConstantA = 0;
        private static readonly PowerInKiloWatt DefaultConstantB = 0;
        private static readonly EnergyInMegaJoule DefaultConstantC = 0;
        private static readonly PowerInKiloWatt DefaultNominalB = 0;

        #endregion

        private readonly DomainProperty<EnergyInMegaJoule> _auxiliaryEnergyUse = new DomainProperty<EnergyInMegaJoule>("AuxiliaryEnergyUse", false, DefaultAuxiliaryEnergyUse);
        private readonly DomainProperty<EnergyInKiloWattHour> _constantA = new DomainProperty<EnergyInKiloWattHour>("ConstantA", false, DefaultConstantA);
        private readonly DomainProperty<PowerInKiloWatt> _constantB = new DomainProperty<PowerInKiloWatt>("ConstantB", false, DefaultConstantB);
        private readonly DomainProperty<EnergyInMegaJoule> _constantC = new DomainProperty<EnergyInMegaJoule>("ConstantC", false, DefaultConstantC);
        private readonly DomainProperty<GeneratorDataBase> _generatorData;
        private readonly DomainProperty<PowerInKiloWatt> _nominalB = new DomainProperty<PowerInKiloWatt>("NominalB", false, DefaultNominalB);
        /// <summary>
        /// A new object starts on Annual, so AuxiliaryEnergyUse is the figure in use until Type is
        /// changed.
        /// </summary>
        private readonly DomainProperty<AuxiliaryEnergyType> _type = new DomainProperty<AuxiliaryEnergyType>("Type", false, AuxiliaryEnergyType.Annual);

        public AuxiliaryEnergyForHeating(GeneratorDataBase generatorData)
        {
            _generatorData = new DomainProperty<GeneratorDataBase>("GeneratorData", false, generatorData);
        }

        /// <summary>
        /// The user's choice between the different auxiliary energy types.
        /// </summary>
        public virtual AuxiliaryEnergyType Type
        {
            // Unlike the value getters, Type returns the stored choice even when it is not
            // relevant; the dependent getters still hide their values because they check
            // IsRelevant("Type").
            get { return _type.Value; }
            set { _type.Value = value; }
        }

        /// <summary>
        /// The annual auxiliary energy use, stored.
        /// </summary>
        public virtual EnergyInMegaJoule AuxiliaryEnergyUse
        {
            // Example: with Type set to AppendixC this returns 0 even if a nonzero value was
            // stored earlier; switching back to Annual shows that value again.
            get { return IsRelevant("AuxiliaryEnergyUse") ? _auxiliaryEnergyUse.Value : DefaultAuxiliaryEnergyUse; }
            set { _auxiliaryEnergyUse.Value = value; }
        }

        /// <summary>
        /// The constant A of appendix C of ISSO 384-2.
        /// </summary>
        public virtual EnergyInKiloWattHour ConstantA
        {
            get { return IsRelevant("ConstantA") ? _constantA.Value : DefaultConstantA; }
            set { _constantA.Value = value; }
        }

        /// <summary>
        /// The constant B of appendix C of ISSO 384-2.
        /// </summary>
        public virtual PowerInKiloWatt ConstantB
        {
            get { return IsRelevant("ConstantB") ? _constantB.Value : DefaultConstantB; }
            set { _constantB.Value = value; }
        }

        /// <summary>
        /// The constant C of appendix C of ISSO 384-2.
        /// </summary>
        public virtual EnergyInMegaJoule ConstantC
        {
            get { return IsRelevant("ConstantC") ? _constantC.Value : DefaultConstantC; }
            set { _constantC.Value = value; }
        }

        /// <summary>
        /// The constant nominal power B of appendix C of ISSO 384-2.
        /// </summary>
        public virtual PowerInKiloWatt NominalB
        {
            get { return IsRelevant("NominalB") ? _nominalB.Value : DefaultNominalB; }
            set { _nominalB.Value = value; }
        }

        /// <summary>
        /// This is set when this object is added to the GeneratorData.
        /// </summary>
        [Persistence(false)]
        public virtual GeneratorDataBase GeneratorData
        {
            get { return _generatorData.Value; }
            set { _generatorData.Value = value; }
        }

        /// <summary>
        /// Public shortcut for the appendix C choice; the annual counterpart below is only
        /// protected.
        /// </summary>
        public virtual bool TypeIsAppendixC
        {
            get { return Type == AuxiliaryEnergyType.AppendixC; }
        }

        protected virtual bool TypeIsAnnual
        {
            get { return Type == AuxiliaryEnergyType.Annual; }
        }

        protected override bool IsRelevant(string propertyName)
        {
            // Checked before the switch, so when the generator has no auxiliary energy for heating
            // every name is irrelevant, including names the base would otherwise judge.
            if (!GeneratorData.HasAuxiliaryEnergyForHeating)
            {
                return false;
            }

            switch (propertyName)
            {
                case "Type":
                    // The user's choice only counts when the generation data does not use a flat
                    // rate for heat generators' auxiliary energy.
                    return !GeneratorData.Generator.GenerationData.AuxiliaryEnergyUseOfHeatGeneratorsBasedOnFlatRate;

                case "AuxiliaryEnergyUse":
                    // Requires Type to be relevant as well as Annual, so a flat-rate setting hides
                    // the annual figure even while Type still reads Annual.
                    return IsRelevant("Type") && TypeIsAnnual;

                case "ConstantA":
                case "ConstantB":
                case "ConstantC":
                case "NominalB":
                    // Same gate for all four appendix C constants: Type must be relevant and set
                    // to AppendixC.
                    return IsRelevant("Type") && TypeIsAppendixC;
            }
            return base.IsRelevant(propertyName);
        }
    }
}
