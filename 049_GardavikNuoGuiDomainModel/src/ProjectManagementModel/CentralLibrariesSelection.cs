namespace Gardavik.NuoGui.DomainModel.ProjectManagementModel
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using Gardavik.ComponentModel.DataAnnotations;
    using Gardavik.NuoGui.DomainModel.Aspects;
    using Gardavik.NuoGui.DomainModel.Components;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.GeneralModel;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library;
    using Gardavik.NuoGui.DomainModel.Library.Collections;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.Library.DomainProperty;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingControlModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.BuildingRequirementsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
    using Gardavik.NuoGui.DomainModel.QuantityTypeModel;
    using Gardavik.NuoGui.DomainModel.Properties;
    using Res = Gardavik.NuoGui.DomainModel.Properties.Resources;

    /// <summary>
    /// Holds the selected central libraries and templates.
    /// </summary>
    [Serializable]
    [TypeName(Name = "CentralLibrariesSelection", ResourceType = typeof(PublicResources))]
    public class CentralLibrariesSelection : NamedDomainObject, IDomainObjectContainer, ILibraries, ITemplates, ILibraryItemUser
    {
        #region fields
        private readonly DomainProperty<IAssociationCollection<IhgPersons>> _ihgPersonsLibrary;
        private readonly DomainProperty<IAssociationCollection<IhgEquipment>> _ihgEquipmentLibrary;
        private readonly DomainProperty<IAssociationCollection<IhgLighting>> _ihgLightingLibrary;
        private readonly DomainProperty<IAssociationCollection<StateSchedule>> _stateScheduleLibrary;
        private readonly DomainProperty<IAssociationCollection<FractionSchedule>> _fractionScheduleLibrary;
        private readonly DomainProperty<IAssociationCollection<OperationModeSchedule>> _operationModeScheduleLibrary;
        private readonly DomainProperty<IAssociationCollection<Material>> _materialLibrary;
        private readonly DomainProperty<IAssociationCollection<Construction>> _constructionLibrary;
        private readonly DomainProperty<IAssociationCollection<Ahu>> _ahuLibrary;
        private readonly DomainProperty<IAssociationCollection<DistributionNet>> _distributionNetLibrary;
        private readonly DomainProperty<IAssociationCollection<DistributionDhw>> _distributionDhwLibrary;
        private readonly DomainProperty<IAssociationCollection<Generation>> _generationLibrary;
        private readonly DomainProperty<IAssociationCollection<SolarCollector>> _solarCollectorLibrary;
        private readonly DomainProperty<IAssociationCollection<PhotoVoltaicOnly>> _photoVoltaicLibrary;
        
        private readonly DomainProperty<IAssociationCollection<OrganizationTemplate>> _organisationTemplates;
        private readonly DomainProperty<IAssociationCollection<VentilationTemplate>> _ventilationTemplates;
        private readonly DomainProperty<IAssociationCollection<EmissionTemplate>> _emissionTemplates;
        private readonly DomainProperty<IAssociationCollection<ArchitecturalTemplate>> _architecturalTemplates;
        private readonly DomainProperty<IAssociationCollection<RoomRequirementsTemplate>> _roomRequirementsTemplates;
        private readonly DomainProperty<IAssociationCollection<EmissionDhwTemplate>> _emissionDhwTemplates;
        private readonly DomainProperty<IAssociationCollection<BuildingRequirementsTemplate>> _buildingRequirementsTemplates;
        private readonly DomainProperty<IAssociationCollection<BuildingControlTemplate>> _buildingControlTemplates;
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CentralLibrariesSelection"/> class.
        /// Calls the base constructor of <see cref="NamedDomainObject"/>.
        /// </summary>
        public CentralLibrariesSelection() : base("[profiel]")
        {
            // Each property name string must match the public property that wraps the field.
            this._ihgPersonsLibrary = this.CreateNonCompositeAssociationCollectionProperty<IhgPersons>("IhgPersonsLibrary");
            this._ihgEquipmentLibrary = this.CreateNonCompositeAssociationCollectionProperty<IhgEquipment>("IhgEquipmentLibrary");
            this._ihgLightingLibrary = this.CreateNonCompositeAssociationCollectionProperty<IhgLighting>("IhgLightingLibrary");
            this._stateScheduleLibrary = this.CreateNonCompositeAssociationCollectionProperty<StateSchedule>("StateScheduleLibrary");
            this._fractionScheduleLibrary = this.CreateNonCompositeAssociationCollectionProperty<FractionSchedule>("FractionScheduleLibrary");
            this._operationModeScheduleLibrary = this.CreateNonCompositeAssociationCollectionProperty<OperationModeSchedule>("OperationModeScheduleLibrary");
            this._materialLibrary = this.CreateNonCompositeAssociationCollectionProperty<Material>("MaterialLibrary");
            this._constructionLibrary = this.CreateNonCompositeAssociationCollectionProperty<Construction>("ConstructionLibrary");
            this._ahuLibrary = this.CreateNonCompositeAssociationCollectionProperty<Ahu>("AhuLibrary");
            this._distributionNetLibrary = this.CreateNonCompositeAssociationCollectionProperty<DistributionNet>("DistributionNetLibrary");
            this._distributionDhwLibrary = this.CreateNonCompositeAssociationCollectionProperty<DistributionDhw>("DistributionDhwLibrary");
            this._generationLibrary = this.CreateNonCompositeAssociationCollectionProperty<Generation>("GenerationLibrary");
            this._solarCollectorLibrary = this.CreateNonCompositeAssociationCollectionProperty<SolarCollector>("SolarCollectorLibrary");
            this._photoVoltaicLibrary = this.CreateNonCompositeAssociationCollectionProperty<PhotoVoltaicOnly>("PhotoVoltaicLibrary");

            // The order in which the fields are created has no effect on lookups, copying or
            // membership tests; each has its own fixed order in the methods below.
            this._organisationTemplates = this.CreateNonCompositeAssociationCollectionProperty<OrganizationTemplate>("OrganisationTemplates");
            this._ventilationTemplates = this.CreateNonCompositeAssociationCollectionProperty<VentilationTemplate>("VentilationTemplates");
            this._emissionTemplates = this.CreateNonCompositeAssociationCollectionProperty<EmissionTemplate>("EmissionTemplates");
            this._emissionDhwTemplates = this.CreateNonCompositeAssociationCollectionProperty<EmissionDhwTemplate>("EmissionDhwTemplates");
            this._architecturalTemplates = this.CreateNonCompositeAssociationCollectionProperty<ArchitecturalTemplate>("ArchitecturalTemplates");
            this._roomRequirementsTemplates = this.CreateNonCompositeAssociationCollectionProperty<RoomRequirementsTemplate>("RoomRequirementsTemplates");
            this._buildingRequirementsTemplates = this.CreateNonCompositeAssociationCollectionProperty<BuildingRequirementsTemplate>("BuildingRequirementsTemplates");
            this._buildingControlTemplates = this.CreateNonCompositeAssociationCollectionProperty<BuildingControlTemplate>("BuildingControlTemplates");
        }
        #endregion

        #region static methods
        /// <summary>
        /// Creates a non composite only (non cascading) collection for partly filling the <see cref="CentralLibrariesSelection"/>.
        /// </summary>
        /// <typeparam name="T">The contents type.</typeparam>
        /// <param name="propertyName">The name of the property to create.</param>
        /// <returns>A <see cref="IAssociationCollection{T}"/> property with all elements belonging to this <see cref="CentralLibrariesSelection"/>.</returns>
        private DomainProperty<IAssociationCollection<T>> CreateNonCompositeAssociationCollectionProperty<
            T>(string propertyName) where T : DomainObject
        {
            // Each property starts with its own new, empty collection, so instances never share a
            // collection. Per the summary, these associations do not cascade.
            return new DomainProperty<IAssociationCollection<T>>(propertyName, false, new AssociationCollection<T>());
        }
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the <see cref="IhgPersons"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="IhgPersons"/> object.
        /// </value>
        public virtual IAssociationCollection<IhgPersons> IhgPersonsLibrary { get { return this._ihgPersonsLibrary.Value; } set { this._ihgPersonsLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="IhgEquipment"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="IhgEquipment"/> object.
        /// </value>
        public virtual IAssociationCollection<IhgEquipment> IhgEquipmentLibrary { get { return this._ihgEquipmentLibrary.Value; } set { this._ihgEquipmentLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="IhgLighting"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="IhgLighting"/> object.
        /// </value>
        public virtual IAssociationCollection<IhgLighting> IhgLightingLibrary { get { return this._ihgLightingLibrary.Value; } set { this._ihgLightingLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="StateSchedule"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="StateSchedule"/> object.
        /// </value>
        public virtual IAssociationCollection<StateSchedule> StateScheduleLibrary { get { return this._stateScheduleLibrary.Value; } set { this._stateScheduleLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="FractionSchedule"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="FractionSchedule"/> object.
        /// </value>
        public virtual IAssociationCollection<FractionSchedule> FractionScheduleLibrary { get { return this._fractionScheduleLibrary.Value; } set { this._fractionScheduleLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="OperationModeSchedule"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="OperationModeSchedule"/> object.
        /// </value>
        public virtual IAssociationCollection<OperationModeSchedule> OperationModeScheduleLibrary { get { return this._operationModeScheduleLibrary.Value; } set { this._operationModeScheduleLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="Material"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="Material"/> object.
        /// </value>
        public virtual IAssociationCollection<Material> MaterialLibrary { get { return this._materialLibrary.Value; } set { this._materialLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="Construction"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="Construction"/> object.
        /// </value>
        public virtual IAssociationCollection<Construction> ConstructionLibrary { get { return this._constructionLibrary.Value; } set { this._constructionLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="Ahu"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="Ahu"/> object.
        /// </value>
        public virtual IAssociationCollection<Ahu> AhuLibrary { get { return this._ahuLibrary.Value; } set { this._ahuLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="DistributionNet"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="DistributionNet"/> object.
        /// </value>
        public virtual IAssociationCollection<DistributionNet> DistributionNetLibrary { get { return this._distributionNetLibrary.Value; } set { this._distributionNetLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="DistributionDhw"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="DistributionDhw"/> object.
        /// </value>
        public virtual IAssociationCollection<DistributionDhw> DistributionDhwLibrary { get { return this._distributionDhwLibrary.Value; } set { this._distributionDhwLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="Generation"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="Generation"/> object.
        /// </value>
        public virtual IAssociationCollection<Generation> GenerationLibrary { get { return this._generationLibrary.Value; } set { this._generationLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="SolarCollector"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="SolarCollector"/> object.
        /// </value>
        public virtual IAssociationCollection<SolarCollector> SolarCollectorLibrary { get { return this._solarCollectorLibrary.Value; } set { this._solarCollectorLibrary.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="PhotoVoltaicOnly"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="PhotoVoltaicOnly"/> object.
        /// </value>
        public virtual IAssociationCollection<PhotoVoltaicOnly> PhotoVoltaicLibrary { get { return this._photoVoltaicLibrary.Value; } set { this._photoVoltaicLibrary.Value = value; } }
        
        /// <summary>
        /// Gets or sets the <see cref="OrganisationTemplates"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="OrganisationTemplates"/> object.
        /// </value>
        public virtual IAssociationCollection<OrganizationTemplate> OrganisationTemplates { get { return this._organisationTemplates.Value; } set { this._organisationTemplates.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="VentilationTemplates"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="VentilationTemplates"/> object.
        /// </value>
        public virtual IAssociationCollection<VentilationTemplate> VentilationTemplates { get { return this._ventilationTemplates.Value; } set { this._ventilationTemplates.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="EmissionTemplate"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="EmissionTemplate"/> object.
        /// </value>
        public virtual IAssociationCollection<EmissionTemplate> EmissionTemplates { get { return this._emissionTemplates.Value; } set { this._emissionTemplates.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="ArchitecturalTemplates"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="ArchitecturalTemplates"/> object.
        /// </value>
        public virtual IAssociationCollection<ArchitecturalTemplate> ArchitecturalTemplates { get { return this._architecturalTemplates.Value; } set { this._architecturalTemplates.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="RoomRequirementsTemplates"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="RoomRequirementsTemplates"/> object.
        /// </value>
        public virtual IAssociationCollection<RoomRequirementsTemplate> RoomRequirementsTemplates { get { return this._roomRequirementsTemplates.Value; } set { this._roomRequirementsTemplates.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="EmissionDhwTemplates"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="EmissionDhwTemplates"/> object.
        /// </value>
        public virtual IAssociationCollection<EmissionDhwTemplate> EmissionDhwTemplates { get { return this._emissionDhwTemplates.Value; } set { this._emissionDhwTemplates.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="BuildingRequirementsTemplates"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="BuildingRequirementsTemplates"/> object.
        /// </value>
        public virtual IAssociationCollection<BuildingRequirementsTemplate> BuildingRequirementsTemplates { get { return this._buildingRequirementsTemplates.Value; } set { this._buildingRequirementsTemplates.Value = value; } }

        /// <summary>
        /// Gets or sets the <see cref="BuildingControlTemplate"/> central library object.
        /// </summary>
        /// <value>
        /// A <see cref="BuildingControlTemplate"/> object.
        /// </value>
        public virtual IAssociationCollection<BuildingControlTemplate> BuildingControlTemplates { get { return this._buildingControlTemplates.Value; } set { this._buildingControlTemplates.Value = value; } }
        #endregion

        #region methods

        /// <summary>
        /// Gets the container for the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns>The container.</returns>
        public virtual IContainerOfObjectsWithHashCode GetContainerByType(Type type)
        {
            // Checked here because the private lookups call Equals on the type without testing it
            // for null.
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // The library lookup runs first and the template lookup only gets a chance when it
            // returns null. A type found in neither set gives null, not an exception, so callers
            // must handle a null container.
            return this.GetContainerByTypeForLibraries(type) ?? this.GetContainerByTypeForTemplates(type);
        }

        /// <summary>
        /// Gets the container for the libraries.
        /// </summary> 
        /// <param name="T">The type</param>
        /// <returns>The container.</returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity",
            Justification = "All if statements are necessary for correcting the data of the central libraries.")]
        private IContainerOfObjectsWithHashCode GetContainerByTypeForLibraries(Type T)
        {
            // Stays null when no branch matches, which tells GetContainerByType to try the
            // templates next.
            IContainerOfObjectsWithHashCode container = null;
            // Matching uses Type.Equals, so only the exact type counts. A subclass or a runtime
            // proxy type of Material would not match and falls through to the template lookup,
            // which then also returns null.
            if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.Material)))
            {
                container = this.MaterialLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel.Construction)))
            {
                container = this.ConstructionLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.IhgPersons)))
            {
                container = this.IhgPersonsLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.IhgEquipment)))
            {
                container = this.IhgEquipmentLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel.IhgLighting)))
            {
                container = this.IhgLightingLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.GeneralModel.StateSchedule)))
            {
                container = this.StateScheduleLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.GeneralModel.FractionSchedule)))
            {
                container = this.FractionScheduleLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.GeneralModel.OperationModeSchedule)))
            {
                container = this.OperationModeScheduleLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.Ahu)))
            {
                container = this.AhuLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.DistributionNet)))
            {
                container = this.DistributionNetLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.DistributionDhw)))
            {
                container = this.DistributionDhwLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.Generation)))
            {
                container = this.GenerationLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.SolarCollector)))
            {
                container = this.SolarCollectorLibrary;
            }
            else if (T.Equals(typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.PhotoVoltaicOnly)))
            {
                container = this.PhotoVoltaicLibrary;
            }

            return container;
        }

        /// <summary>
        /// Gets the container for the templates.
        /// </summary>
        /// <param name="T">The type</param>
        /// <returns>The container.</returns>
        private IContainerOfObjectsWithHashCode GetContainerByTypeForTemplates(Type T)
        {
            // Stays null when no branch matches, so GetContainerByType returns null for a type
            // that is neither a library nor a template type.
            IContainerOfObjectsWithHashCode container = null;
            // As with the libraries, matching is on the exact type only; derived or proxy types
            // are not recognised.
            if (T.Equals(typeof(OrganizationTemplate)))
            {
                container = this.OrganisationTemplates;
            }
            else if (T.Equals(typeof(VentilationTemplate)))
            {
                container = this.VentilationTemplates;
            }
            else if (T.Equals(typeof(EmissionTemplate)))
            {
                container = this.EmissionTemplates;
            }
            else if (T.Equals(typeof(EmissionDhwTemplate)))
            {
                container = this.EmissionDhwTemplates;
            }
            else if (T.Equals(typeof(ArchitecturalTemplate)))
            {
                container = this.ArchitecturalTemplates;
            }
            else if (T.Equals(typeof(RoomRequirementsTemplate)))
            {
                container = this.RoomRequirementsTemplates;
            }
            else if (T.Equals(typeof(BuildingRequirementsTemplate)))
            {
                container = this.BuildingRequirementsTemplates;
            }
            else if (T.Equals(typeof(BuildingControlTemplate)))
            {
                container = this.BuildingControlTemplates;
            }

            return container;
        }

        /// <summary>
        /// Copies all libraries or templates, based on the copy reference flag.
        /// </summary>
        /// <param name="destination">Specifies where it should be copied to.</param>
        /// <param name="copyReferenceOnly">Flag if only the reference should be copied or the full object graph.</param>
        /// <returns>Which type was copied.</returns>
        public virtual List<CopiedType> CopyAllItems(IDomainObjectContainer destination, bool copyReferenceOnly)
        {
            // Collects one CopiedType for each non-empty library or template collection. Empty
            // collections add nothing, so the list can be empty.
            List<CopiedType> copiedTypes = new List<CopiedType>();

            // Libraries are copied first, then templates, each in a fixed order. The returned list
            // keeps that order.
            CopiedType libraryCopy = CopyAllItems(this.ConstructionLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.FractionScheduleLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.IhgEquipmentLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.IhgLightingLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.IhgPersonsLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.MaterialLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.OperationModeScheduleLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.StateScheduleLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.AhuLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.DistributionNetLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.DistributionDhwLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.GenerationLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.SolarCollectorLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            libraryCopy = CopyAllItems(this.PhotoVoltaicLibrary, destination, copyReferenceOnly);
            if (libraryCopy != null)
            {
                copiedTypes.Add(libraryCopy);
            }

            // Templates are copied only after all libraries have been copied.
            CopiedType templateCopy = CopyAllItems(this.ArchitecturalTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            templateCopy = CopyAllItems(this.BuildingControlTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            templateCopy = CopyAllItems(this.BuildingRequirementsTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            templateCopy = CopyAllItems(this.EmissionTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            templateCopy = CopyAllItems(this.EmissionDhwTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            templateCopy = CopyAllItems(this.OrganisationTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            templateCopy = CopyAllItems(this.RoomRequirementsTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            templateCopy = CopyAllItems(this.VentilationTemplates, destination, copyReferenceOnly);
            if (templateCopy != null)
            {
                copiedTypes.Add(templateCopy);
            }

            return copiedTypes;
        }

        /// <summary>
        /// Copies the items in the specific library (based on the type of the <see cref="LibraryItem{TData}"/>) to the destination <see cref="IDomainObjectContainer"/>.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="source">Specifies where it is from.</param>
        /// <param name="destination">Specifies where it should be copied to.</param>
        /// <param name="copyReferenceOnly">Flag if only the reference should be copied or the full object graph.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            Justification = "Items don't have to be null in libraries.")]
        public static CopiedType CopyAllItems<T>(
            IEnumerable<LibraryItem<T>> source,
            IDomainObjectContainer destination,
            bool copyReferenceOnly) where T : DataContainerBase
        {
            // A null source is rejected, while an empty source simply returns null.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Stays null for an empty source, so the caller can tell "nothing copied" apart from
            // "copied" and skip adding an entry.
            CopiedType copiedType = null;
            bool isFirstItem = true;
            foreach (LibraryItem<T> item in source)
            {
                // The CopiedType is created lazily on the first item, so only libraries that hold
                // at least one item produce an entry.
                if (isFirstItem)
                {
                    copiedType = new CopiedType
                    {
                        Type = typeof(T),
                        ConstructionTypes = null
                    };
                    isFirstItem = false;
                }

                // Only items whose Data is ConstructionData add a construction type. For every
                // other library ConstructionTypes stays null rather than becoming an empty list.
                ConstructionData constructionData = item.Data as ConstructionData;
                if (constructionData != null)
                {
                    ConstructionType constructionType = constructionData.Type;
                    // The list is created only when the first construction item is met, so a null
                    // ConstructionTypes means no construction data was seen.
                    if (copiedType.ConstructionTypes == null)
                    {
                        copiedType.ConstructionTypes = new List<ConstructionType>();
                    }

                    // Each construction type is recorded once. For example, items with types A, B,
                    // A give the list [A, B], in first-seen order.
                    if (!copiedType.ConstructionTypes.Contains(constructionType))
                    {
                        copiedType.ConstructionTypes.Add(constructionType);
                    }
                }

                // The copy happens after the bookkeeping for the item. If it throws, the returned
                // list is lost and the items already copied stay in the destination.
                item.CopyToObjectContainer(destination, copyReferenceOnly);
            }

            return copiedType;
        }

        /// <summary>
        /// Copies the items in the specific library (based on the type of the <see cref="TemplateItem{TData}"/>) to the destination <see cref="IDomainObjectContainer"/>.
        /// </summary>
        /// <typeparam name="T">.</typeparam>
        /// <param name="source">Specifies where it is from.</param>
        /// <param name="destination">Specifies where it should be copied to.</param>
        /// <param name="copyReferenceOnly">Flag if only the reference should be copied or the full object graph.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods",
            Justification = "Items don't have to be null in templates.")]
        public static CopiedType CopyAllItems<T>(
            IEnumerable<TemplateItem<T>> source,
            IDomainObjectContainer destination,
            bool copyReferenceOnly) where T : DomainObject
        {
            // A null source is rejected, while an empty source simply returns null.
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            // Stays null for an empty source, so the caller adds no entry for an empty template
            // collection.
            CopiedType copiedType = null;
            bool isFirstItem = true;
            foreach (TemplateItem<T> libraryItem in source)
            {
                if (isFirstItem)
                {
                    // Template entries never record construction types; ConstructionTypes is
                    // always null here.
                    copiedType = new CopiedType
                    {
                        Type = typeof(T),
                        ConstructionTypes = null
                    };
                    isFirstItem = false;
                }

                // destination is passed on unchecked; any null handling is left to
                // CopyToObjectContainer.
                libraryItem.CopyToObjectContainer(destination, copyReferenceOnly);
            }

            return copiedType;
        }

        #region IsUsed
        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <typeparam name="TData">The type of the data.</typeparam>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:Avoid excessive complexity",
            Justification = "Needed to determine the used object.")]
        public virtual bool IsUsed<TData>(TemplateItem<TData> template)
                                                            where TData : DomainObject
        {
            // A null template reaches none of the casts, because "as" on null yields null, and
            // ends in ArgumentOutOfRangeException rather than ArgumentNullException.
            ArchitecturalTemplate architecturalTemplate = template as ArchitecturalTemplate;
            if (architecturalTemplate != null)
            {
                // The argument here has the specific template type, so this call binds to the
                // protected non-generic overload and does not recurse into this method.
                return this.IsUsed(architecturalTemplate);
            }

            EmissionTemplate emissionTemplate = template as EmissionTemplate;
            if (emissionTemplate != null)
            {
                return this.IsUsed(emissionTemplate);
            }

            EmissionDhwTemplate emissionDhwTemplate = template as EmissionDhwTemplate;
            if (emissionDhwTemplate != null)
            {
                return this.IsUsed(emissionDhwTemplate);
            }

            OrganizationTemplate organisationTemplate = template as OrganizationTemplate;
            if (organisationTemplate != null)
            {
                return this.IsUsed(organisationTemplate);
            }

            RoomRequirementsTemplate roomRequirementsTemplate = template as RoomRequirementsTemplate;
            if (roomRequirementsTemplate != null)
            {
                return this.IsUsed(roomRequirementsTemplate);
            }
            VentilationTemplate ventilationTemplate = template as VentilationTemplate;
            if (ventilationTemplate != null)
            {
                return this.IsUsed(ventilationTemplate);
            }
            BuildingRequirementsTemplate buildingRequirementsTemplate = template as BuildingRequirementsTemplate;
            if (buildingRequirementsTemplate != null)
            {
                return this.IsUsed(buildingRequirementsTemplate);
            }
            BuildingControlTemplate buildingControlTemplate = template as BuildingControlTemplate;
            if (buildingControlTemplate != null)
            {
                return this.IsUsed(buildingControlTemplate);
            }

            // Reached for a null template or for a template type without a matching collection in
            // this selection.
            throw new ArgumentOutOfRangeException("template");
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(ArchitecturalTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            // This only tests membership of this selection's collection, using that collection's
            // Contains.
            return this.ArchitecturalTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(EmissionTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.EmissionTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(EmissionDhwTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.EmissionDhwTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(OrganizationTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.OrganisationTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(RoomRequirementsTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.RoomRequirementsTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(VentilationTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.VentilationTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(BuildingRequirementsTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.BuildingRequirementsTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified template is used by a project or not.
        /// </summary>
        /// <param name="template">The template.</param>
        /// <returns>
        /// <c>true</c> if the template is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(BuildingControlTemplate template)
        {
            if (template == null)
            {
                throw new ArgumentNullException("template");
            }

            return this.BuildingControlTemplates.Contains(template);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <typeparam name="TDataContainer">The Type of the library.</typeparam>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        [SuppressMessage(
            "Microsoft.Maintainability",
            "CA1502:AvoidExcessiveComplexity",
            Justification = "Needed to determine the used object.")]
        public virtual bool IsUsed<TDataContainer>(LibraryItem<TDataContainer> resource) where TDataContainer : DataContainerBase
        {
            // Unlike the template variant, a null resource is rejected here before any type test,
            // so it gives ArgumentNullException.
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            // The first successful cast decides which collection is searched. If one resource type
            // ever derived from another in this list, the earlier test would win.
            IhgPersons ihgPersons = resource as IhgPersons;
            if (ihgPersons != null)
            {
                return this.IsUsed(ihgPersons);
            }
            IhgEquipment ihgEquipment = resource as IhgEquipment;
            if (ihgEquipment != null)
            {
                return this.IsUsed(ihgEquipment);
            }
            IhgLighting ihgLighting = resource as IhgLighting;
            if (ihgLighting != null)
            {
                return this.IsUsed(ihgLighting);
            }
            StateSchedule stateSchedule = resource as StateSchedule;
            if (stateSchedule != null)
            {
                return this.IsUsed(stateSchedule);
            }
            FractionSchedule fractionSchedule = resource as FractionSchedule;
            if (fractionSchedule != null)
            {
                return this.IsUsed(fractionSchedule);
            }
            OperationModeSchedule operationModeSchedule = resource as OperationModeSchedule;
            if (operationModeSchedule != null)
            {
                return this.IsUsed(operationModeSchedule);
            }
            Material material = resource as Material;
            if (material != null)
            {
                return this.IsUsed(material);
            }
            Construction construction = resource as Construction;
            if (construction != null)
            {
                return this.IsUsed(construction);
            }
            Ahu ahu = resource as Ahu;
            if (ahu != null)
            {
                return this.IsUsed(ahu);
            }
            DistributionNet distributionNet = resource as DistributionNet;
            if (distributionNet != null)
            {
                return this.IsUsed(distributionNet);
            }
            DistributionDhw distributionDhw = resource as DistributionDhw;
            if (distributionDhw != null)
            {
                return this.IsUsed(distributionDhw);
            }
            Generation generation = resource as Generation;
            if (generation != null)
            {
                return this.IsUsed(generation);
            }
            SolarCollector solarCollector = resource as SolarCollector;
            if (solarCollector != null)
            {
                return this.IsUsed(solarCollector);
            }
            PhotoVoltaicOnly photoVoltaicOnly = resource as PhotoVoltaicOnly;
            if (photoVoltaicOnly != null)
            {
                return this.IsUsed(photoVoltaicOnly);
            }

            // The message is built from resource.ProxyAwareType, which is safe to read here
            // because null was rejected above.
            throw new ArgumentException(string.Format(System.Globalization.CultureInfo.CurrentCulture, Res.UnexpectedResourceTypeFormat, resource.ProxyAwareType), "resource");
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(IhgPersons resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            // This only tests membership of the selected IhgPersons library; it does not look at
            // other objects in the project.
            return this.IhgPersonsLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(IhgEquipment resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.IhgEquipmentLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(IhgLighting resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.IhgLightingLibrary.Contains(resource);
        }
        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(StateSchedule resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.StateScheduleLibrary.Contains(resource);
        }
        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(FractionSchedule resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.FractionScheduleLibrary.Contains(resource);
        }
        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(OperationModeSchedule resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.OperationModeScheduleLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(Material resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.MaterialLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(Construction resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.ConstructionLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(Ahu resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.AhuLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(DistributionNet resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.DistributionNetLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(DistributionDhw resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.DistributionDhwLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(Generation resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.GenerationLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(SolarCollector resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.SolarCollectorLibrary.Contains(resource);
        }

        /// <summary>
        /// Determines whether the specified resource is used by a project or not.
        /// </summary>
        /// <param name="resource">The resource.</param>
        /// <returns>
        /// <c>true</c> if the resource is used; otherwise, <c>false</c>.
        /// </returns>
        protected virtual bool IsUsed(PhotoVoltaicOnly resource)
        {
            if (resource == null)
            {
                throw new ArgumentNullException("resource");
            }

            return this.PhotoVoltaicLibrary.Contains(resource);
        }

        #endregion

        #endregion
    }
}
