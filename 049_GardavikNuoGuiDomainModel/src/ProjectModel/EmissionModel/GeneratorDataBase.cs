/*
 * Base for generator data objects. It keeps a back reference to the owning generator. Each
 * subclass must report its generator type, which components it has and its energy carrier. It must
 * also say, per calculation module, whether solar energy system data matters.
 */
namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	using System;
	using Library;
	using Library.Attributes;
	using Library.DomainObject;
	using Library.DomainProperty;

	/// <summary>
	/// Generator data class.
	/// </summary>
	[Serializable]
	public abstract class GeneratorDataBase : DomainObject
	{
		private readonly DomainProperty<Generator> _generator;
		
		/// <summary>
		/// Chains to the other constructor with null, so the back reference starts unset until
		/// Generator is assigned.
		/// </summary>
		protected GeneratorDataBase()
			: this(null)
		{
		}
		
		protected GeneratorDataBase(Generator generator)
		{
			// The generator passed in becomes the default value of the "Generator" domain
			// property.
			_generator = new DomainProperty<Generator>("Generator", false, generator);
		}
		
		/// <summary>
		/// Back reference to parent
		/// </summary>
		/// <value>The generator.</value>
		[Persistence(false)]
		public virtual Generator Generator
		{
			get { return _generator.Value; }
			set { _generator.Value = value; }
		}

		public abstract GeneratorType GeneratorType { get; }

		public abstract bool HasBoiler { get; }

		public abstract bool HasGasBoiler { get; }

		public abstract bool HasSolarEnergySystem { get; }

		public abstract bool HasHeatPump { get; }

		public abstract bool HasCombinedHeatPower { get; }

		public abstract bool HasAuxiliaryEnergyForHeating { get; }

		public abstract EnergyCarrier GetEnergyCarrier();

		/// <summary>
		/// The answer depends on the module, so the same generator's solar data can count for one
		/// calculation and not another.
		/// </summary>
		public abstract bool SolarEnergySystemDataIsRelevant(CalculationModuleType module);
	}
}
