/*
 * Holds the result objects that the KPI definitions unwrap in GetValue. Each class is
 * [Serializable] and carries a single double in a private field. That double is exposed through a
 * Value property marked Visible(false). No class runs any logic: Value returns exactly what was
 * last assigned.
 */
using System;

namespace Gardavik.Plugin.BuildingSimulation.KpiDashboard
{
	#region Class : KPIs

	[Serializable]
	public class GasPerM2
	{
		#region Members

		/// <summary>
		/// Starts at 0.0 until Value is assigned, so an unset GasPerM2 reports zero.
		/// </summary>
		private double _value;

		#endregion

		#region Public Properties

		/// <summary>
		/// Visible(false) comes from Gardavik.ComponentModel.DataAnnotations and is applied the
		/// same way to every Value property in this file.
		/// </summary>
		[Gardavik.ComponentModel.DataAnnotations.Visible(false)]
		public Double Value
		{
			get
			{
				return _value;
			}
			// Stores any double unchanged, including negative numbers, NaN or infinity; there is
			// no range check.
			set
			{
				_value = value;
			}
		}
		#endregion
	}

    [Serializable]
	public class ElectricityPerM2
	{
		#region Members

		/// <summary>
		/// Serialized together with the object because the class is [Serializable]; it defaults to
		/// 0.0.
		/// </summary>
		private double _value;

		#endregion

		#region Public Properties

		[Gardavik.ComponentModel.DataAnnotations.Visible(false)]
		public Double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		#endregion
	}

    [Serializable]
	public class Co2EmissionPerM2
	{
		#region Members

		private double _value;

		#endregion

		#region Public Properties

		[Gardavik.ComponentModel.DataAnnotations.Visible(false)]
		public Double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		#endregion
	}

    /// <summary>
    /// PaybackTimeDefinition.GetValue casts its input to this class.
    /// </summary>
    [Serializable]
	public class PaybackTime
	{
		#region Members

		private double _value;

		#endregion

		#region Public Properties

		[Gardavik.ComponentModel.DataAnnotations.Visible(false)]
		public Double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		#endregion
	}
		[Serializable]
    public class PrimaryEnergyPerM2
    {
		#region Members

		private double _value;

		#endregion

		#region Public Properties

		[Gardavik.ComponentModel.DataAnnotations.Visible(false)]
		public Double Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}
		#endregion
	}

    /// <summary>
    ///     KPIs for BuildingSimulation module about energy costs per sq.m.
    /// </summary>
    [Serializable]
    public class EnergyCostsPerM2
    {
        #region Members

        /// <summary>
        /// Defaults to 0.0, so an EnergyCostsPerM2 that is never set averages in as zero.
        /// </summary>
        private double _value;

        #endregion

        #region Public Properties

        [Gardavik.ComponentModel.DataAnnotations.Visible(false)]
        public Double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
        #endregion
    }

    [Serializable]
    public class EnergyUsePerM2
    {
        #region Members

        private double _value;

        #endregion

        #region Public Properties

        [Gardavik.ComponentModel.DataAnnotations.Visible(false)]
        public Double Value
        {
            get
            {
                return _value;
            }
            // The setter assigns directly with no validation, the same as the other result
            // classes.
            set
            {
                _value = value;
            }
        }
        #endregion
    }
	#endregion
}
