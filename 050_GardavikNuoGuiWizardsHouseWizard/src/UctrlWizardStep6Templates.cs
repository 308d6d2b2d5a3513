using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Gardavik.Elements.Common;
using Gardavik.Elements.PluginHost;
using Gardavik.NuoGui.DomainModel;
using Gardavik.NuoGui.DomainModel.Components;
using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
using Gardavik.NuoGui.DomainModel.Interfaces;
using Gardavik.NuoGui.DomainModel.Library;
using Gardavik.NuoGui.DomainModel.Library.Attributes;
using Gardavik.NuoGui.DomainModel.ProjectModel;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Wizards.House.Properties;
using Gardavik.NuoGui.Wizards.Library;
using Gardavik.Plugin.Framework;
using CalculationModuleType=Gardavik.NuoGui.DomainModel.Library.Attributes.CalculationModuleType;

namespace Gardavik.NuoGui.Wizards.House.WizardPages
{
    public partial class UctrlWizardStep6Templates : UctrlWizardStepBase
    {
        #region Privates
        /// <summary>
        /// Property name that the dynamically created module combos display.
        /// </summary>
        private const string NameKey = "Name";
        private HouseData HouseObject
        {
            get { return (HouseData)WizardDataObject; }
        }
    
        private bool _roomRequirementsVisible;
        private bool _organizationVisible;
        private bool _architecturalVisible;
        private bool _ventilationVisible;
        private bool _emissionVisible;
        private bool _emissionDhwVisible;

        private readonly Dictionary<AspectDefinitionBase, UltraComboEditor> _aspectTemplateComboEditors;
        #endregion Privates

        /// <summary>
        /// Order matters. The visibility flags must be set before the controls are shown or hidden,
        /// and module combos are added after the designer rows so they follow them in the panel.
        /// </summary>
        public UctrlWizardStep6Templates()
        {
            InitializeComponent();
            _aspectTemplateComboEditors = new Dictionary<AspectDefinitionBase, UltraComboEditor>();
            FormOk = true;
            DetermineTemplateVisibility();
            TemplateComboBoxesVisibility();
            AddAspectTemplates();
        }

        #region Visibility templates combo boxes

        /// <summary>
        /// Computes the visibility flags once, in the constructor. TemplateComboBoxesVisibility,
        /// LoadData and SetHouseProperties all read them, so a licence or module change while the
        /// page is alive is not picked up.
        /// </summary>
        private void DetermineTemplateVisibility()
        {
            bool roomRequirements = ModuleIsLicensedAndUsed(CalculationModuleType.Basic);
            bool organisation = ModuleIsLicensedAndUsed(CalculationModuleType.Basic);
            bool architectural = ModuleIsLicensedAndUsed(CalculationModuleType.Basic);
            bool ventilationControl = ExposedDataIsUsed(ExposedDataType.RoomVentilation);
            bool natVentExternalClimate = ExposedDataIsUsed(ExposedDataType.BuildingPartVentilation);
            bool venturaCoolingDistribution = ExposedDataIsUsed(ExposedDataType.RoomOrganization);
            bool heatingDistributionSystemHeat = ExposedDataIsUsed(ExposedDataType.RoomEmission);
            bool hasAnyModuleLicenseAndUsed = roomRequirements || organisation || architectural;

            // Room requirements show whenever any of the three native modules is licensed and
            // active. The other lists also show for specific exposed data used by other modules.
            _roomRequirementsVisible = roomRequirements || organisation || architectural;
            _organizationVisible = hasAnyModuleLicenseAndUsed || venturaCoolingDistribution;
            // Architectural templates are always offered and always saved.
            _architecturalVisible = true;
            _ventilationVisible = hasAnyModuleLicenseAndUsed || ventilationControl || natVentExternalClimate;
            _emissionVisible = hasAnyModuleLicenseAndUsed || heatingDistributionSystemHeat;
            // The domestic hot water emission list is always hidden, and its data source and value
            // are never touched.
            _emissionDhwVisible = false;
        }

        /// <summary>
        /// The calculation module must be both licensed and active; either alone gives false.
        /// </summary>
        private static bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType)
        {
            return ServiceLocator.Container.Resolve<PluginModuleInfoContainer>().NativeModuleIsLicensedAndActive(calculationModuleType);
        }

        private static bool ExposedDataIsUsed(ExposedDataType exposedDataType)
        {
            return ServiceLocator.Container.Resolve<ModuleHostProvider>().IsUsed(exposedDataType);
        }

        private void TemplateComboBoxesVisibility()
        {
            lblRoomRequirementsTemplates.Visible = _roomRequirementsVisible;
            cmbRoomRequirementsTemplates.Visible = _roomRequirementsVisible;
           
            lblOrganizationTemplates.Visible = _organizationVisible;
            cmbOrganizationTemplates.Visible = _organizationVisible;
           
            lblArchitecturalTemplates.Visible = _architecturalVisible;
            cmbArchitecturalTemplates.Visible = _architecturalVisible;
           
            lblVentilationTemplates.Visible = _ventilationVisible;
            cmbVentilationTemplates.Visible = _ventilationVisible;
           
            lblEmissionTemplates.Visible = _emissionVisible;
            cmbEmissionTemplates.Visible = _emissionVisible;
            
            lblEmissionDhwTemplates.Visible = _emissionDhwVisible;
            cmbEmissionDhwTemplates.Visible = _emissionDhwVisible;
        }
        #endregion

        #region SetHouseProperties

        private void SetHouseProperties()
        {
            // Each template is written only when its combo is shown, so a hidden list never
            // overwrites the value already held in HouseData.
            if (_roomRequirementsVisible)
            {
                HouseObject.RoomRequirementsTemplate = (DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsTemplate)cmbRoomRequirementsTemplates.Value;
            }

            if (_organizationVisible)
            {
                HouseObject.OrganisationTemplate = (DomainModel.ProjectModel.OrganisationModel.OrganizationTemplate)cmbOrganizationTemplates.Value;
            }

            if (_architecturalVisible)
            {
                HouseObject.ArchitecturalTemplate = (DomainModel.ProjectModel.ArchitecturalModel.ArchitecturalTemplate)cmbArchitecturalTemplates.Value;
            }

            if (_ventilationVisible)
            {
                HouseObject.VentilationTemplate = (DomainModel.ProjectModel.VentilationModel.VentilationTemplate)cmbVentilationTemplates.Value;
            }

            if (_emissionVisible)
            {
                HouseObject.EmissionTemplate = (DomainModel.ProjectModel.EmissionModel.EmissionTemplate)cmbEmissionTemplates.Value;
            }

            if (_emissionDhwVisible)
            {
                HouseObject.EmissionDhwTemplate = (DomainModel.ProjectModel.EmissionModel.EmissionDhwTemplate)cmbEmissionDhwTemplates.Value;
            }

            // The dictionary is rebuilt from the combos on every save, so Previous and Next both
            // leave exactly one entry per module aspect. A combo with no templates gives a null
            // entry.
            HouseObject.ModuleTemplates.Clear();
            foreach (var moduleTemplate in _aspectTemplateComboEditors)
            {
                // The cast holds because FillAspectTemplateComboBox adds only AspectTemplate
                // objects as item values; an empty combo yields null.
                HouseObject.ModuleTemplates[moduleTemplate.Key] = (AspectTemplate)moduleTemplate.Value.Value;
            }
        }
        #endregion SetHouseProperties

        #region Methods from UctrlWizardStepBase

        /// <summary>
        /// The preview is hidden if this returns false;
        /// </summary>
        public override bool ShowPreview
        {
            get { return true; }
        }

        /// <summary>
        /// Save the fillings from the page in the WizardDataObject.
        /// </summary>
        /// <param name="previous">
        /// if true, the Previous button was pressed, else the Next button was pressed.
        /// </param>
        public override void SaveData(bool previous)
        {
            SetHouseProperties();
        }

        /// <summary>
        /// Load the properties from the DomainObject in the controls.
        /// </summary>
        public override void LoadData()
        {
            var templates = CurrentProjectVersion.Templates;

            if (_roomRequirementsVisible)
            {
                ControlsHelper.SetComboDatasource(cmbRoomRequirementsTemplates, templates.RoomRequirementsTemplates, true);
            }
    
            if (_organizationVisible)
            {
                ControlsHelper.SetComboDatasource(cmbOrganizationTemplates, templates.OrganisationTemplates, true);
            }

            if (_architecturalVisible)
            {
                ControlsHelper.SetComboDatasource(cmbArchitecturalTemplates, templates.ArchitecturalTemplates, true);
            }
  
            if (_ventilationVisible)
            {
                ControlsHelper.SetComboDatasource(cmbVentilationTemplates, templates.VentilationTemplates, true);
            }
    
            if (_emissionVisible)
            {
                ControlsHelper.SetComboDatasource(cmbEmissionTemplates, templates.EmissionTemplates, true);
            }

            if (_emissionDhwVisible)
            {
                ControlsHelper.SetComboDatasource(cmbEmissionDhwTemplates, templates.EmissionDhwTemplates, true);
            }
        }
        #endregion


        private DomainModel.ProjectManagementModel.ProjectVersion CurrentProjectVersion
        {
            get { return ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion; }
        }
  
        /// <summary>
        /// Appends one label and combo row for each module-level template aspect and records each
        /// combo, keyed by its aspect definition, for SetHouseProperties. The dictionary Add throws
        /// if the same definition appears twice.
        /// </summary>
        private void AddAspectTemplates()
        {
            tableLayoutPanelTemplates.SuspendLayout();
            tableLayoutPanelTemplates.RowStyles.Add(new RowStyle { SizeType = SizeType.AutoSize });
            // Adds one empty AutoSize row up front. In the loop each control pair goes into
            // RowCount - 2, the row just before the new last one, so one empty row always stays at
            // the bottom of the panel.
            tableLayoutPanelTemplates.RowCount += 1;
            foreach (AspectDefinitionBase aspectDefinition in GetAspectDefinitions())
            {
                var label = new UltraLabel
                {
                    Text = string.Format(Resources.CaptionLabelFormat, aspectDefinition.Caption),
                    AutoSize = true
                };

                // The display member is Name; FillAspectTemplateComboBox also passes the template
                // name as display text for each item.
                var comboEditor = new UltraComboEditor { DisplayMember = NameKey };
                FillAspectTemplateComboBox(ServiceLocator.Container.Resolve<AspectTemplateContainer>().GetAspectTemplates(aspectDefinition.TypeId), comboEditor);
                comboEditor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                comboEditor.Width = 225;
                comboEditor.DropDownStyle = DropDownStyle.DropDownList;
                tableLayoutPanelTemplates.RowStyles.Add(new RowStyle { SizeType = SizeType.AutoSize }); 
                tableLayoutPanelTemplates.RowCount += 1;
                // Example: with RowCount at 8 before this pass, the increment makes it 9 and the
                // label and combo land in row 7, leaving row 8 empty.
                tableLayoutPanelTemplates.Controls.Add(label, 0, tableLayoutPanelTemplates.RowCount - 2);
                tableLayoutPanelTemplates.Controls.Add(comboEditor, 1, tableLayoutPanelTemplates.RowCount - 2);

                _aspectTemplateComboEditors.Add(aspectDefinition, comboEditor);
            }
            tableLayoutPanelTemplates.ResumeLayout();

            // RowCount counts the spare trailing row as well, so more than 16 means at least 16
            // filled rows. Past that the panel stops growing, gets a fixed height and reserves
            // room for a vertical scroll bar.
            if (tableLayoutPanelTemplates.RowCount > 16)
            {
                tableLayoutPanelTemplates.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth - 5, 0); //margin of 5 between controls and scrollbar
                tableLayoutPanelTemplates.AutoSize = false;
                tableLayoutPanelTemplates.Height = 351; //17 rows
            }
        }
        
        /// <summary>
        /// Only template aspects coupled at room level get a row here, as their templates are given
        /// to the rooms. The list is materialised, so the filter runs once per page.
        /// </summary>
        private static IEnumerable<AspectDefinitionBase> GetAspectDefinitions()
        {
            return ServiceLocator.Container.Resolve<AspectDefinitionFilter>().Definitions.Where(x => x.IsTemplate && x.CouplingSpecification.CouplingLevel == CouplingLevel.Room).ToList();
        }
    
        /// <summary>
        /// Preselects the first template, so a non-empty list never starts with no value. An empty
        /// source leaves the combo with no value.
        /// </summary>
        private static void FillAspectTemplateComboBox(IEnumerable<AspectTemplate> templates, UltraComboEditor comboBox)
        {
            // Reuses the sequence when it is already an array, so it is enumerated only once for
            // both the fill and the first-item pick.
            AspectTemplate[] aspectTemplates = templates as AspectTemplate[] ?? templates.ToArray();
            foreach (var template in aspectTemplates)
            {
                comboBox.ValueList.ValueListItems.Add(template, template.Name);
            }
            if (aspectTemplates.Any())
            {
                comboBox.Value = aspectTemplates[0];
            }
        }
    }
}
