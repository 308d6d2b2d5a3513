/*
 * Converts domain value type properties into their plain underlying values for the emitted target
 * types. The constructor unwraps the source type once and rejects anything that is not a domain
 * value type, and Accepts lets callers test a type before constructing.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.Elements.PluginHost
{
	[ExcludeFromCodeCoverage]
	public class DomainValueTypeToTarget : SourceToTarget
	{
		private readonly Type _underlyingType;

		public DomainValueTypeToTarget(Type sourcePropertyType)
			: base(sourcePropertyType)
		{
			if (sourcePropertyType == null || !sourcePropertyType.TryUnwrapDomainValueType(out _underlyingType))
				throw new InvalidOperationException("Type is not a domain-value type");
		}

		/// <summary>
		/// The nullable form of the underlying type, so a null source value can map to null.
		/// </summary>
		public override Type TargetType => _underlyingType.GetNullableVersion();

		public override object GetTargetValue(object sourceValue)
		{
			ValidateSourceValue(sourceValue);
			return GetUnwrappedValue(sourceValue);
		}

		private object GetUnwrappedValue(object sourceValue)
		{
			// Reads Value through the closed IDomainValueType interface by reflection, since the
			// underlying type is known only at run time.
			var valuePropertyInfo = typeof(IDomainValueType<>).MakeGenericType(_underlyingType).GetProperty(nameof(IDomainValueType<int>.Value));
			if (sourceValue == null) return null;
			return valuePropertyInfo.GetValue(sourceValue, null);
		}

		public static bool Accepts(Type sourcePropertyType)
		{
			return sourcePropertyType != null && sourcePropertyType.IsDomainValueType();
		}

		public override double? GetNumericValue(object sourceValue)
		{
			ValidateNumericSourceValue(sourceValue);
			// Tries double first, then int; a value that implements neither interface gives null.
			bool hasValue = TryGetDomainValue(sourceValue, out double doubleValue);
			if (!hasValue)
			{
				hasValue = TryGetDomainValue(sourceValue, out int intValue);
				if (hasValue)
				{
					doubleValue = intValue;
				}
			}

			if (!hasValue) return null;

			return doubleValue;
		}

		protected override void ValidateNumericSourceValue(object sourceValue)
		{
			ValidateSourceValue(sourceValue);

			if (!_underlyingType.IsNumericEx())
				throw new InvalidOperationException("Source value is not numeric");
		}

		private static bool TryGetDomainValue<T>(object dataValue, out T wrappedValue)
		{
			// Gives false when the value does not implement the interface for exactly T.
			var domainValue = dataValue as IDomainValueType<T>;
			var valueIsDomainValueType = domainValue != null;
			wrappedValue = !valueIsDomainValueType ? default(T) : domainValue.Value;
			return valueIsDomainValueType;
		}
	}
}
