/*
 * Wraps one Room so its facts can be shown as display columns. Init binds the room and a variant,
 * and each property then reads from that room: building and space names, aspect summaries, and
 * heated or cooled flags. The attributes name methods by string, some for visibility and others
 * for converting a bool to text, so those strings and the method names must stay in step. Columns
 * tied to calculation modules ask the service locator which licensed, active native modules exist
 * at the moment they are checked.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost.Properties;
using Gardavik.NuoGui.DomainModel.Aspects;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.Library.DomainObject;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
using Gardavik.Plugin.Framework;
using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
using Gardavik.Plugin.HostModules.HostRoomModule;

namespace Gardavik.Elements.PluginHost.HostPluginModule
{
    [Serializable]
    public class RoomData : RoomDataBase, INativeAccess
    {
        #region Member Variables
        /// <summary>
        /// This is the text every DisplayFormat attribute below shows for a null value.
        /// </summary>
        private const string NullDisplayText = "---";
        /// <summary>
        /// Only Init sets this field, and only the first time. Because the field is NonSerialized,
        /// a deserialized instance has it null, so Init must run again before any property is read.
        /// </summary>
        [NonSerialized] private Room _room;

        /// <summary>
        /// Used by RoomType and the heated and cooled flags. Unlike _room, this field is
        /// overwritten on every Init call.
        /// </summary>
        [NonSerialized] private Variant _variant;
        #endregion

        #region Public Methods


        /// <summary>
        /// Call this before reading any property, since each property dereferences _room. A
        /// repeated call updates the variant but keeps the first room, even if a different
        /// container is passed.
        /// </summary>
        public virtual void Init(IDataContainer dataContainer, DataContainerContext dataContainerContext, Variant variant)
        {
            // A null variant falls back to the current variant of the project manager's current
            // project version, read at the time of this call.
            _variant = variant ?? ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion.CurrentVariant;

            if (_room == null)
            {
                var room = dataContainer as Room;
                if (room != null)
                {
                    _room = room;
                }
                else
                {
                    // This is reached both when dataContainer is not a Room and when it is null,
                    // because the as-cast yields null in either case.
                    throw new ArgumentException(Resources.DataContainerIsNotRoom, "dataContainer");
                }
            }
        }
        #endregion

        #region Properties



        [Visible(false, true)]
        [Display(Name = "BuildingNameCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string BuildingName => _room.GetBuilding().Name;

        [Visible(false, true)]
        [Display(Name = "EpgSpaceNumberCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string EpgSpaceNumber => _room.GetEpgSpace().SpaceNumber;

        [Visible(false, true)]
        [Display(Name = "EpgSpaceNameCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string EpgSpaceName => _room.GetEpgSpace().Name;

        [Visible(false)]
        public virtual RoomType RoomType()
        {
            return _room.Organisation.GetActualData(_variant).RoomType;
        }

        /// <summary>
        /// The second argument names IsVisibleIsHeatedSpace and DisplayValue names
        /// ConvertIsHeatedSpaceToText, both by string. Renaming either method means editing these
        /// strings.
        /// </summary>
        [Visible(false, "IsVisibleIsHeatedSpace")]
        [Display(Name = "IsHeatedSpaceCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsHeatedSpaceToText")]
        [ColorScheme(0d, 1d)]
        public virtual bool IsHeatedSpace => !_room.IsUnheatedSpace(_variant);

        public static bool IsVisibleIsHeatedSpace()
        {
            return IsRelevant(CalculationModuleType.HeatLossCalculation);
        }

        [Visible(false)]
        public string ConvertIsHeatedSpaceToText()
        {
            return ConvertBoolToText(IsHeatedSpace);
        }

        [Visible(false, "IsVisibleIsCooledSpaceCoolingNeed")]
        [Display(Name = "IsCooledSpaceCoolingNeedCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsCooledSpaceCoolingNeedToText")]
        [ColorScheme(0d, 1d)]
        public virtual bool IsCooledSpaceCoolingNeed => !_room.IsUncooledSpace(CalculationModuleType.CoolingNeedCalculation, _variant);

        public static bool IsVisibleIsCooledSpaceCoolingNeed()
        {
            return IsRelevant(CalculationModuleType.CoolingNeedCalculation);
        }

        [Visible(false)]
        public string ConvertIsCooledSpaceCoolingNeedToText()
        {
            return ConvertBoolToText(IsCooledSpaceCoolingNeed);
        }

        [Visible(false, "IsVisibleIsCooledSpaceBuildingSimulation")]
        [Display(Name = "IsCooledSpaceBuildingSimulationCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsCooledSpaceBuildingSimulationToText")]
        [ColorScheme(0d, 1d)]
        public virtual bool IsCooledSpaceBuildingSimulation => !_room.IsUncooledSpace(CalculationModuleType.BuildingSimulation, _variant);

        public static bool IsVisibleIsCooledSpaceBuildingSimulation()
        {
            return IsRelevant(CalculationModuleType.BuildingSimulation);
        }

        [Visible(false)]
        public string ConvertIsCooledSpaceBuildingSimulationToText()
        {
            return ConvertBoolToText(IsCooledSpaceBuildingSimulation);
        }


        [Visible(false, true)]
        [Display(Name = "IsCalculatedCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [DisplayValue(ConversionMethodName = "ConvertIsCalculatedToText")]
        [ColorScheme(0d, 1d)]
        public override bool IsCalculated => _room.UseInCalculations;

        [Visible(false)]
        public string ConvertIsCalculatedToText()
        {
            if (!IsCalculated)
            {
                return Resources.Skip;
            }

            return Resources.Calculate;
        }

        [Visible(false, "IsVisibleRoomRequirements")]
        [Display(Name = "RoomRequirementsCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string RoomRequirements => GetAspectText(_room.RoomRequirements);

        public static bool IsVisibleRoomRequirements()
        {
            return typeof(Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsData).IsVisibleInNativeAspect();
        }

        [Visible(false, "IsVisibleOrganization")]
        [Display(Name = "OrganizationCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string Organization => GetAspectText(_room.Organisation);

        public static bool IsVisibleOrganization()
        {
            return typeof(OrganisationData).IsVisibleInNativeAspect();
        }

        [Visible(false, true)]
        [Display(Name = "ArchitecturalCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string Architectural => GetAspectText(_room.Architectural);

        [Visible(false, "IsVisibleVentilation")]
        [Display(Name = "VentilationCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string Ventilation => GetAspectText(_room.Ventilation);

        public static bool IsVisibleVentilation()
        {
            return typeof(Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel.VentilationData).IsVisibleInNativeAspect();
        }


        [Visible(false, "IsVisibleEmission")]
        [Display(Name = "EmissionCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string Emission => GetAspectText(_room.Emission);

        public static bool IsVisibleEmission()
        {
            return typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionData).IsVisibleInNativeAspect();
        }

        [Visible(false, "IsVisibleEmissionDhw")]
        [Display(Name = "EmissionDhwCaption", ResourceType = typeof(PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        public virtual string EmissionDhw => GetAspectText(_room.EmissionDhw);

        public static bool IsVisibleEmissionDhw()
        {
            return typeof(Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel.EmissionDhwData).IsVisibleInNativeAspect();
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Shared by the three ToText converters for the heated and cooled flags: true maps to the
        /// Yes resource and false to No.
        /// </summary>
        private static string ConvertBoolToText(bool value)
        {
            return value ? Resources.Yes : Resources.No;
        }

        /// <summary>
        /// An overridden aspect is summarised by the AspectCustomData resource instead of its own
        /// ToString. The method expects a non-null aspect.
        /// </summary>
        private static string GetAspectText(IAspect aspect)
        {
            return aspect.IsOverriden ? Resources.AspectCustomData : aspect.ToString();
        }

        /// <summary>
        /// Resolves PluginModuleInfoContainer on every call and passes its native licensed and
        /// active modules, together with the requested type, to
        /// CalculationModuleUsageAttributeHelper.IsRelevant. The visibility methods that use this
        /// therefore reflect licensing at the moment they are asked.
        /// </summary>
        private static bool IsRelevant(CalculationModuleType usage)
        {
            return CalculationModuleUsageAttributeHelper.IsRelevant(ServiceLocator.Container.Resolve<PluginModuleInfoContainer>().NativeLicensedAndActiveModules, usage);
        }
        #endregion
    }
}
