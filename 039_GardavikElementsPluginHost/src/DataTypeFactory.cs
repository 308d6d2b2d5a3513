/*
 * Emits, at run time, a plain data class whose properties are the columns of a table: optional
 * container tag number and name columns, then one property per configured member definition.
 * SetTableConfiguration must come first, because it stores the configuration, derives the
 * CouplingSpecification and resets from the member filter; until then Init, Add, Reset and Remove
 * do nothing. Each change that alters the kept definitions emits a new type under a fresh name and
 * raises PropertyChanged for TargetType. The emitted properties carry attributes for display
 * names, column widths and the source member, which DataFactory and
 * TryGetAssociatedMemberDefinition read back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Threading;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	public class DataTypeFactory : IDataTypeFactory<MemberDefinition>, INotifyPropertyChanged, ICollectionObserverHandler<MemberDefinition>
	{
		/// <summary>
		/// Maps each emitted property name to its member definition; the keys are the names used
		/// when emitting, and DataFactory looks values up by them.
		/// </summary>
		private readonly Dictionary<string, MemberDefinition> _dataTypeMemberDefinitions;
		private readonly MemberDefinitionFilter _memberDefinitionFilter;
		private readonly ReadOnlyObservableCollection<GroupDefinitionBase> _groupDefinitions;
		private readonly DataDefinitionFilter _dataDefinitionFilter;
		private readonly SourceToTargetConverter _sourceToTargetConverter;
		private Type _targetType;
		/// <summary>
		/// Shared by all instances, so emitted type names keep counting up across factories:
		/// TargetType1, TargetType2 and so on.
		/// </summary>
		private static int _targetTypeCount;
		internal const string ContainerTagNumberPropertyName = "ContainerTagNumber";
		internal const string ContainerNamePropertyName = "ContainerName";
		internal static readonly Type ContainerTagNumberPropertyType = typeof(string);
		internal static readonly Type ContainerNamePropertyType = typeof(string);
		private TableConfiguration _tableConfiguration = null;

		/// <summary>
		/// Answers the nesting questions behind TargetTypeIsNested and IsNested for the current
		/// TargetType.
		/// </summary>
		internal virtual DataTypeChecker DataTypeChecker { get; } = new DataTypeChecker();

		public DataTypeFactory(
			MemberDefinitionFilter memberDefinitionFilter,
			ReadOnlyObservableCollection<GroupDefinitionBase> groupDefinitions,
			DataDefinitionFilter dataDefinitionFilter,
			SourceToTargetConverter sourceToTargetConverter)
		{
			_dataTypeMemberDefinitions = new Dictionary<string, MemberDefinition>();
			_memberDefinitionFilter = memberDefinitionFilter;
			_groupDefinitions = groupDefinitions;
			_dataDefinitionFilter = dataDefinitionFilter;
			_sourceToTargetConverter = sourceToTargetConverter;
		}

		public virtual Type TargetType
		{
			get { return _targetType; }
			// Setting raises PropertyChanged, which tells listeners that a new emitted type has
			// replaced the old one.
			private set
			{
				_targetType = value;
				OnPropertyChanged(nameof(TargetType));
			}
		}

		public virtual CouplingSpecification CouplingSpecification { get; private set; }

		public virtual event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged(string propertyName)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// Each call defines a new run-only dynamic assembly; existing DataFactory instances see
		/// the new type through TargetType. Needs _tableConfiguration and CouplingSpecification to
		/// be set.
		/// </summary>
		private Type CreateTargetType(string targetTypeName, IDictionary<string, MemberDefinition> dataTypeMemberDefinitions)
		{
			var assemblyName = new AssemblyName
			{
				Name = "TargetAssembly"
			};
			var domain = Thread.GetDomain();
			var assemblyBuilder = domain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
			var moduleBuilder = assemblyBuilder.DefineDynamicModule("TargetModule");
			var typeBuilder = moduleBuilder.DefineType(targetTypeName, TypeAttributes.Public);
			// When container columns are shown, the tag number column appears only if the coupling
			// says tag numbers matter, while the name column always appears; each adds an
			// ascending DisplayColumnMultipleAttribute on the type.
			if (!_tableConfiguration.SuppressContainerColumns)
			{
				if (CouplingSpecification.GetTagNumberIsRelevant())
				{
					AddContainerTagNumberProperty(typeBuilder);
					AddDisplayColumnAttribute(typeBuilder, ContainerTagNumberPropertyName, false);
				}

				AddContainerNameProperty(typeBuilder);
				AddDisplayColumnAttribute(typeBuilder, ContainerNamePropertyName, false);
			}

			// Members are ordered by the SortNumber of their matching configuration property; a
			// member with no match sorts as 0.
			foreach (KeyValuePair<string, MemberDefinition> keyValuePair in dataTypeMemberDefinitions.OrderBy(x => GetSortNumber(x.Value)))
			{
				AddTargetProperty(typeBuilder, keyValuePair.Key, keyValuePair.Value);
			}

			return typeBuilder.CreateType();
		}

		/// <summary>
		/// Builds the attribute through its (string, bool) constructor and puts it on the type
		/// itself; called once per container column, so a type may carry two.
		/// </summary>
		private static void AddDisplayColumnAttribute(TypeBuilder type, string sortColumn, bool sortDescending)
		{
			Type[] constructorArgumentTypes = new[]
			{
				typeof(string),
				typeof(bool)
			};
			ConstructorInfo constructorInfo =
				typeof(DisplayColumnMultipleAttribute).GetConstructor(constructorArgumentTypes);
			object[] constructorArgumentValues = new object[]
			{
				sortColumn,
				sortDescending
			};
			CustomAttributeBuilder customAttributeBuilder =
				new CustomAttributeBuilder(constructorInfo, constructorArgumentValues);
			type.SetCustomAttribute(customAttributeBuilder);
		}

		/// <summary>
		/// Unlike the name column, this one also gets a short display name from the resources, and
		/// it uses the configured tag number column width.
		/// </summary>
		private void AddContainerTagNumberProperty(TypeBuilder typeBuilder)
		{
			var tagNumberPropertyBuilder = AddTargetProperty(typeBuilder, ContainerTagNumberPropertyName,
				ContainerTagNumberPropertyType);

			var displayName = GetDisplayName(Properties.Resources.DataTypeFactoryTagNumberFormat,
				CouplingSpecification);
			
			AddDisplayAttribute(tagNumberPropertyBuilder, displayName,
				Properties.Resources.DataTypeFactoryTagNumberShortDisplayName);
			AddMemberDisplayFormatAttribute(tagNumberPropertyBuilder, _tableConfiguration.ContainerTagNumberColumnWidth);
		}

		private void AddContainerNameProperty(TypeBuilder typeBuilder)
		{
			var containerNamePropertyBuilder = AddTargetProperty(typeBuilder, ContainerNamePropertyName,
				ContainerNamePropertyType);
			AddDisplayAttribute(containerNamePropertyBuilder,
				GetDisplayName(Properties.Resources.DataTypeFactoryNameFormat, CouplingSpecification));
			AddMemberDisplayFormatAttribute(containerNamePropertyBuilder, _tableConfiguration.ContainerNameColumnWidth);
		}

		/// <summary>
		/// Fills the resource format with the coupling's display name in lower case, both in the
		/// current culture.
		/// </summary>
		private static string GetDisplayName(string format, CouplingSpecification couplingSpecification)
		{
			return string.Format(CultureInfo.CurrentCulture,
				format,
				couplingSpecification.GetDisplayName().ToLower(CultureInfo.CurrentCulture));
		}

		/// <summary>
		/// Uses the parameterless DisplayAttribute constructor and sets Name, ResourceType as null
		/// and, only when given, ShortName as named properties.
		/// </summary>
		private static void AddDisplayAttribute(PropertyBuilder property, string displayName,
															 string shortDisplayName = null)
		{
            var displayAttributeType = typeof(DisplayAttribute);
            var constructorInfo = displayAttributeType.GetConstructor(Type.EmptyTypes);
            var propertyInfos = new List<PropertyInfo>();
            var propertyArguments = new List<object>();
            PropertyInfo nameProperty = displayAttributeType.GetProperty(nameof(DisplayAttribute.Name));
            propertyInfos.Add(nameProperty);
            propertyArguments.Add(displayName);
            PropertyInfo resourceTypeProperty = displayAttributeType.GetProperty(nameof(DisplayAttribute.ResourceType));
            propertyInfos.Add(resourceTypeProperty);
            propertyArguments.Add(null);
            if (shortDisplayName != null)
            {
                var shortNameProperty = displayAttributeType.GetProperty(nameof(DisplayAttribute.ShortName));
                propertyInfos.Add(shortNameProperty);
                propertyArguments.Add(shortDisplayName);
            }
            var attributeBuilder = new CustomAttributeBuilder(constructorInfo, Array.Empty<object>(), propertyInfos.ToArray(), propertyArguments.ToArray());
            property.SetCustomAttribute(attributeBuilder);
		}

		/// <summary>
		/// Copies the value and unit of the configured column width into the attribute's
		/// ColumnWidth and ColumnWidthUnit.
		/// </summary>
		private static void AddMemberDisplayFormatAttribute(PropertyBuilder property, TypographyWidth columnWidth)
		{
			var displayAttributeType = typeof(MemberDisplayFormatAttribute);
			var constructorInfo = displayAttributeType.GetConstructor(Type.EmptyTypes);
			var columnWidthProperty = displayAttributeType.GetProperty(nameof(MemberDisplayFormatAttribute.ColumnWidth));
			var columnWidthUnitProperty = displayAttributeType.GetProperty(nameof(MemberDisplayFormatAttribute.ColumnWidthUnit));
			var attributeBuilder = new CustomAttributeBuilder(constructorInfo, Array.Empty<object>(),
				new[] { columnWidthProperty, columnWidthUnitProperty }, new object[] { columnWidth.Value, columnWidth.Unit });
			property.SetCustomAttribute(attributeBuilder);
		}

		/// <summary>
		/// The property type comes from the converter, and two attributes tie the property back to
		/// its source: BasedOnAttribute with declaring type and member name,
		/// OriginalMemberAttribute with the data definition id as well.
		/// </summary>
		private void AddTargetProperty(TypeBuilder typeBuilder, string propertyName, MemberDefinition memberDefinition)
		{
			var propertyType = _sourceToTargetConverter.ConvertType(memberDefinition);

			var property = AddTargetProperty(typeBuilder, propertyName, propertyType);
			ProvideTargetAttributes(property, memberDefinition.Member);
			AddReferenceToOriginalProperty(property, memberDefinition);
		}

		private string GetTargetPropertyName(string sourceMemberName)
		{
			// A key counts as a duplicate when any of its underscore-separated parts equals the
			// member name, and its last part is collected; for the key Length_2 that part is 2.
			var duplicateSourceMemberNames = _dataTypeMemberDefinitions.Keys
				.Select(x => x.Split(new[] { '_' }))
				.Where(x => x.Contains(sourceMemberName))
				.Select(x => x.Last()).ToArray();

			if (!duplicateSourceMemberNames.Any()) return sourceMemberName;

			// One duplicate gives suffix 2, for example Length becomes Length_2. With more
			// duplicates, the largest numeric last part plus one is used: Length and Length_2 give
			// Length_3. If no last part is numeric, 1 is used, so the suffix is 2.
			var max =
				duplicateSourceMemberNames.Select(s => new { numerical = int.TryParse(s, out var i), i }).Where(x => x.numerical).Select(x => x.i).DefaultIfEmpty(1).Max();
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}", sourceMemberName, '_', (max + 1));
		}

		/// <summary>
		/// Emits a private backing field named with a leading underscore, plus a getter and setter
		/// that only read and write that field.
		/// </summary>
		private static PropertyBuilder AddTargetProperty(TypeBuilder typeBuilder, string propertyName,
																	 Type propertyType)
		{
			var fieldBuilder = typeBuilder.DefineField("_" + propertyName, propertyType, FieldAttributes.Private);
			var propertyBuilder = typeBuilder.DefineProperty(propertyName, PropertyAttributes.None, propertyType, null);

			var getMethod = typeBuilder.DefineMethod(
				"get_" + propertyName,
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig |
				MethodAttributes.SpecialName,
				propertyType,
				Type.EmptyTypes);
			var getIl = getMethod.GetILGenerator();
			getIl.Emit(OpCodes.Ldarg_0);
			getIl.Emit(OpCodes.Ldfld, fieldBuilder);
			getIl.Emit(OpCodes.Ret);
			
			var setMethod = typeBuilder.DefineMethod(
				"set_" + propertyName,
				MethodAttributes.FamANDAssem | MethodAttributes.Family | MethodAttributes.HideBySig |
				MethodAttributes.SpecialName,
				null,
				new[] { propertyType });
			var setIl = setMethod.GetILGenerator();
			setIl.Emit(OpCodes.Ldarg_0);
			setIl.Emit(OpCodes.Ldarg_1);
			setIl.Emit(OpCodes.Stfld, fieldBuilder);
			setIl.Emit(OpCodes.Ret);

			propertyBuilder.SetGetMethod(getMethod);
			propertyBuilder.SetSetMethod(setMethod);

			return propertyBuilder;
		}

		private static void ProvideTargetAttributes(PropertyBuilder property, MemberInfo sourceMemberInfo)
		{
			AddAttributeToProperty<BasedOnAttribute>(property, sourceMemberInfo.DeclaringType, sourceMemberInfo.Name);
		}

		private static void AddReferenceToOriginalProperty(PropertyBuilder property, MemberDefinition sourceMember)
		{
			AddAttributeToProperty<OriginalMemberAttribute>(property, sourceMember.DataDefinition.TypeId.ToString(),
				sourceMember.Member.DeclaringType, sourceMember.MemberName);
		}

		/// <summary>
		/// Looks up the attribute constructor by the runtime types of the arguments, so T needs a
		/// constructor whose parameters accept exactly those types.
		/// </summary>
		private static void AddAttributeToProperty<T>(PropertyBuilder property, params object[] args)
		{
			var types = args.Select(x => x?.GetType()).ToArray();
			var attributeBuilder = new CustomAttributeBuilder(typeof(T).GetConstructor(types), args);
			property.SetCustomAttribute(attributeBuilder);
		}

		public void Init(IEnumerable<MemberDefinition> initialItems)
		{
			Reset(initialItems);
		}

		public void Add(IEnumerable<MemberDefinition> newItems)
		{
			Add(newItems, false);
		}

		/// <summary>
		/// A member is kept only if the coupling can use its data definition and some configured
		/// property matches it by definition id and property name. forceChange lets Reset rebuild
		/// the type even when nothing matches, leaving only the container columns.
		/// </summary>
		private void Add(IEnumerable<MemberDefinition> newItems, bool forceChange)
		{
			if (_tableConfiguration == null) return;

			var hasChanged = forceChange;
			foreach (var memberDefinition in newItems.Where(memberDefinition => CouplingSpecification.IsUsable(memberDefinition.DataDefinition)
				&& _tableConfiguration.Properties.Any(p => memberDefinition.Matches(p.DataDefinitionId, p.PropertyName))))
			{
				var targetPropertyName = GetTargetPropertyName(memberDefinition.MemberName);
				// Each kept member is stored under its own derived name, so two members with the
				// same name become separate columns.
				_dataTypeMemberDefinitions[targetPropertyName] = memberDefinition;
				hasChanged = true;
			}
			if (hasChanged)
			{
				TargetType = CreateTargetType(GetTargetTypeName(), _dataTypeMemberDefinitions);
			}
		}

		public void Remove(IEnumerable<MemberDefinition> oldItems)
		{
			if (oldItems == null) throw new ArgumentNullException(nameof(oldItems));

			if (_tableConfiguration == null) return;

			var hasChanged = false;
			foreach (var memberDefinition in oldItems)
			{
				// A definition not in the dictionary yields the default pair, whose key is null,
				// and the next check skips it.
				var found = _dataTypeMemberDefinitions.FirstOrDefault(x => x.Value == memberDefinition);
				if (!string.IsNullOrEmpty(found.Key))
				{
					hasChanged |= _dataTypeMemberDefinitions.Remove(found.Key);
				}
			}
			// The type is rebuilt only if at least one entry was actually removed.
			if (hasChanged)
			{
				TargetType = CreateTargetType(GetTargetTypeName(), _dataTypeMemberDefinitions);
			}
		}

		public void Reset(IEnumerable<MemberDefinition> newItems)
		{
			if (_tableConfiguration == null) return;

			// Clears first so members absent from newItems drop out; the forced Add then rebuilds
			// the type.
			_dataTypeMemberDefinitions.Clear();
			Add(newItems, true);
		}

		private static string GetTargetTypeName()
		{
			return string.Format(CultureInfo.CurrentCulture, "{0}{1}", nameof(TargetType), _targetTypeCount += 1);
		}

		public virtual void SetTableConfiguration(TableConfiguration tableConfiguration)
		{
			// The configuration and coupling must be set before Reset, which relies on both.
			_tableConfiguration = tableConfiguration ?? throw new ArgumentNullException(nameof(tableConfiguration));
			CouplingSpecification = tableConfiguration.CreateCouplingSpecification(_groupDefinitions);
			Reset(_memberDefinitionFilter.Definitions);
		}

		public virtual IDataFactory CreateDataFactory()
		{
			// The new factory reads this instance's TargetType and definitions on each call, so it
			// follows later rebuilds.
			return new DataFactory(this, _dataDefinitionFilter, _sourceToTargetConverter);
		}

		public virtual bool TryGetAssociatedMemberDefinition(MemberDescriptor memberDescriptor, out MemberDefinition memberDefinition)
		{
			if (memberDescriptor == null) throw new ArgumentNullException(nameof(memberDescriptor));

			// Only properties emitted from member definitions carry OriginalMemberAttribute;
			// container columns have none and give false.
			var attribute = memberDescriptor.Attributes.OfType<OriginalMemberAttribute>().FirstOrDefault();
			if (attribute == null || !_memberDefinitionFilter.TryGetMemberDefinition(attribute, out memberDefinition))
				memberDefinition = null;

			return memberDefinition != null;
		}

		public bool TargetTypeIsEditable => false;

		public virtual bool TargetTypeIsNested => DataTypeChecker.IsNested(TargetType);

		public virtual bool IsNested(string propertyName)
		{
			return DataTypeChecker.IsNested(TargetType, propertyName);
		}

		private double GetSortNumber(MemberDefinition memberDefinition) => _tableConfiguration.Properties.FirstOrDefault(p => memberDefinition.Matches(p.DataDefinitionId, p.PropertyName))?.SortNumber ?? 0;

		/// <summary>
		/// Exposes the live dictionary rather than a snapshot, so DataFactory always sees the
		/// current mapping.
		/// </summary>
		internal virtual IDictionary<string, MemberDefinition> TargetTypeMemberDefinitions => _dataTypeMemberDefinitions;
	}
}
