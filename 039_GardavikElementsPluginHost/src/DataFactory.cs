/*
 * Builds instances of the type emitted by a DataTypeFactory and fills them from a data container.
 * CreateTarget first checks that the container matches the factory's coupling specification, then
 * creates the object and sets each property. The two container columns come from the container
 * itself, and every other property comes from source data fetched through a SourceDataCache and
 * converted by a SourceToTargetConverter. TargetType is read from the factory on every call, so a
 * type rebuilt after a configuration change is picked up, and Clear empties the cache.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	public class DataFactory : IDataFactory
	{
		private readonly DataTypeFactory _dataTypeFactory;
		private readonly SourceDataCache _sourceDataCache;
		private readonly SourceToTargetConverter _sourceToTargetConverter;

		public DataFactory(
			DataTypeFactory dataTypeFactory,
			DataDefinitionFilter dataDefinitionFilter,
			SourceToTargetConverter sourceToTargetConverter)
			: this(
				dataTypeFactory,
				new SourceDataCache(dataDefinitionFilter),
				sourceToTargetConverter)
		{
		}

		/// <summary>
		/// Takes a ready cache; the public constructor wraps the definition filter in a new
		/// SourceDataCache and forwards here.
		/// </summary>
		internal DataFactory(
			DataTypeFactory dataTypeFactory,
			SourceDataCache sourceDataCache,
			SourceToTargetConverter sourceToTargetConverter)
		{
			_dataTypeFactory = dataTypeFactory;
			_sourceDataCache = sourceDataCache;
			_sourceToTargetConverter = sourceToTargetConverter;
		}

		/// <summary>
		/// Drops cached source data so later values are fetched afresh.
		/// </summary>
		public virtual void Clear()
		{
			_sourceDataCache.Clear();
		}

		public virtual object CreateTarget(
			IDataContainer container,
			DataContainerContext dataContainerContext)
		{
			if (container == null) throw new ArgumentNullException(nameof(container));

			if (
				!_dataTypeFactory.CouplingSpecification.IsCorrespondingDataContainer(
					container)) throw new InvalidOperationException("Non-matching level between data container and output model");

			return CreateTargetFromMultipleDataDefinitions(container, dataContainerContext);
		}

		private object CreateTargetFromMultipleDataDefinitions(IDataContainer container,
			DataContainerContext dataContainerContext)
		{
			var target = CreateInstance(_dataTypeFactory.TargetType);
			foreach (var targetTypeProperty in _dataTypeFactory.TargetType.GetProperties())
			{
				object propertyValue;
				switch (targetTypeProperty.Name)
				{
					// Container columns are filled straight from the container; they have no entry
					// in the factory's member definition dictionary.
					case DataTypeFactory.ContainerTagNumberPropertyName:
						propertyValue = container.TagNumber;
						break;
					case DataTypeFactory.ContainerNamePropertyName:
						propertyValue = container.Name;
						break;
					default:
						// Every other property name is a key of TargetTypeMemberDefinitions, since
						// the type was emitted from those keys.
						propertyValue =
							GetPropertyValue(container, targetTypeProperty.Name, dataContainerContext);
						break;
				}
				targetTypeProperty.SetValue(target, propertyValue, null);
			}
			return target;
		}

		private object GetPropertyValue(IDataContainer container, string propertyName,
			DataContainerContext dataContainerContext)
		{
			var memberDefinition = _dataTypeFactory.TargetTypeMemberDefinitions[propertyName];
			return GetPropertyValue(container, memberDefinition, dataContainerContext,
				_sourceToTargetConverter.ConvertValue);
		}

		public virtual double? GetNumericPropertyValue(IDataContainer container,
			MemberDefinition memberDefinition, DataContainerContext dataContainerContext)
		{
			if (container == null) throw new ArgumentNullException(nameof(container));
			if (memberDefinition == null) throw new ArgumentNullException(nameof(memberDefinition));

			return GetPropertyValue(container, memberDefinition, dataContainerContext,
				_sourceToTargetConverter.ConvertValueToNumeric);
		}

		private T GetPropertyValue<T>(IDataContainer container, MemberDefinition memberDefinition,
												  DataContainerContext dataContainerContext, Func<MemberDefinition, object, T> convertValueFunc)
		{
			// When the cache has no data the result is default(T), which is null for both the
			// object and the double? callers.
			if (!TryGetSourceData(container, memberDefinition, dataContainerContext, out var sourceData)) return default(T);

			return GetMemberValue(sourceData, memberDefinition, convertValueFunc);
		}

		public virtual bool TryGetSourceData(
			IDataContainer container,
			MemberDefinition memberDefinition,
			DataContainerContext dataContainerContext,
			out object data)
		{
			data = _sourceDataCache.GetSourceData(container, memberDefinition, dataContainerContext);
			return data != null;
		}

		private static T GetMemberValue<T>(object sourceData, MemberDefinition memberDefinition, Func<MemberDefinition, object, T> convertValueFunc)
		{
			// The converter receives the member definition first and the raw source data second.
			return convertValueFunc.Invoke(memberDefinition, sourceData);
		}

		private static object CreateInstance(Type targetType)
		{
			if (targetType == null) throw new ArgumentNullException(nameof(targetType));
			// The emitted target types define no constructor, so this relies on the parameterless
			// one that CreateType supplies.
			return Activator.CreateInstance(targetType);
		}
	}
}
