/*
 * Abstract base for a KPI result that exposes a nullable mark on a 1 to 10 scale. Named points on
 * that scale and a nested holder for the Mark property name go with it, and the protected
 * constructor limits creation to subclasses.
 */
using System.Diagnostics.CodeAnalysis;

namespace Gardavik.Elements.PluginHost
{
	public abstract class KpiResultBase
	{
		#region Constants

		public const double MinimumMark = 1d;
		public const double MaximumMark = 10d;
		public const double MarkAcceptable = 6d;
		public const double MarkExcellent = 10d;
		public const double MarkVeryPoor = 1d;

		[SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible", Justification = "GAT: this nested class is only used to group constant with names of the containing type properties. it is not intended for instantiation or other members")]
		public static class PropertyNames
		{
			public const string Mark = nameof(Mark);
		}

		#endregion //Constants

		#region Constructors

		protected KpiResultBase()
		{
			// prevent instantiation
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Nullable, so a subclass can report no mark at all.
		/// </summary>
		public abstract double? Mark { get; }

		#endregion //Properties
	}
}
