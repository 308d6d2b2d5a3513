/*
 * Describes one finish material: its name, type, description, area and two separate sets of
 * absorption coefficients for the six frequency bands. GetAbsorptionCoefficient picks one set
 * based on MaterialInputChoice, then one of two internal switch methods maps the FrequencyType to
 * the matching field. A new instance reads from the predefined set and has zero area. Clone
 * returns a field-by-field copy, and PropertyNames spells each public property as a string.
 */
using System;
using Gardavik.Plugin.Common.Internal;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.ReverberationTime.Model
{
    [Serializable]
    public class Material : ICloneable
    {
        private string _name;
      
        private MaterialInputChoiceType _materialInputChoice;
       
        private string _type;
       
        private string _description;
        
        /// <summary>
        /// The hand-entered coefficients. They are read only by GetOwnAbsorptionCoefficient, which
        /// runs when MaterialInputChoice is anything other than PreDefinedMaterial.
        /// </summary>
        private double _absorptionCoefficients125Hz;
      
        private double _absorptionCoefficients250Hz;
     
        private double _absorptionCoefficients500Hz;
      
        private double _absorptionCoefficients1000Hz;
     
        private double _absorptionCoefficients2000Hz;
        
        private double _absorptionCoefficients4000Hz;

        /// <summary>
        /// The predefined coefficients, read when MaterialInputChoice is PreDefinedMaterial. Both
        /// sets are kept side by side, so changing the choice changes which set is returned without
        /// overwriting either one.
        /// </summary>
        private double _preDefinedAbsorptionCoefficients125Hz;

        private double _preDefinedAbsorptionCoefficients250Hz;

        private double _preDefinedAbsorptionCoefficients500Hz;

        private double _preDefinedAbsorptionCoefficients1000Hz;

        private double _preDefinedAbsorptionCoefficients2000Hz;

        private double _preDefinedAbsorptionCoefficients4000Hz;
 
        /// <summary>
        /// A plain double with no range check, so any value, including a negative one, is stored as
        /// given.
        /// </summary>
        private double _area;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public MaterialInputChoiceType MaterialInputChoice
        {
            get { return _materialInputChoice; }
            set { _materialInputChoice = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public double AbsorptionCoefficients125Hz
        {
            get { return _absorptionCoefficients125Hz; }
            set { _absorptionCoefficients125Hz = value; }
        }

        public double AbsorptionCoefficients250Hz
        {
            get { return _absorptionCoefficients250Hz; }
            set { _absorptionCoefficients250Hz = value; }
        }

        public double AbsorptionCoefficients500Hz
        {
            get { return _absorptionCoefficients500Hz; }
            set { _absorptionCoefficients500Hz = value; }
        }

        public double AbsorptionCoefficients1000Hz
        {
            get { return _absorptionCoefficients1000Hz; }
            set { _absorptionCoefficients1000Hz = value; }
        }

        public double AbsorptionCoefficients2000Hz
        {
            get { return _absorptionCoefficients2000Hz; }
            set { _absorptionCoefficients2000Hz = value; }
        }

        public double AbsorptionCoefficients4000Hz
        {
            get { return _absorptionCoefficients4000Hz; }
            set { _absorptionCoefficients4000Hz = value; }
        }

        public double PreDefinedAbsorptionCoefficients125Hz
        {
            get { return _preDefinedAbsorptionCoefficients125Hz; }
            set { _preDefinedAbsorptionCoefficients125Hz = value; }
        }

        public double PreDefinedAbsorptionCoefficients250Hz
        {
            get { return _preDefinedAbsorptionCoefficients250Hz; }
            set { _preDefinedAbsorptionCoefficients250Hz = value; }
        }

        public double PreDefinedAbsorptionCoefficients500Hz
        {
            get { return _preDefinedAbsorptionCoefficients500Hz; }
            set { _preDefinedAbsorptionCoefficients500Hz = value; }
        }

        public double PreDefinedAbsorptionCoefficients1000Hz
        {
            get { return _preDefinedAbsorptionCoefficients1000Hz; }
            set { _preDefinedAbsorptionCoefficients1000Hz = value; }
        }

        public double PreDefinedAbsorptionCoefficients2000Hz
        {
            get { return _preDefinedAbsorptionCoefficients2000Hz; }
            set { _preDefinedAbsorptionCoefficients2000Hz = value; }
        }

        public double PreDefinedAbsorptionCoefficients4000Hz
        {
            get { return _preDefinedAbsorptionCoefficients4000Hz; }
            set { _preDefinedAbsorptionCoefficients4000Hz = value; }
        }

        public double Area
        {
            get { return _area; }
            set { _area = value; }
        }

        /// <summary>
        /// Every coefficient field starts at the double default of 0. A new Material therefore
        /// reports 0 for every band until its predefined values are set.
        /// </summary>
        public Material()
        {
            MaterialInputChoice = MaterialInputChoiceType.PreDefinedMaterial;
            Area = 0;
        }

        /// <summary>
        /// Virtual, so a subclass can return coefficients another way. Example: with OwnMaterial
        /// chosen, AbsorptionCoefficients500Hz at 0.6 and PreDefinedAbsorptionCoefficients500Hz at
        /// 0.2, F500Hz returns 0.6; with PreDefinedMaterial chosen it returns 0.2.
        /// </summary>
        public virtual double GetAbsorptionCoefficient(FrequencyType frequency)
        {
            // Only PreDefinedMaterial takes this branch. OwnMaterial, and any other value cast
            // into the enum, falls through to the hand-entered set.
            if (MaterialInputChoice == MaterialInputChoiceType.PreDefinedMaterial)
            {
                return GetPreDefinedAbsorptionCoefficient(frequency);
            }

            return GetOwnAbsorptionCoefficient(frequency);
        }

        /// <summary>
        /// Maps each of the six FrequencyType members to its predefined field.
        /// </summary>
        internal double GetPreDefinedAbsorptionCoefficient(FrequencyType frequency)
        {
            switch (frequency)
            {
                case FrequencyType.F125Hz:
                    return PreDefinedAbsorptionCoefficients125Hz;
                case FrequencyType.F250Hz:
                    return PreDefinedAbsorptionCoefficients250Hz;
                case FrequencyType.F500Hz:
                    return PreDefinedAbsorptionCoefficients500Hz;
                case FrequencyType.F1000Hz:
                    return PreDefinedAbsorptionCoefficients1000Hz;
                case FrequencyType.F2000Hz:
                    return PreDefinedAbsorptionCoefficients2000Hz;
                case FrequencyType.F4000Hz:
                    return PreDefinedAbsorptionCoefficients4000Hz;
                // Reached only for a value outside the six members, such as (FrequencyType)6. The
                // exception names the parameter "frequency".
                default:
                    throw new ArgumentOutOfRangeException("frequency");
            }
        }

        /// <summary>
        /// Same mapping as GetPreDefinedAbsorptionCoefficient, but over the hand-entered fields.
        /// </summary>
        internal double GetOwnAbsorptionCoefficient(FrequencyType frequency)
        {
            switch (frequency)
            {
                case FrequencyType.F125Hz:
                    return AbsorptionCoefficients125Hz;
                case FrequencyType.F250Hz:
                    return AbsorptionCoefficients250Hz;
                case FrequencyType.F500Hz:
                    return AbsorptionCoefficients500Hz;
                case FrequencyType.F1000Hz:
                    return AbsorptionCoefficients1000Hz;
                case FrequencyType.F2000Hz:
                    return AbsorptionCoefficients2000Hz;
                case FrequencyType.F4000Hz:
                    return AbsorptionCoefficients4000Hz;
                // Reached only for a value outside the six declared members.
                default:
                    throw new ArgumentOutOfRangeException("frequency");
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field. Every field is a string, an enum or a double, and
        /// strings are immutable, so setting a property on the copy never changes the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The string forms of all seventeen public property names, spelled exactly like the
        /// identifiers.
        /// </summary>
        internal static class PropertyNames
        {
            public const string Name = "Name";
            public const string MaterialInputChoice = "MaterialInputChoice";
            public const string Type = "Type";
            public const string Description = "Description";
            public const string AbsorptionCoefficients125Hz = "AbsorptionCoefficients125Hz";
            public const string AbsorptionCoefficients250Hz = "AbsorptionCoefficients250Hz";
            public const string AbsorptionCoefficients500Hz = "AbsorptionCoefficients500Hz";
            public const string AbsorptionCoefficients1000Hz = "AbsorptionCoefficients1000Hz";
            public const string AbsorptionCoefficients2000Hz = "AbsorptionCoefficients2000Hz";
            public const string AbsorptionCoefficients4000Hz = "AbsorptionCoefficients4000Hz";
            public const string PreDefinedAbsorptionCoefficients125Hz = "PreDefinedAbsorptionCoefficients125Hz";
            public const string PreDefinedAbsorptionCoefficients250Hz = "PreDefinedAbsorptionCoefficients250Hz";
            public const string PreDefinedAbsorptionCoefficients500Hz = "PreDefinedAbsorptionCoefficients500Hz";
            public const string PreDefinedAbsorptionCoefficients1000Hz = "PreDefinedAbsorptionCoefficients1000Hz";
            public const string PreDefinedAbsorptionCoefficients2000Hz = "PreDefinedAbsorptionCoefficients2000Hz";
            public const string PreDefinedAbsorptionCoefficients4000Hz = "PreDefinedAbsorptionCoefficients4000Hz";
            public const string Area = "Area";
        }
    }
}
