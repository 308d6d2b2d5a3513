using System;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.Library.DomainProperty;

namespace Gardavik.NuoGui.DomainModel.GeneralModel
{
	/// <summary>
	/// Data holder containing the state of a single day of a year.
	/// </summary>
	/// <typeparam name="TScheduleState">Any type in order to denote a schedule state.</typeparam>
	[Serializable]
	public class AnnualScheduleDay<TScheduleState> : DomainObject
	{
		/// <summary>
		/// Created once per instance from a static helper, because a field initializer cannot call
		/// instance members.
		/// </summary>
		private readonly DomainProperty<TScheduleState> _dailyState = CreateDailyState();

		/// <summary>
		/// Gets or sets the state of the day.
		/// </summary>
		/// <value>The daily state.</value>
		public virtual TScheduleState DailyState
		{
			get { return _dailyState.Value; }
			set { _dailyState.Value = value; }
		}

		private static DomainProperty<TScheduleState> CreateDailyState()
		{
			// Whether the property is composite depends only on TScheduleState, which the check
			// decides through the type argument.
			var isComposite = DomainProperty<int>.IsCompositRelationSupported(typeof(TScheduleState));
			return new DomainProperty<TScheduleState>("DailyState", isComposite);
		}
	}
}
