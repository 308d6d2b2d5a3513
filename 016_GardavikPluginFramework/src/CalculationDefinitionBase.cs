using System;

namespace Gardavik.Plugin.Framework
{
	/// <summary>
	/// The base class for all CalculationDefinition's that calculate Result Data
	/// </summary>
	/// <remarks>
	/// This represents a single calculation.
	/// Implementers of plugins must this to do a Result calculation.
	/// Results Calculations are performed per Location (e.g. RoomBase, BuildingPartBase, ZoneBase)
	/// Hosts SHALL call Calculate as many times as needed until all Data Containers have been calculated.
	/// Implementers of plugins may request a Hosts to cancel a calculation.
	/// </remarks>
	public abstract class CalculationDefinitionBase : DefinitionBase
	{
		/// <summary>
		/// Determines whether a calculation definition reports progress.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if this instance can report progress; otherwise, <see langword="false"/>.
		/// </value>
		/// <remarks>The application host will abort all calculations if this property returns <see langword="false"/>.
		/// </remarks>
		public abstract Boolean ReportsProgress { get; }

		/// <summary>
		/// Determines whether a calculation definition supports cancellation.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if this instance can be asked to cancel a calculation; otherwise, <see langword="false"/>.
		/// </value>
		/// <remarks>The application host will abort all calculations if this property returns <see langword="false"/>.
		/// </remarks>
		/// <seealso cref="CalculationProcessBase.CancellationPending"/>
		public abstract Boolean SupportsCancellation { get; }

		/// <summary>
		/// This method is responsible for calculation of the results.
		/// </summary>
		public abstract void Calculate(CalculationProcessBase calculationProcess);

		/// <summary>
		/// Gets the parent (owner) module
		/// </summary>
		public abstract ModuleBase ContainingModule { get; }
	}
}
