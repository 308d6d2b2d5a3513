/*
 * Plain container for four internal distribution settings used by the gas heating and DHW
 * formulas. Each setting is stored in a DomainProperty with a default. The class adds no relevance
 * rules beyond the base.
 */
using System;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;


namespace Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel
{
	[Serializable]
	public class InternalDistribution : DomainObject
	{
		/// <summary>
		/// Unlike the other flags, this one defaults to true, so a new distribution assumes the
		/// buffer tank sits in an unheated space.
		/// </summary>
		private readonly DomainProperty<bool> _bufferTankIsInUnheatedSpace = new DomainProperty<bool>("BufferTankIsInUnheatedSpace", false, true);

		private readonly DomainProperty<bool> _hasRefrigerantAsMedium = new DomainProperty<bool>("HasRefrigerantAsMedium", false, false);

		private readonly DomainProperty<bool> _isInsulated = new DomainProperty<bool>("IsInsulated", false, false);

		/// <summary>
		/// The default structure is an uninsulated distributor, while IsInsulated separately
		/// defaults to false.
		/// </summary>
		private readonly DomainProperty<InternalDistributionStructure> _structure = new DomainProperty<InternalDistributionStructure>("Structure", false, InternalDistributionStructure.UninsulatedDistributor);

		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual InternalDistributionStructure Structure
		{
			get { return _structure.Value; }
			set { _structure.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual bool IsInsulated
		{
			get { return _isInsulated.Value; }
			set { _isInsulated.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual bool BufferTankIsInUnheatedSpace
		{
			get { return _bufferTankIsInUnheatedSpace.Value; }
			set { _bufferTankIsInUnheatedSpace.Value = value; }
		}
		[CalculationModuleUsage(CalculationModuleType.GasHeatingAndDhwFormulas)]
		public virtual bool HasRefrigerantAsMedium
		{
			get { return _hasRefrigerantAsMedium.Value; }
			set { _hasRefrigerantAsMedium.Value = value; }
		}

		/// <summary>
		/// The override only delegates, so all four properties follow the base DomainObject
		/// relevance rules.
		/// </summary>
		protected override bool IsRelevant(string propertyName)
		{
			return base.IsRelevant(propertyName);
		}
	}
}
