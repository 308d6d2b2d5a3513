using System.Linq;
using System.Reflection;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	/// <summary>
	/// Template method class for instantiating error loggers. The sub class ae.g <code>ClimateEnegineErrorLoggersFactory</code>
	/// is expected to provide a public parameterless constructor.
	/// </summary>
	public abstract class ErrorLoggersFactoryBase<TErrorLogger> where TErrorLogger : ErrorLoggerBase
	{
		public virtual TErrorLogger[] Create()
		{
			return FindInAssembly(GetType().Assembly);
		}

		/// <summary>
		/// Instantiates every concrete, non-generic logger type in the assembly that has a
		/// parameterless constructor that is public, internal or protected internal.
		/// </summary>
		protected static TErrorLogger[] FindInAssembly(Assembly assembly)
		{
			// Types with no usable constructor are dropped rather than failing the whole scan.
			return assembly
				.GetTypes()
				.Where(x => typeof(TErrorLogger).IsAssignableFrom(x) && !x.IsAbstract && !x.IsGenericType)
				.Select(SearchParameterlessCtor)
				.Where(x => x != null && (x.IsPublic || x.IsAssembly || x.IsFamilyOrAssembly))
				.Select(x => x.Invoke(new object[0]))
				.Cast<TErrorLogger>()
				.ToArray();
		}

		private static ConstructorInfo SearchParameterlessCtor(System.Type type)
		{
			return type.GetConstructor((BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic), null, System.Type.EmptyTypes, null);
		}
	}
}
