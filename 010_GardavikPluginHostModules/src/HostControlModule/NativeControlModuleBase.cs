/*
 * Registers a photovoltaic aspect definition and a building-control aspect definition, and keeps
 * both pointed at whichever BuildingGroupDefinition appears in the external definitions handed to
 * Init. Init must create both aspects before ProcessHostDefinitions runs, because linking a group
 * writes into both aspect objects. After an initial scan, the module follows the collection's
 * change events: additions link a group, removals or a reset unlink it, and a reset then rescans
 * the whole collection. Dispose unhooks the event handler and clears the group from both aspects.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using Gardavik.Plugin.Framework;
using Gardavik.Plugin.HostModules.HostBuildingModule;
using Gardavik.Plugin.HostModules.Properties;

namespace Gardavik.Plugin.HostModules.HostControlModule
{
    public abstract class NativeControlModuleBase : ModuleBase, IDisposable
    {
        /// <summary>
        /// Kept so that a Reset event can rescan the whole collection and Dispose can detach the
        /// handler; null when Init received null, in which case no group is ever linked.
        /// </summary>
        private ReadOnlyObservableCollection<DefinitionBase> _externalDefinitions;
        private BuildingPhotovoltaicAspectDefinitionBase _buildingPhotovoltaicAspectDefinition;
        private BuildingControlAspectDefinitionBase _buildingControlAspectDefinition;
        /// <summary>
        /// The group currently linked into both aspect definitions, or null;
        /// RemoveExternalDefinitions() and Dispose test it to decide whether anything needs
        /// clearing.
        /// </summary>
        private BuildingGroupDefinition _buildingGroupDefinition;

        public override void Init(ReadOnlyObservableCollection<DefinitionBase> externalDefinitions)
        {
            _externalDefinitions = externalDefinitions;
            _buildingPhotovoltaicAspectDefinition = CreateBuildingPhotovoltaicAspectDefinition();
            AspectDefinitions.Add(_buildingPhotovoltaicAspectDefinition);
            _buildingControlAspectDefinition = CreateBuildingControlAspectDefinition();
            AspectDefinitions.Add(_buildingControlAspectDefinition);
            // This call must come after both aspect fields are set, because linking a group
            // dereferences them and an earlier call would throw NullReferenceException.
            ProcessHostDefinitions();
        }

        protected internal abstract BuildingPhotovoltaicAspectDefinitionBase CreateBuildingPhotovoltaicAspectDefinition();

        protected internal abstract BuildingControlAspectDefinitionBase CreateBuildingControlAspectDefinition();

        private void ProcessHostDefinitions()
        {
            if(_externalDefinitions != null) {
                ((INotifyCollectionChanged)_externalDefinitions).CollectionChanged += ExternalDefinitionsOnCollectionChanged;
                AddExternalDefinitions(_externalDefinitions);
            }
        }

        private void ExternalDefinitionsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // Only Add, Remove and Reset are handled; Replace and Move fall to the default branch,
            // which throws InvalidOperationException.
            switch(notifyCollectionChangedEventArgs.Action) {
                case NotifyCollectionChangedAction.Add:
                    AddExternalDefinitions(notifyCollectionChangedEventArgs.NewItems.Cast<DefinitionBase>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    RemoveExternalDefinitions(notifyCollectionChangedEventArgs.OldItems.Cast<DefinitionBase>());
                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Reset carries no item lists, so the current link is cleared first and then
                    // the whole stored collection is scanned again; for example, a collection
                    // cleared to empty leaves both aspects with a null group.
                    RemoveExternalDefinitions();
                    AddExternalDefinitions(_externalDefinitions);
                    break;
                default:
                    throw new InvalidOperationException(
                        string.Format(CultureInfo.CurrentCulture, Resources.Exception_ValueNotHandledFormat,
                            notifyCollectionChangedEventArgs.Action));
            }
        }

        private void AddExternalDefinitions(IEnumerable<DefinitionBase> definitions)
        {
            // SingleOrDefault returns null when the batch holds no BuildingGroupDefinition and
            // throws InvalidOperationException when it holds two or more; a group that is found
            // replaces any group linked earlier.
            BuildingGroupDefinition buildingGroupDefinition = definitions?.OfType<BuildingGroupDefinition>().SingleOrDefault();
            if(buildingGroupDefinition != null) {
                AddBuildingGroupDefinition(buildingGroupDefinition);
            }
        }

        private void AddBuildingGroupDefinition(BuildingGroupDefinition buildingGroupDefinition)
        {
            _buildingGroupDefinition = buildingGroupDefinition;
            AddDataDefinitionsToBuildingGroupDefinition(buildingGroupDefinition);
        }

        private void AddDataDefinitionsToBuildingGroupDefinition(BuildingGroupDefinition buildingGroupDefinition)
        {
            // Both aspects compute their CouplingSpecification from this property on every read,
            // so setting it here changes their coupling at once.
            _buildingPhotovoltaicAspectDefinition.BuildingGroupDefinition = buildingGroupDefinition;
            _buildingControlAspectDefinition.BuildingGroupDefinition = buildingGroupDefinition;
        }

        private void RemoveExternalDefinitions(IEnumerable<DefinitionBase> definitions)
        {
            // Any BuildingGroupDefinition among the removed items clears the link, and two or more
            // in one batch make SingleOrDefault throw.
            BuildingGroupDefinition buildingGroupDefinition = definitions?.OfType<BuildingGroupDefinition>().SingleOrDefault();
            if(buildingGroupDefinition != null) {
                RemoveBuildingGroupDefinition();
            }
        }

        private void RemoveExternalDefinitions()
        {
            if(_buildingGroupDefinition != null) {
                RemoveBuildingGroupDefinition();
            }
        }

        private void RemoveBuildingGroupDefinition()
        {
            _buildingGroupDefinition = null;
            RemoveDataDefinitionsFromBuildingGroupDefinition();
        }

        private void RemoveDataDefinitionsFromBuildingGroupDefinition()
        {
            _buildingPhotovoltaicAspectDefinition.BuildingGroupDefinition = null;
            _buildingControlAspectDefinition.BuildingGroupDefinition = null;
        }

        protected virtual void Dispose(bool disposing)
        {
            // With false nothing is done; the handler and aspect links are released only on an
            // explicit Dispose.
            if(!disposing) {
                return;
            }

            if(_externalDefinitions != null) {
                ((INotifyCollectionChanged)_externalDefinitions).CollectionChanged -= ExternalDefinitionsOnCollectionChanged;
            }

            if(_buildingGroupDefinition != null) {
                RemoveDataDefinitionsFromBuildingGroupDefinition();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public override IEnumerable<DefinitionBase> GetExposedDefinitions()
        {
            // Lazy iterator that reads the fields when enumerated, so enumerating before Init
            // yields two nulls.
            yield return _buildingPhotovoltaicAspectDefinition;
            yield return _buildingControlAspectDefinition;
        }

        public override IEnumerable<Type> RequiredExternalDefinitionTypes {
            // Names BuildingGroupDefinition as the one external type this module needs; it is the
            // type that AddExternalDefinitions looks for.
            get { yield return typeof(BuildingGroupDefinition); }
        }

        public override CalculationDefinitionBase CalculationDefinition {
            get { return null; }
        }

        public override ReportDefinitionBase DefaultReportDefinition {
            get { return null; }
        }
    }
}
