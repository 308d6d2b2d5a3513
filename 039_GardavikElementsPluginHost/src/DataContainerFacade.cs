/*
 * Gives plug-ins read and write access, by id, type or variant, to the applied data held in one
 * data container. It also supplies a table-definition filter and helpers that turn member values
 * into display or numeric form. A Guid or Type is resolved to a definition through the
 * DataDefinitionFilter; FindAppliedData then searches the container. On a miss, CreateAppliedData
 * adds an aspect, result or settings entry, wrapped in an invisible undo/redo area when the
 * active-component setting is responsive. SourceToTargetConverter picks a SourceToTarget subclass
 * for each member type, and SourceToTarget checks values and parses them to double.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using log4net;
using System.Runtime.Serialization;
using System.Reflection;

using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.PluginFrameworkModel;
using Gardavik.NuoGui.DomainModel.Library.UndoRedo;
using Gardavik.NuoGui.DomainModel.Library.ActiveComponent;
using Gardavik.Elements.Common;
using Gardavik.Elements.Diagnostics;
using Gardavik.Elements.Operations;
using Gardavik.Plugin.Framework;

namespace Gardavik.Elements.PluginHost
{
	/// <summary>
	/// Binds a data container to a definition filter and an optional context. Every public lookup
	/// and set funnels into GetAppliedData and the lock on the container.
	/// </summary>
	public class DataContainerFacade
    {
        #region Fields (2) 

        /// <summary>
        /// Used only by the GetData catch blocks, to tell the user that a definition's data could
        /// not be loaded.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof (DataContainerFacade));

        #endregion Fields 

        #region Constructors (3)

        /// <summary>
        /// Chains to the full constructor with a null context, so INativeAccess values are later
        /// initialized with a null DataContainerContext.
        /// </summary>
        public DataContainerFacade(IDataContainer dataContainer, DataDefinitionFilter definitionFilter) : this(dataContainer, definitionFilter, null)
        {
        }

        public DataContainerFacade(IDataContainer dataContainer, DataDefinitionFilter definitionFilter, DataContainerContext dataContainerContext)
        {
            DataContainer = dataContainer;
            DataDefinitionFilter = definitionFilter;
            DataContainerContext = dataContainerContext;
        }

        /// <summary>
        /// Leaves all three properties null; only derived types can use it.
        /// </summary>
        protected DataContainerFacade()
        {
        }

        #endregion Constructors 

        #region Properties (3) 

        /// <summary>
        /// The applied-data store the facade works on. It is also the lock object, so facades
        /// sharing one container serialize their reads and writes.
        /// </summary>
        internal IDataContainer DataContainer { get; }

        /// <summary>
        /// Resolves Guid ids and CLR types to data definitions. A null answer is what makes the Try
        /// methods return false.
        /// </summary>
        internal DataDefinitionFilter DataDefinitionFilter { get; }

        /// <summary>
        /// Handed to INativeAccess.Init together with the container; it may be null.
        /// </summary>
        internal DataContainerContext DataContainerContext { get; }

        #endregion Properties 

        #region Methods (43) 

        // Public Methods (15) 
        internal virtual bool TrySetData(DataDefinitionBase dataDefinition, object data)
        {
            // Only result definitions can be written here. For an aspect or settings definition
            // the method returns false, so the public SetData overloads report "definition not
            // found" even though the definition exists.
            var resultDefinition = dataDefinition as ResultDefinitionBase;
            bool dataFound = resultDefinition != null;
            if (dataFound)
            {
                lock(DataContainer)
                {
                    // The create flag is data != null, so writing null never adds a missing
                    // result. Example: setting null on a result the container lacks leaves the
                    // container unchanged and still returns true.
                    var appliedResult = GetAppliedData(resultDefinition, data != null);
                    if (appliedResult != null)
                    {
                        // Initializes the value the result currently holds, if it is an
                        // INativeAccess, before that value is replaced by the new data.
                        var accessor = appliedResult.Data as INativeAccess;
                        if (accessor != null)
                        {
                            accessor.Init(DataContainer, DataContainerContext);
                        }

                        ((ResultBase)appliedResult).Data = data;
                    }
                }
            }
            return dataFound;
        }

        /// <summary>
        /// Variant-specific write. Like the other overload, only result definitions qualify, and a
        /// null value does not create a missing result.
        /// </summary>
        internal virtual bool TrySetData(DataDefinitionBase dataDefinition, Variant variant, object data)
        {
            var resultDefinition = dataDefinition as ResultDefinitionBase;
            bool dataFound = resultDefinition != null;
            if (dataFound)
            {
                lock(DataContainer)
                {
                    // The cast to ResultBase relies on result definitions yielding ResultBase
                    // entries, which AddNewResult does for new ones.
                    var resultData = (ResultBase)GetAppliedData(resultDefinition, data != null);
                    if(resultData!=null)
						resultData.SetData(variant, data);
                }
            }
            return dataFound;
        }
        
        /// <summary>
        /// Creates the entry if it is missing and initializes an INativeAccess payload before
        /// returning it. This overload takes no lock, unlike GetData.
        /// </summary>
        public virtual IAppliedData GetAppliedData(DataDefinitionBase dataDefinition)
        {
            IAppliedData appliedData = GetAppliedData(dataDefinition, true);
            var accessor = appliedData.Data as INativeAccess;

            if (accessor != null)
            {
                accessor.Init(DataContainer, DataContainerContext);
            }

            return appliedData;
        }

        /// <summary>
        /// Shared entry point for every read and write: an existing entry wins, and otherwise
        /// CreateAppliedData decides whether to add one.
        /// </summary>
        internal virtual IAppliedData GetAppliedData(DataDefinitionBase dataDefinition, bool createIfNotFound)
        {
            var appliedData = FindAppliedData(dataDefinition);
            return appliedData ?? CreateAppliedData(dataDefinition, createIfNotFound);
        }


        /// <summary>
        /// Dispatches on the definition kind. The createIfNotFound flag only affects results;
        /// aspects and settings are added whenever they are missing.
        /// </summary>
        private IAppliedData CreateAppliedData(DataDefinitionBase dataDefinition, bool createIfNotFound)
        {
            var aspectDefinition = dataDefinition as AspectDefinitionBase;
            if (aspectDefinition != null)
            {
                return AddNewAspect(aspectDefinition);
            }

            var resultDefinition = dataDefinition as ResultDefinitionBase;
            if (resultDefinition != null)
            {
                if (!createIfNotFound) 
                    return null;

                return AddNewResult(resultDefinition);
            }
            var settingsDefinition = dataDefinition as SettingsDefinitionBase;
            if (settingsDefinition != null)
            {
                return AddNewSettings(settingsDefinition);
            }

            // Any other definition kind ends here. GetData catches this because
            // ArgumentOutOfRangeException derives from ArgumentException, so the caller receives
            // null after a user notification.
            throw new ArgumentOutOfRangeException("dataDefinition");
        }

        /// <summary>
        /// Matches an existing applied entry by definition TypeId, after checking that the
        /// container's level fits the definition's coupling.
        /// </summary>
        private IAppliedData FindAppliedData(DataDefinitionBase dataDefinition)
        {
            CouplingLevel requestLevel;

            // The check runs only when the container level maps to a coupling level. A level that
            // does not convert skips it, and the search proceeds.
            if (DataContainer.ContainerLevel.TryConvertToCouplingLevel(out requestLevel) &&
                requestLevel != dataDefinition.CouplingSpecification.CouplingLevel)
            {
                throw new GardavikException(Properties.Resources.DomainModelExtensions_DataCouplingLevelMismatch);
            }

            // Returns the first entry whose DefinitionId equals the definition's TypeId; null
            // means the caller may create one.
            return DataContainer.GetAppliedDataList().FirstOrDefault(item => item.DefinitionId == dataDefinition.TypeId);
        }

        /// <summary>
        /// Adds an aspect for the definition. A default aspect template registered for its TypeId
        /// is preferred over a fresh ModuleAspect.
        /// </summary>
        private AppliedAspectBase AddNewAspect(AspectDefinitionBase aspectDefinition)
        {
            AppliedAspectBase newAspect;

            // Looked up once, before the local function runs, so both the responsive and the plain
            // branch use the same template result.
            AspectTemplate defaultAspectTemplate = DataContainer.GetDefaultAspectTemplate(aspectDefinition.TypeId);


            // The local function writes the captured newAspect and also returns it, so the outer
            // assignments just reassign the same value.
            AppliedAspectBase AddNewAspectCore()
            {
                if (defaultAspectTemplate != null)
                {
                    newAspect = DataContainer.AddNewAspect(defaultAspectTemplate);
                }
                else
                {
                    // Without a template, the aspect is built from the definition's TypeId and a
                    // new data object from CreateData.
                    var moduleAspect = new ModuleAspect
                    {
                        DefinitionId = aspectDefinition.TypeId,
                        Data = aspectDefinition.CreateData()
                    };
                    newAspect = DataContainer.AddNewAspect(moduleAspect);
                }
                return newAspect;
            }


            // When responsive, the addition is recorded in an invisible undo/redo area and
            // committed before the using block disposes it. Otherwise the container is changed
            // directly.
            if (ActiveComponentSetting.Instance.Responsive)
            {
                using (UndoRedoArea.StartInvisible("Add new aspect"))
                {
                    newAspect = AddNewAspectCore();
                    // Commit comes before disposal so the addition is kept; UndoRedoArea is
                    // resolved again at this point because the property resolves on every access.
                    UndoRedoArea.Commit();
                }
            }
            else
            {
                newAspect = AddNewAspectCore();
            }
            return newAspect;
        }

        /// <summary>
        /// Asks the container to create a result for the definition's TypeId, with the same
        /// responsive undo/redo wrapping as aspects.
        /// </summary>
        private ResultBase AddNewResult(ResultDefinitionBase resultDefinition)
        {
            ResultBase newResult;

            if (ActiveComponentSetting.Instance.Responsive)
            {
                using (UndoRedoArea.StartInvisible("Add new result"))
                {
                    newResult = DataContainer.AddNewResult(resultDefinition.TypeId);
                    UndoRedoArea.Commit();
                }
            }
            else
            {
                newResult = DataContainer.AddNewResult(resultDefinition.TypeId);
            }
            return newResult;
        }

        /// <summary>
        /// Builds a SettingsData with fresh definition data and registers it in the container,
        /// using the same undo/redo pattern.
        /// </summary>
        private SettingsData AddNewSettings(SettingsDefinitionBase settingsDefinition)
        {
            SettingsData settingsData;

            SettingsData AddNewSettingsCore()
            {
                settingsData = new SettingsData
                {
                    DefinitionId = settingsDefinition.TypeId,
                    Data = settingsDefinition.CreateData()
                };
                DataContainer.AddNewSettings(settingsData);
                return settingsData;
            }

            if (ActiveComponentSetting.Instance.Responsive)
            {
                using (UndoRedoArea.StartInvisible("Add new settings"))
                {
                    settingsData = AddNewSettingsCore();
                    UndoRedoArea.Commit();
                }
            }
            else
            {
                settingsData = AddNewSettingsCore();
            }
            return settingsData;
        }

        /// <summary>
        /// Resolves through GetUndoRedoArea on every read; nothing is cached.
        /// </summary>
        private UndoRedoArea UndoRedoArea => GetUndoRedoArea();

        /// <summary>
        /// Virtual so derived types can supply the area instead of the service locator.
        /// </summary>
        internal virtual UndoRedoArea GetUndoRedoArea()
        {
            return ServiceLocator.Container.Resolve<UndoRedoArea>();
        }


        /// <summary>
        /// Returns the payload for the definition, creating the applied entry if needed and
        /// initializing an INativeAccess payload. A null definition throws before the try block, so
        /// that ArgumentNullException is not swallowed.
        /// </summary>
        public virtual object GetData(DataDefinitionBase dataDefinition)
        {
            if (dataDefinition == null)
            {
                throw new ArgumentNullException("dataDefinition");
            }

            try
            {
                // Lookup, possible creation and initialization all happen under the container
                // lock, so two threads cannot both add the same missing entry.
                lock(DataContainer)
                {
                    var appliedData = GetAppliedData(dataDefinition, true);

                    var accessor = appliedData.Data as INativeAccess;
                    if (accessor != null)
                    {
                        accessor.Init(DataContainer, DataContainerContext);
                    }
                    return appliedData.Data;
                }
            }
            catch (SerializationException )
            {
                Logger.NotifyUserFormat(ErrorKey.DataCouldNotBeLoaded, dataDefinition.Caption);
                return null;
            }
            catch (ArgumentException )
            {
                Logger.NotifyUserFormat(ErrorKey.DataCouldNotBeLoaded, dataDefinition.Caption);
                return null;
            }
        }

        /// <summary>
        /// Variant read that always allows creating a missing result.
        /// </summary>
        public virtual object GetData(DataDefinitionBase dataDefinition, Variant variant)
        {
            return GetData(dataDefinition, variant, true);
        }

        /// <summary>
        /// Variant read. When createIfNotFound is false and no result entry exists, it returns
        /// null; aspects and settings are still created by CreateAppliedData.
        /// </summary>
        public virtual object GetData(DataDefinitionBase dataDefinition, Variant variant, bool createIfNotFound)
        {
            if (dataDefinition == null)
            {
                throw new ArgumentNullException("dataDefinition");
            }
            try
            {
                lock(DataContainer)
                {
                    var appliedData = GetAppliedData(dataDefinition, createIfNotFound);
                    if (appliedData != null)
                    {
                        var accessor = appliedData.GetData(variant) as INativeAccess;
                        if (accessor != null)
                        {
                            // The variant is passed to Init here, unlike the non-variant reads.
                            accessor.Init(DataContainer, DataContainerContext, variant);
                        }
                        return appliedData.GetData(variant);
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (SerializationException )
            {
                Logger.NotifyUserFormat(ErrorKey.DataCouldNotBeLoaded, dataDefinition.Caption);
                return null;
            }
            catch (ArgumentException )
            {
                Logger.NotifyUserFormat(ErrorKey.DataCouldNotBeLoaded, dataDefinition.Caption);
                return null;
            }
        }

        /// <summary>
        /// True only when the definition is known and a non-null variant value exists. Passing
        /// false keeps a missing result from being created, though a missing aspect or settings
        /// entry is still added while checking.
        /// </summary>
        public virtual bool HasData(Guid dataDefinitionId, Variant variant)
        {
            var definitionBase = this.DataDefinitionFilter.FindDataDefinition(dataDefinitionId);
            return definitionBase != null && this.GetData(definitionBase, variant, false) != null;
        }

        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", 
            Justification = "QRN: Generics cannot be used here, since the object type is only known at runtime")]
        public virtual bool TryGetData(Guid dataDefinitionId, out object data)
        {
            // The return value reports only whether the definition was found. data can still be
            // null when GetData caught a load error.
            var definitionBase = this.DataDefinitionFilter.FindDataDefinition(dataDefinitionId);
            bool dataFound = definitionBase != null;
            data = dataFound ? this.GetData(definitionBase) : null;
            return dataFound;
        }

        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", 
            Justification = "QRN: Generics cannot be used here, since the object type is only known at runtime")]
        public virtual bool TryGetData(Guid dataDefinitionId, Variant variant, out object data)
        {
            // Same contract as the Guid overload, but reads the variant value and may create a
            // missing result.
            var definitionBase = this.DataDefinitionFilter.FindDataDefinition(dataDefinitionId);
            bool dataFound = definitionBase != null;
            data = dataFound ? this.GetData(definitionBase, variant) : null;
            return dataFound;
        }

        /// <summary>
        /// Throwing wrapper: an unknown id raises a GardavikException with the id formatted in the
        /// current culture. A found definition with null data returns null.
        /// </summary>
        public virtual object GetData(Guid dataDefinitionId)
        {
            object data;
            if (!this.TryGetData(dataDefinitionId, out data))
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture, 
                    Properties.Resources.DataDefinitionWithIdNotFound, 
                    dataDefinitionId));

            return data;
        }

        /// <summary>
        /// Variant counterpart of the throwing Guid lookup.
        /// </summary>
        public virtual object GetData(Guid dataDefinitionId, Variant variant)
        {
            object data;
            if (!this.TryGetData(dataDefinitionId, variant, out data))
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture, 
                    Properties.Resources.DataDefinitionWithIdNotFound, 
                    dataDefinitionId));

            return data;
        }

        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", 
            Justification = "This method is used in situations where the type is only known at runtime.")]
        public virtual bool TryGetData(Type dataType, out object data)
        {
            var dataDefinition = DataDefinitionFilter.FindDataDefinition(dataType);
            bool dataFound = dataDefinition != null;
            data = dataFound ? GetData(dataDefinition) : null;
            return dataFound;
        }

        /// <summary>
        /// Null types are rejected up front; an unregistered type raises a GardavikException naming
        /// the type.
        /// </summary>
        public virtual object GetData(Type dataType)
        {
            if (dataType == null)
            {
                throw new ArgumentNullException("dataType");
            }

            object data;
            if (!TryGetData(dataType, out data))
            {
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.DataDefinitionWithDataTypeNotFound,
                    dataType.Name));
            }

            return data;
        }

        /// <summary>
        /// Casts the untyped result. If the data is null and TData is a non-nullable value type,
        /// the unboxing cast throws.
        /// </summary>
        public virtual TData GetData<TData>()
        {
            return (TData) GetData(typeof (TData));
        }

        #region SetData
        /// <summary>
        /// Id-based write helper: false when the id is unknown or the definition is not a result
        /// definition.
        /// </summary>
        private bool TrySetData(Guid dataDefinitionId, object data)
        {
            var definitionBase = DataDefinitionFilter.FindDataDefinition(dataDefinitionId);
            return definitionBase != null && TrySetData(definitionBase, data);
        }

        private bool TrySetData(Guid dataDefinitionId, Variant variant, object data)
        {
            var definitionBase = DataDefinitionFilter.FindDataDefinition(dataDefinitionId);
            return definitionBase != null && TrySetData(definitionBase, variant, data);
        }

        /// <summary>
        /// Throws the "not found" exception for an unknown id and also for aspect or settings ids,
        /// because TrySetData returns false for both.
        /// </summary>
        public virtual void SetData(Guid dataDefinitionId, object data)
        {
            if (!TrySetData(dataDefinitionId, data))
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.DataDefinitionWithIdNotFound,
                    dataDefinitionId));
        }

        /// <summary>
        /// Variant write with the same failure rule as the non-variant SetData.
        /// </summary>
        public virtual void SetData(Guid dataDefinitionId, Variant variant, object data)
        {
            if (!TrySetData(dataDefinitionId, variant, data))
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.DataDefinitionWithIdNotFound,
                    dataDefinitionId));
        }

        /// <summary>
        /// Type-based write helper, mirroring the id-based one.
        /// </summary>
        private bool TrySetData(Type dataType, object data)
        {
            var definitionBase = DataDefinitionFilter.FindDataDefinition(dataType);
            return definitionBase != null && TrySetData(definitionBase, data);
        }

        private bool TrySetData(Type dataType, Variant variant, object data)
        {
            var definitionBase = DataDefinitionFilter.FindDataDefinition(dataType);
            return definitionBase != null && TrySetData(definitionBase, variant, data);
        }

        /// <summary>
        /// Rejects a null type, then throws the data-type-not-found exception when no result
        /// definition matches the type.
        /// </summary>
        public virtual void SetData(Type dataType, object data)
        {
            if (dataType == null)
            {
                throw new ArgumentNullException("dataType");
            }
            if (!TrySetData(dataType, data))
            {
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.DataDefinitionWithDataTypeNotFound,
                    dataType.Name));
            }
        }

        /// <summary>
        /// Variant counterpart of the type-based SetData.
        /// </summary>
        public virtual void SetData(Type dataType, Variant variant, object data)
        {
            if (dataType == null)
            {
                throw new ArgumentNullException("dataType");
            }
            if (!TrySetData(dataType, variant, data))
            {
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.DataDefinitionWithDataTypeNotFound,
                    dataType.Name));
            }
        }
        #endregion SetData

        [SuppressMessage("Microsoft.Design", "CA1007:UseGenericsWhereAppropriate", 
            Justification = "This method is used in situations where the type is only known at runtime.")]
        public bool TryGetData(Type dataType, Variant variant, out object data)
        {
            var dataDefinition = this.DataDefinitionFilter.FindDataDefinition(dataType);
            bool dataFound = dataDefinition != null;
            data = dataFound ? this.GetData(dataDefinition, variant) : null;
            return dataFound;
        }

        /// <summary>
        /// Not virtual; the throwing wrapper over the type-and-variant lookup.
        /// </summary>
        public object GetData(Type dataType, Variant variant)
        {
            if (dataType == null)
            {
                throw new ArgumentNullException("dataType");
            }

            object data;
            if (!TryGetData(dataType, variant, out data))
            {
                throw new GardavikException(string.Format(
                    CultureInfo.CurrentCulture,
                    Properties.Resources.DataDefinitionWithDataTypeNotFound,
                    dataType.Name));
            }

            return data;
        }

        /// <summary>
        /// Typed variant read; the same null and value-type cast rule applies as for
        /// GetData&lt;TData&gt;().
        /// </summary>
        public virtual TData GetData<TData>(Variant variant)
        {
            return (TData) GetData(typeof (TData), variant);
        }

        #endregion Methods 
    }

    //----------------------------------------------------------------
    //----------------------------------------------------------------
    //----------------------------------------------------------------

    public class TableDefinitionFilter : DefinitionFilter<TableDefinitionBase, ModuleBase>
    {
        /// <summary>
        /// Supplies the active modules to the base DefinitionFilter, which collects table
        /// definitions from them.
        /// </summary>
        public TableDefinitionFilter(ReadOnlyObservableCollection<ModuleBase> activeModules)
            : base(activeModules) 
        {
        }

        /// <summary>
        /// Passes null modules to the base; only derived types can use it.
        /// </summary>
        protected TableDefinitionFilter()
            : base(null)
        {
        }

        /// <summary>
        /// Tells the base filter where each module keeps its table definitions.
        /// </summary>
        protected internal override ICollection<TableDefinitionBase> GetContainerDefinitions(ModuleBase container)
        {
            if (container == null)
            {
                throw new ArgumentNullException("container");
            }
            return container.TableDefinitions;
        }

        /// <summary>
        /// Always throws, reporting the definition caption and the type names of the first two
        /// modules. containers must therefore hold at least two entries.
        /// </summary>
        protected internal override void ValidateMultipleUse(
            TableDefinitionBase definition,
            Collection<ModuleBase> containers)
        {
            throw new DiagnosticException(ErrorKey.DefinitionUsedInMultipleModules, (ICollection)new[]
            {
                definition.Caption,
                containers[0].TypeName,
                containers[1].TypeName
            });
        }

        /// <summary>
        /// Finds the table definition with the specified definition ID.
        /// </summary>
        /// <param name="definitionId">The definition ID.</param>
        /// <returns>The table definition with the specified ID, or <b>null</b>
        /// if no such definition was found.</returns>
        public virtual TableDefinitionBase FindTableDefinition(Guid definitionId)
        {
            // SingleOrDefault throws InvalidOperationException if two definitions share the id,
            // and returns null if none does.
            return Definitions.SingleOrDefault(
                definition => definition.TypeId == definitionId);
        }
    }

    //----------------------------------------------------------------
    //----------------------------------------------------------------
    //----------------------------------------------------------------

    public class SourceToTarget
    {
        #region Fields (1) 

        /// <summary>
        /// The declared member type; values are checked against it and TargetType is derived from
        /// it.
        /// </summary>
        private readonly Type _sourcePropertyType;

        #endregion Fields 

        #region Constructors (1) 

        /// <summary>
        /// The type is required because every validation and TargetType depends on it.
        /// </summary>
        public SourceToTarget(Type sourcePropertyType)
        {
            if(sourcePropertyType == null)
            {
                throw new ArgumentNullException(nameof(sourcePropertyType));
            }
            _sourcePropertyType = sourcePropertyType;
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// The nullable form of the source type. For example, a member of type int yields int? so
        /// missing values can be shown.
        /// </summary>
        public virtual Type TargetType
        {
            get { return _sourcePropertyType.GetNullableVersion(); }
        }

        #endregion Properties 

        #region Methods (5) 

        // Public Methods (2) 

        public virtual object GetTargetValue(object sourceValue)
        {
            ValidateSourceValue(sourceValue);
            return sourceValue;
        }

        // Protected Methods (2) 
        protected void ValidateSourceValue(object sourceValue)
        {
            if (sourceValue == null)
                return;
            
            if (!_sourcePropertyType.IsInstanceOfType(sourceValue))
            {
                throw new InvalidOperationException("Source value has an invalid type");
            }
        }
        /// <summary>
        /// Converts by formatting the value with the invariant culture and parsing it back as a
        /// double. For example, the int 42 becomes "42" and then 42.0. A null value formats as an
        /// empty string, fails to parse, and yields null.
        /// </summary>
        public virtual double? GetNumericValue(object sourceValue)
        {
            ValidateNumericSourceValue(sourceValue);

            double number;
            // NumberStyles.Any with invariant formatting accepts signs, thousands separators,
            // exponents and currency symbols, so invariant output of numeric types parses back.
            if (
                !double.TryParse(
                    Convert.ToString(sourceValue, CultureInfo.InvariantCulture),
                    NumberStyles.Any,
                    NumberFormatInfo.InvariantInfo,
                    out number))
            {
                return null;
            }
            return number;
        }

        /// <summary>
        /// Numeric conversion requires both a value of the right type and a numeric source type; a
        /// non-numeric type throws even when the value is null.
        /// </summary>
        protected virtual void ValidateNumericSourceValue(object sourceValue)
        {
            ValidateSourceValue(sourceValue);
            if (!_sourcePropertyType.IsNumeric())
            {
                throw new InvalidOperationException("Source value is not numeric");
            }
        }

        #endregion Methods 
    }

    //----------------------------------------------------------------
    //----------------------------------------------------------------
    //----------------------------------------------------------------

    public class SourceToTargetConverter
    {
        #region Methods (6) 

        // Public Methods (4) 

        internal virtual SourceToTarget CreateSourceToTarget(Type memberType)
        {
            if (memberType == null)
            {
                throw new ArgumentNullException("memberType");
            }

            SourceToTarget domainValueTypeToTarget;
            // All three probes run before any is chosen, so a matching converter may be built and
            // discarded; the if chain below fixes the precedence.
            bool isDomainValueType = TryGetDomainValueTypeToTarget(memberType, out domainValueTypeToTarget);

            SourceToTarget enumTypeToTarget;
            bool isEnumType = TryGetEnumTypeToTarget(memberType, out enumTypeToTarget);

            SourceToTarget boolTypeToTarget;
            bool isBoolType = TryGetBoolTypeToTarget(memberType, out boolTypeToTarget);

            if (isDomainValueType)
            {
                return domainValueTypeToTarget;
            }

            if (isEnumType)
            {
                return enumTypeToTarget;
            }

            if (isBoolType)
            {
                return boolTypeToTarget;
            }

            // The fallback keeps the original, possibly nullable, type, whereas the specialized
            // converters receive the non-nullable version.
            return new SourceToTarget(memberType);
        }

        private static bool TryGetDomainValueTypeToTarget(
            Type memberType,
            out SourceToTarget domainValueTypeToTarget)
        {
            // Stripping nullability first lets int? or MyEnum? match the same converters as their
            // underlying types.
            var nonNullableMemberType = memberType.GetNonNullableVersion();
            var isDomainValueType = DomainValueTypeToTarget.Accepts(nonNullableMemberType);
            domainValueTypeToTarget = isDomainValueType
                                          ? new DomainValueTypeToTarget(nonNullableMemberType)
                                          : null;
            return isDomainValueType;
        }

        private static bool TryGetEnumTypeToTarget(
            Type memberType,
            out SourceToTarget enumTypeToTarget)
        {
            var nonNullableMemberType = memberType.GetNonNullableVersion();
            var isEnumType = EnumTypeToTarget.Accepts(nonNullableMemberType);
            enumTypeToTarget = isEnumType
                                   ? new EnumTypeToTarget(nonNullableMemberType)
                                   : null;
            return isEnumType;
        }

        private static bool TryGetBoolTypeToTarget(
            Type memberType,
            out SourceToTarget boolTypeToTarget)
        {
            var nonNullableMemberType = memberType.GetNonNullableVersion();
            bool isBoolType = BoolTypeToTarget.Accepts(nonNullableMemberType);
            // The bool converter takes no type argument, so bool and bool? get the same converter.
            boolTypeToTarget =
                isBoolType
                    ? new BoolTypeToTarget()
                    : null;
            return isBoolType;
        }

        /// <summary>
        /// Reports the column type for display by building the converter for DisplayMemberType and
        /// reading its TargetType.
        /// </summary>
        public virtual Type ConvertType(MemberDefinition memberDefinition)
        {
            if (memberDefinition == null)
            {
                throw new ArgumentNullException("memberDefinition");
            }

            return CreateSourceToTarget(memberDefinition.DisplayMemberType).TargetType;
        }

        /// <summary>
        /// Display path: reads the display member value and converts it with the display type's
        /// converter.
        /// </summary>
        public virtual object ConvertValue(MemberDefinition memberDefinition, object sourceData)
        {
            var sourceMemberValue = GetSourceMemberValue(memberDefinition, true, sourceData);
            return CreateSourceToTarget(memberDefinition.DisplayMemberType).GetTargetValue(sourceMemberValue);
        }

        /// <summary>
        /// Numeric path: uses the raw member value and MemberType, not the display variants, then
        /// parses to double.
        /// </summary>
        public virtual double? ConvertValueToNumeric(MemberDefinition memberDefinition, object sourceData)
        {
            var sourceMemberValue = GetSourceMemberValue(memberDefinition, false, sourceData);
            return CreateSourceToTarget(memberDefinition.MemberType).GetNumericValue(sourceMemberValue);
        }

        /// <summary>
        /// The forDisplay flag selects between the display and raw member accessors; a failed
        /// lookup throws naming the member, and the returned value itself may be null.
        /// </summary>
        private static object GetSourceMemberValue(
            MemberDefinition memberDefinition,
            bool forDisplay,
            object sourceData)
        {
            object result;
            if (!(forDisplay
                      ? memberDefinition.TryGetDisplayMemberValue(sourceData, out result)
                      : memberDefinition.TryGetMemberValue(sourceData, out result)))
            {
                throw new InvalidOperationException(string.Format(
                    CultureInfo.InvariantCulture,
                    "Source class member '{0}' not found.",
                    memberDefinition.MemberName));
            }
            return result;
        }

        #endregion Methods 
    }
}
