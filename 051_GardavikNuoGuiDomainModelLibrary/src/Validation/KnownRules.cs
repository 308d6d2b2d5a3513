/*
 * Supplies shared RangeRule instances created on first access. Bounds are inclusive: Fraction
 * accepts 0 through 1, so 1.0 passes and 1.5 fails; Efficiency accepts 0 through 10.
 */
namespace Gardavik.NuoGui.DomainModel.Library.Validation
{
	public static class KnownRules
	{
		public static IValidationRule Fraction
		{
			get {
				return _fraction ??
					  (_fraction = new RangeRule<double>(0, 1));
			}
		}

	    public static IValidationRule Efficiency
	    {
	        get
	        {
	            return _efficiency ??
	                   (_efficiency = new RangeRule<double>(0, 10));
	        }
	    }

	    #region Private fields
		private static RangeRule<double> _fraction;
		private static RangeRule<double> _efficiency;
		#endregion
	}
}
