/*
 * Base class for engine error loggers. Each logger exposes its engine error id and gets a log4net
 * logger named after its concrete runtime type. GetResultOrNull gives subclasses a null-tolerant
 * way to read a value from a domain object.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using log4net;
using Gardavik.Elements.Common;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.Shared
{
	[DebuggerDisplay("Id:{EngineErrorId,nq}")]
	public abstract class ErrorLoggerBase
	{
		public abstract int EngineErrorId { get; }

		protected ErrorLoggerBase()
		{
			Logger = LogManager.GetLogger(GetType());
		}

		protected internal ILog Logger { get; set; }

		/// <summary>
		/// Applies the function when the object is non-null. When it is null, diagnostic mode
		/// throws an ArgumentNullException naming the logger id and the type. Otherwise null is
		/// returned.
		/// </summary>
		protected object GetResultOrNull<TDomainObject>(TDomainObject domainObject, Func<TDomainObject, object> domainObjectFunc)
		{
			if (domainObject != null)
			{
				return domainObjectFunc(domainObject);
			}

			if (FeatureSwitch.IsDiagnosticModeEnabled)
			{
				string message = string.Format(
					CultureInfo.InvariantCulture,
					"For logger with id {0} the Log argument of Type {1} was not expected to be null.",
					EngineErrorId,
					typeof(TDomainObject));

				throw new ArgumentNullException(nameof(domainObject), message);
			}

			return null;
		}
	}
}
