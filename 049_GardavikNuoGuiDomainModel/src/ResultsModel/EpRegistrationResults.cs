/*
 * Holds the results of an EP registration as domain properties, each public property reading and
 * writing the Value of its own private backing field. Whether the five detail properties count as
 * relevant depends on the EpIsRegistered flag, so they matter only once registration is set. Every
 * other relevance question goes to the base DomainObject.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.ResultsModel
{
    [Serializable]
    public class EpRegistrationResults : DomainObject
    {
        public virtual bool EpIsRegistered
        {
            get => _epIsRegistered.Value;
            set => _epIsRegistered.Value = value;
        }

        public virtual DateTime EpRegistrationDate
        {
            get => _epRegistrationDate.Value;
            set => _epRegistrationDate.Value = value;
        }

        [StringLength(Int32.MaxValue)]
        public virtual string EpLabel
        {
            // The string backing fields are declared as DomainStringProperty but accessed through
            // a DomainProperty<string> cast, so they use the same Value member as the other
            // properties.
            get => ((DomainProperty<string>)_epLabel).Value;
            set => ((DomainProperty<string>)_epLabel).Value = value;
        }

        public virtual double EpIndex
        {
            get => _epIndex.Value;
            set => _epIndex.Value = value;
        }

        /// <summary>
        /// The StringLength limit of Int32.MaxValue matches the maximum given to the backing
        /// DomainStringProperty.
        /// </summary>
        [StringLength(Int32.MaxValue)]
        public virtual string EpRegistrationNumber
        {
            get => ((DomainProperty<string>)_epRegistrationNumber).Value;
            set => ((DomainProperty<string>)_epRegistrationNumber).Value = value;
        }

        [StringLength(Int32.MaxValue)]
        public virtual string GeneratorReport
        {
            get => ((DomainProperty<string>)_generatorReport).Value;
            set => ((DomainProperty<string>)_generatorReport).Value = value;
        }


        /// <summary>
        /// When EpIsRegistered is false, IsRelevant("EpLabel") returns false without consulting the
        /// base. Other names, including EpIsRegistered itself, fall through to the base.
        /// </summary>
        protected override bool IsRelevant(string propertyName)
        {
            if ((propertyName == "EpRegistrationDate") || (propertyName == "EpLabel") ||
                (propertyName == "EpIndex") || (propertyName == "EpRegistrationNumber") || (propertyName == "GeneratorReport"))
            {
                return EpIsRegistered;
            }

            return base.IsRelevant(propertyName);
        }

        #region - Attributes -

        /// <summary>
        /// The name passed to each backing field matches the property-name string tested in
        /// IsRelevant. Renaming one without the other breaks that match.
        /// </summary>
        private readonly DomainProperty<Boolean> _epIsRegistered =
            new DomainProperty<Boolean>("EpIsRegistered", false);


        private readonly DomainProperty<DateTime> _epRegistrationDate =
            new DomainProperty<DateTime>("EpRegistrationDate", false);

        private readonly DomainStringProperty _epLabel =
            new DomainStringProperty("EpLabel", Int32.MaxValue);

        private readonly DomainProperty<double> _epIndex =
            new DomainProperty<double>("EpIndex", false);

        private readonly DomainStringProperty _epRegistrationNumber =
            new DomainStringProperty("EpRegistrationNumber", Int32.MaxValue);

        private readonly DomainStringProperty _generatorReport =
            new DomainStringProperty("GeneratorReport", Int32.MaxValue);
        #endregion
    }
}
