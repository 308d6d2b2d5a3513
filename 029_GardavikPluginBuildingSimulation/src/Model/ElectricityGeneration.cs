/*
 * Models wind-turbine electricity generation for a building: whether turbines exist, how many
 * there are, their type and the yearly yield per turbine. Each listed type has a fixed yield
 * constant in kWh per year, and only UserDefined uses the yield the user stored. The Visible
 * attributes name the three predicate methods. This shows count and type only when turbines are
 * present, and shows exactly one of Yield or YieldFixed depending on whether the type is
 * UserDefined. YearlyYield combines these values into the total output.
 */
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Plugin.BuildingSimulation.Model
{
	[System.Serializable]
	[HelpUrl(Namespace = "https://support.example/support/elements/online-help/projectgegevens/elektriciteitsproductie/")]
	public class ElectricityGeneration
	{
		/// <summary>
		/// Fixed yields per turbine, in kWh per year, that YieldFixed returns for the matching
		/// type.
		/// </summary>
		internal const int YieldAmpair600 = 189; // kWh/year
		internal const int YieldEnergyBallV100 = 49; // kWh/year
		internal const int YieldFortisMontana = 2352; // kWh/year
		internal const int YieldFortisPassaat = 504; // kWh/year
		internal const int YieldSkyStream37 = 1827; // kWh/year
		internal const int YieldSwift = 110; // kWh/year
		internal const int YieldTurby = 73; // kWh/year
		internal const int YieldWre030 = 317; // kWh/year
		internal const int YieldWre060 = 413; // kWh/year
		internal const int YieldZephyrAirdolphinMark = 256; // kWh/year
		/// <summary>
		/// Defaults applied by the constructor: no turbines, a count of zero, Ampair600 and a
		/// stored yield of 0.
		/// </summary>
		private const bool DefaultWindTurbinesPresent = false;
		private const int DefaultNumberOfWindTurbines = 0;
		private const WindTurbinesType DefaultType = WindTurbinesType.Ampair600;
		private const int DefaultYield = 0;

		/// <summary>
		/// Read only when Type is UserDefined. A value set under another type is kept and comes
		/// back if the type is later switched to UserDefined.
		/// </summary>
		private int _yield;
		private bool _windTurbinesPresent;
		private int _numberOfWindTurbines;
		private WindTurbinesType _type;

		[Help(Keyword = "elektriciteitsproductie")]
		[Display(GroupName = "WindTurbines", Name = "WindTurbinesPresent", ResourceType = typeof(ElectricityGenerationResource))]
		public bool WindTurbinesPresent
		{
			get { return _windTurbinesPresent; }
			set { _windTurbinesPresent = value; }
		}

		/// <summary>
		/// Accepted range is 0 to 9999 turbines, shown only while turbines are present.
		/// </summary>
		[Help(Keyword = "elektriciteitsproductie")]
		[UnitOfMeasurement(UnitOfMeasurement = "-")]
		[Range(minimum: 0, maximum: 9999, ErrorMessageResourceName = "ErrorMessage0004", ErrorMessageResourceType = typeof(ElectricityGenerationResource))]
		[DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "WindTurbines", Name = "NumberOfWindTurbines", ResourceType = typeof(ElectricityGenerationResource))]
		[Visible("IsWindTurbinesPresent")]
		public int NumberOfWindTurbines
		{
			get { return _numberOfWindTurbines; }
			set { _numberOfWindTurbines = value; }
		}

		[Help(Keyword = "elektriciteitsproductie")]
		[Display(GroupName = "WindTurbines", Name = "Type", ResourceType = typeof(ElectricityGenerationResource))]
		[Visible("IsWindTurbinesPresent")]
		public WindTurbinesType Type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// This property and YieldFixed share the label Yield but have opposite visibility
		/// predicates, so the editable one appears only for UserDefined. For any other type the
		/// getter ignores the stored value; for example, Type Swift returns 110 whatever was set.
		/// </summary>
		[Help(Keyword = "elektriciteitsproductie")]
		[UnitOfMeasurement(UnitOfMeasurement = "KiloWattHourPerYear", ResourceType = typeof(ElectricityGenerationResource))]
		[Range(minimum: 0, maximum: 999999, ErrorMessageResourceName = "ErrorMessage0005", ErrorMessageResourceType = typeof(ElectricityGenerationResource))]
		[DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "WindTurbines", Name = "Yield", ResourceType = typeof(ElectricityGenerationResource))]
		[Visible("IsWindTurbinesPresentAndTypeIsUserDefined")]
		public int Yield
		{
			get { return Type == WindTurbinesType.UserDefined ? _yield : YieldFixed; }
			set { _yield = value; }
		}

		[Help(Keyword = "elektriciteitsproductie")]
		[UnitOfMeasurement(UnitOfMeasurement = "KiloWattHourPerYear", ResourceType = typeof(ElectricityGenerationResource))]
		[Range(minimum: 0, maximum: 999999, ErrorMessageResourceName = "ErrorMessage0005", ErrorMessageResourceType = typeof(ElectricityGenerationResource))]
		[DisplayFormat(DataFormatString = "0", ApplyFormatInEditMode = true)]
		[Display(GroupName = "WindTurbines", Name = "Yield", ResourceType = typeof(ElectricityGenerationResource))]
		[Visible("IsWindTurbinesPresentAndTypeIsNotUserDefined")]
		public int YieldFixed
		{
			get
			{
				// Table lookup by Type. UserDefined has no case and reaches the default, which
				// goes back through Yield and so returns the stored value.
				switch (Type)
				{
					case WindTurbinesType.Ampair600:
						return YieldAmpair600;

					case WindTurbinesType.EnergyBallV100:
						return YieldEnergyBallV100;

					case WindTurbinesType.FortisMontana:
						return YieldFortisMontana;

					case WindTurbinesType.FortisPassaat:
						return YieldFortisPassaat;

					case WindTurbinesType.SkyStream37:
						return YieldSkyStream37;

					case WindTurbinesType.Swift:
						return YieldSwift;

					case WindTurbinesType.Turby:
						return YieldTurby;

					case WindTurbinesType.Wre030:
						return YieldWre030;

					case WindTurbinesType.Wre060:
						return YieldWre060;

					case WindTurbinesType.ZephyrAirdolphinMark:
						return YieldZephyrAirdolphinMark;

					default:
						return Yield;
				}
			}
		}

		public ElectricityGeneration()
		{
			WindTurbinesPresent = DefaultWindTurbinesPresent;
			NumberOfWindTurbines = DefaultNumberOfWindTurbines;
			Type = DefaultType;
			Yield = DefaultYield;
		}

		/// <summary>
		/// These three predicates match by name the strings passed to the Visible attributes above.
		/// </summary>
		public bool IsWindTurbinesPresent()
		{
			return WindTurbinesPresent;
		}

		public bool IsWindTurbinesPresentAndTypeIsUserDefined()
		{
			return WindTurbinesPresent && Type == WindTurbinesType.UserDefined;
		}

		public bool IsWindTurbinesPresentAndTypeIsNotUserDefined()
		{
			return WindTurbinesPresent && Type != WindTurbinesType.UserDefined;
		}

		/// <summary>
		/// Yearly total electricity generation by wind turbines
		/// </summary>
		[UnitOfMeasurement(UnitOfMeasurement = "KiloWattHourPerYear", ResourceType = typeof(ElectricityGenerationResource))]
		[DisplayFormat(DataFormatString = "0.00")]
		[Display(Name = "YieldForOutput", ShortName = "YieldForOutput", ResourceType = typeof(ElectricityGenerationResource))]
		[Visible(false, true)]
		public double YearlyYield
		{
			// Per-turbine Yield times the count, or 0 when no turbines are present, whatever count
			// is stored. For example, three Swift turbines give 110 * 3 = 330, and a UserDefined
			// yield of 500 with two turbines gives 1000.
			get { return !IsWindTurbinesPresent() ? 0 : Yield * NumberOfWindTurbines; }
		}
	}
}
