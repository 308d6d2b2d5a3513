/*
 * Stores the project-wide defaults for the 2023 heat-loss calculation and exposes them as
 * display-annotated properties. Only the calculation detail and the window U-value calculation
 * type persist. The collective-system and mechanical-supply flags are runtime-only and read false
 * after loading. Loading dispatches on the stored version, so older saves that lack the
 * calculation detail still load. Every save writes the latest layout.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Gardavik.ComponentModel.DataAnnotations;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DomainModel.ProjectModel.ProjectSettingsModel;

namespace Gardavik.NuoGui.ExternalSystems.CalculationEngines.HeatLossCalculation
{
    /// <summary>
    /// Default settings for the heat-loss calculation in the current project.
    /// </summary>
    [Serializable]    // ISerializable
    public class ProjectConditionsData2023 : ISerializable
    {
        /// <summary>
        /// Version 1 stored only the window U-value calculation type. Version 2 added the
        /// calculation detail, which LoadVersionTwo reads on top of the version 1 data.
        /// </summary>
        private const int LatestVersion = 2;

        private readonly int _version;

        /// <summary>
        /// Shown through DisplayFormat in place of a null property value.
        /// </summary>
        private const string NullDisplayText = "---";

        private HeatLossCalculationDetail _calculationDetail;

        #region Serialization

        private UValueWindowCalculationType _uValueWindowCalculationType;

        /// <summary>
        /// Excluded from serialization, so this flag and the next hold false after a load until
        /// they are set again.
        /// </summary>
        [NonSerialized] 
        private bool _hasCollectiveSystem;

        [NonSerialized] 
        private bool _hasMechanicalSupply;

        public ProjectConditionsData2023()
        {
            _version = LatestVersion;
        }

        /// <summary>
        /// For example, a version 1 save restores the window type and leaves the calculation detail
        /// at its default value. An unknown version matches no case and leaves both fields at their
        /// defaults without an error. The version is then raised to the latest, so saving again
        /// writes version 2 with both fields.
        /// </summary>
        protected ProjectConditionsData2023(SerializationInfo info, StreamingContext context)
        {
            _version = info.GetInt32("_version");

            switch (_version)
            {
                case 1:
                    LoadVersionOne(info);
                    break;

                case 2:
                    LoadVersionTwo(info);
                    break;
            }
            _version = LatestVersion;
        }

        private void LoadVersionOne(SerializationInfo info)
        {            
            _uValueWindowCalculationType            = info.GetBackingFieldValue<UValueWindowCalculationType>("_uValueWindowCalculationType");
        }

        /// <summary>
        /// Each later loader calls the earlier one first, so the keys shared by all versions are
        /// read in one place.
        /// </summary>
        private void LoadVersionTwo(SerializationInfo info)
        {
            LoadVersionOne(info);
            _calculationDetail                      = info.GetBackingFieldValue<HeatLossCalculationDetail>("_calculationDetail");
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Always stamps version 2, matching the version the constructor normalizes to after
            // loading.
            info.AddValue("_version", LatestVersion);
            info.AddBackingFieldValue("_calculationDetail", _calculationDetail);
            info.AddBackingFieldValue("_uValueWindowCalculationType", _uValueWindowCalculationType);
        }

        #endregion

        [Display(Name = "CalculationMethodCaption", GroupName = "HeatLoss2023", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public HeatLossCalculationMethod CalculationMethod
        {
            // A fixed value that is never stored, so it cannot be changed and adds nothing to the
            // serialized data.
            get { return HeatLossCalculationMethod.Method2023; }
        }

        [Display(Name = "CalculationDetailCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual HeatLossCalculationDetail CalculationDetail
        {
            get { return _calculationDetail; }
            set { _calculationDetail = value; }
        }

        [Display(Name = "UValueWindowCalculationTypeCaption", ResourceType = typeof(Properties.PublicResources))]
        [DisplayFormat(NullDisplayText = NullDisplayText)]
        [Visible(false, true)]
        public virtual UValueWindowCalculationType UValueWindowCalculationType
        {
            get { return _uValueWindowCalculationType; }
            set { _uValueWindowCalculationType = value; }
        }

        [Visible(false)] 
        public bool HasCollectiveSystem
        {
            get { return _hasCollectiveSystem; }
            set { _hasCollectiveSystem = value; }
        }

        [Visible(false)] 
        public bool HasMechanicalSupply
        {
            get { return _hasMechanicalSupply; }
            set { _hasMechanicalSupply = value; }
        }
    }
}
