/*
 * Collects the default values for a new room: gross height, room number and name, building, one
 * template per room model, and one template for each room-level aspect definition. Confirmed
 * choices live in static fields, so they outlast the dialog instance and become the starting
 * selection the next time the dialog is built. The constructor fills every combo from the current
 * project version, shows or hides the rows by licensed modules and exposed data, and then appends
 * the aspect rows. The OK click copies the controls into the static fields, and SetRoomDefaults
 * later writes those fields and the live aspect selections onto a room.
 */
namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs {
    using EventHandler = System.EventHandler;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Gardavik.Elements.Common;
    using Gardavik.Elements.PluginHost;
    using Gardavik.Plugin.Framework;
    using Gardavik.NuoGui.DomainModel.Aspects;
    using Gardavik.NuoGui.DomainModel.Components.PluginFramework;
    using Gardavik.NuoGui.DomainModel.Interfaces;
    using Gardavik.NuoGui.DomainModel.Library.Attributes;
    using Gardavik.NuoGui.DomainModel.Library.DomainObject;
    using Gardavik.NuoGui.DomainModel.ProjectManagementModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EmissionModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.EpgModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.OrganisationModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.RoomRequirementsModel;
    using Gardavik.NuoGui.DomainModel.ProjectModel.VentilationModel;
    using UndoRedo = Gardavik.NuoGui.DomainModel.Library.UndoRedo;


    public partial class CellParameterDialog : Form {
        #region Private Constants

        /// <summary>
        /// Display member used by the combo editors that AddAspectTemplates creates at run time.
        /// </summary>
        private const string NameKey = "Name";

        #endregion


        #region Fields

        /// <summary>
        /// Shared by every instance and only written by BtOkClick, so it holds the last confirmed
        /// height, or 3250 before any OK.
        /// </summary>
        private static double _defGrossHeight = 3250;
        private static string _defRoomNumber = string.Empty;
        private static string _defRoomName;
        private static Building _defBuilding;
        private static EpgSpace _defEpgSpace;
        private static RoomRequirementsTemplate _defRoomRequirementData;

        private static OrganizationTemplate _defOrganizationData;
        private static ArchitecturalTemplate _defArchitecturalData;
        private static EmissionTemplate _defEmissionData;
        private static VentilationTemplate _defVentilationData;
        private static EmissionDhwTemplate _defDomesticHotWaterData;
        /// <summary>
        /// Source of the templates offered for each aspect definition in AddAspectTemplates.
        /// </summary>
        private readonly AspectTemplateContainer _aspectTemplateContainer;
        private readonly ReadOnlyObservableCollection<AspectDefinitionBase> _aspectDefinitions;
        /// <summary>
        /// Filled by AddAspectTemplates with one entry per room-level aspect definition;
        /// SetRoomDefaults reads the current selection of each editor from here.
        /// </summary>
        private readonly Dictionary<AspectDefinitionBase, UltraComboEditor> _aspectTemplateComboEditors;

        #endregion


        #region Constructor
        public CellParameterDialog() {
            InitializeComponent();

            _aspectTemplateComboEditors = new Dictionary<AspectDefinitionBase, UltraComboEditor>();
            // Both services are resolved before the combo-filling calls below, which depend on
            // them through GetAspectDefinitions.
            _aspectTemplateContainer = ServiceLocator.Container.Resolve<AspectTemplateContainer>();
            var aspectDefinitionfilter = ServiceLocator.Container.Resolve<AspectDefinitionFilter>();
            _aspectDefinitions = aspectDefinitionfilter.Definitions;

            ruimtePictureBox.Image = Properties.Resources.popup_ruimte;
            numGrossHeight.Value = _defGrossHeight;
            // The stored name is reset to whatever the text box holds after InitializeComponent,
            // so a name confirmed earlier is not carried into the new dialog.
            _defRoomName = txtRoomName.Value.ToString();
            // A fresh number is generated for each dialog and stored immediately, so RoomNumber
            // has a value even if OK is never pressed.
            txtRoomNumber.Text = RoomNumberCreator.Create();
            _defRoomNumber = txtRoomNumber.Text;

            // Order matters: the fixed combos are filled first, visibility is then applied to the
            // designer rows, and the aspect rows are appended last.
            InitializeTemplateComboBoxes();
            TemplateComboBoxesVisibility();
            AddAspectTemplates();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Converts the stored editor value by dividing by 1000, so the initial 3250 reads as 3.25.
        /// </summary>
        public static double GrossHeight => _defGrossHeight / 1000.0;
        private string RoomNumber => _defRoomNumber;
        private string RoomName => _defRoomName;

        #endregion

        #region Private Methods

        /// <summary>
        /// Keeps only definitions marked as templates whose coupling is at room level; ToList takes
        /// a snapshot so the filter is not re-run while rows are being added.
        /// </summary>
        private IEnumerable<AspectDefinitionBase> GetAspectDefinitions() {
            return _aspectDefinitions
                .Where(x => x.IsTemplate && x.CouplingSpecification.CouplingLevel == CouplingLevel.RoomLevel)
                .ToList();
        }

        /// <summary>
        /// Uses the static fields, which change only on OK, so values typed into the controls
        /// without confirming are not applied; the aspect templates, however, are read live from
        /// their editors.
        /// </summary>
        public void SetRoomDefaults(Room room) {
            if (room == null) {
                return;
            }

            // The whole copy runs inside an invisible undo scope that is committed once, after
            // Apply has changed the room.
            using (UndoRedo.UndoRedoManager.Instance.StartInvisible("__RoomDefaults__")) {
                var aspectDefaultValues = _aspectTemplateComboEditors
                    .ToDictionary(x => x.Key, x => (AspectTemplate)x.Value.Value);
                new CopyableRoomProperties(
                    RoomName,
                    RoomNumber,
                    _defBuilding,
                    _defEpgSpace,
                    _defRoomRequirementData,
                    _defOrganizationData,
                    _defArchitecturalData,
                    _defEmissionData,
                    _defVentilationData,
                    _defDomesticHotWaterData,

                    aspectDefaultValues).Apply(room);


                UndoRedo.UndoRedoManager.Instance.Commit();
            }
        }

        /// <summary>
        /// The ref argument is one of the static default fields, so the choice made here is written
        /// back to it. If the stored value is absent from the list (for example a building from
        /// another project version), the first item replaces it; with an empty list it ends as null
        /// and nothing is selected.
        /// </summary>
        private static void FillComboBox<T>(IEnumerable<T> collection, UltraComboEditor comboBox, ref T defaultValue)
            where T : class, INamedObject {

            // Materialises the sequence once, so Contains and the loop do not enumerate it twice.
            T[] arrayOfT = collection as T[] ?? collection.ToArray();

            if (!(arrayOfT.Contains(defaultValue))) {
                defaultValue = null;
            }

            foreach (T t in arrayOfT) {
                if (defaultValue == null) {
                    defaultValue = t;
                }

                comboBox.ValueList.ValueListItems.Add(t, t.Name);
            }
            if (defaultValue != null) {
                comboBox.Value = defaultValue;
            }
        }

        /// <summary>
        /// Same flow as FillComboBox, but a missing default is replaced only by an item flagged
        /// IsDefaultTemplate. If no item carries the flag, the field stays null and the combo
        /// starts with no selection.
        /// </summary>
        private static void FillTemplateComboBox<TData, TTemplateItem>(IEnumerable<TTemplateItem> templates, UltraComboEditor comboBox, ref TTemplateItem defaultValue)
            where TData : DomainObject
            where TTemplateItem : TemplateItem<TData> {

            TTemplateItem[] arrayOfT = templates as TTemplateItem[] ?? templates.ToArray();

            if (!(arrayOfT.Contains(defaultValue))) {
                defaultValue = null;
            }

            foreach (TTemplateItem t in arrayOfT) {
                if (defaultValue == null && t.IsDefaultTemplate) {
                    defaultValue = t;
                }

                // Items show NameWithDefault rather than the plain name.
                comboBox.ValueList.ValueListItems.Add(t, t.NameWithDefault);
            }
            if (defaultValue != null) {
                comboBox.Value = defaultValue;
            }
        }

        /// <summary>
        /// Selects the first template when there is one; with none the editor starts empty and no
        /// default is stored.
        /// </summary>
        private static void FillAspectTemplateComboBox(IEnumerable<AspectTemplate> templates, UltraComboEditor comboBox) {

            AspectTemplate[] arrayOfT = templates as AspectTemplate[] ?? templates.ToArray();

            foreach (AspectTemplate t in arrayOfT) {
                comboBox.ValueList.ValueListItems.Add(t, t.Name);
            }
            if (arrayOfT.Any()) {
                comboBox.Value = arrayOfT[0];
            }
        }

        /// <summary>
        /// Runs on OK before the form closes with the OK result set in the designer. It copies
        /// every combo, including the ones TemplateComboBoxesVisibility hides, so hidden rows keep
        /// whatever was selected when the dialog was filled.
        /// </summary>
        private void BtOkClick(object sender, EventArgs e) {
            _defGrossHeight = (double)numGrossHeight.Value;
            _defRoomNumber = (string)txtRoomNumber.Value;
            _defRoomName = (string)txtRoomName.Value;
            _defBuilding = (Building)cmbBuilding.Value;
            _defEpgSpace = (EpgSpace)cmbEpgSpace.Value;
            _defRoomRequirementData = (RoomRequirementsTemplate)cmbRoomRequirements.Value;

            _defOrganizationData = (OrganizationTemplate)cmbRoomOrganisation.Value;
            _defArchitecturalData = (ArchitecturalTemplate)cmbRoomArchitectural.Value;
            _defEmissionData = (EmissionTemplate)cmbRoomEmission.Value;
            _defVentilationData = (VentilationTemplate)cmbRoomVentilation.Value;
            _defDomesticHotWaterData = (EmissionDhwTemplate)cmbDomesticHotWater.Value;
        }

        #endregion

        /// <summary>
        /// Resolved anew on each access, so every fill call below reads the project version current
        /// at that moment.
        /// </summary>
        private ProjectVersion CurrentProjectVersion => ServiceLocator.Container.Resolve<IProjectManager>().CurrentProjectVersion;

        private void InitializeTemplateComboBoxes() {
            // All reads from the project version happen inside this invisible undo scope.
            using (UndoRedo.UndoRedoManager.Instance.StartInvisible("__Lazy_Loading_fix__"))
            {
                FillComboBox(CurrentProjectVersion.Buildings, cmbBuilding, ref _defBuilding);
                FillComboBox(CurrentProjectVersion.EpgSpaces, cmbEpgSpace, ref _defEpgSpace);
                FillTemplateComboBox<RoomRequirementsData, RoomRequirementsTemplate>(CurrentProjectVersion.Templates.RoomRequirementsTemplates, cmbRoomRequirements, ref _defRoomRequirementData);
                FillTemplateComboBox<OrganisationData, OrganizationTemplate>(CurrentProjectVersion.Templates.OrganisationTemplates, cmbRoomOrganisation, ref _defOrganizationData);
                FillTemplateComboBox<ArchitecturalData, ArchitecturalTemplate>(CurrentProjectVersion.Templates.ArchitecturalTemplates, cmbRoomArchitectural, ref _defArchitecturalData);
                FillTemplateComboBox<VentilationData, VentilationTemplate>(CurrentProjectVersion.Templates.VentilationTemplates, cmbRoomVentilation, ref _defVentilationData);
                FillTemplateComboBox<EmissionData, EmissionTemplate>(CurrentProjectVersion.Templates.EmissionTemplates, cmbRoomEmission, ref _defEmissionData);
                FillTemplateComboBox<EmissionDhwData, EmissionDhwTemplate>(CurrentProjectVersion.Templates.EmissionDhwTemplates, cmbDomesticHotWater, ref _defDomesticHotWaterData);
            }
        }

        /// <summary>
        /// Heating, envelope and leakage each count when licensed and active. Both combined flags
        /// are true if any one of them is. The organisation, ventilation and emission rows can also
        /// be turned on by their exposed-data checks. The EPG space and hot water rows are always
        /// hidden, and the architectural row is always shown. Example: no module active but
        /// DomesticHotWaterLossPerRoom used gives emission visible while requirements, organisation
        /// and ventilation are hidden.
        /// </summary>
        private void TemplateComboBoxesVisibility() {
            bool heatModuleLicensedAndUsed = ModuleIsLicensedAndUsed(CalculationModuleType.Heating);
            bool envelopeModuleLicensedAndUsed = ModuleIsLicensedAndUsed(CalculationModuleType.Envelope);
            bool leakageModuleLicensedAndUsed = ModuleIsLicensedAndUsed(CalculationModuleType.Leakage);
            bool exposedDataUsedInEmputndvColding = ExposedDataIsUsed(ExposedDataType.NormativeCoolingDemand);
            bool exposedDataUsedInEmputndvHeating = ExposedDataIsUsed(ExposedDataType.NormativeHeatingDemand);
            bool exposedDataUsedInRoomLoadEnvelope = ExposedDataIsUsed(ExposedDataType.RoomLoadComponentEnvelopeWall);
            bool exposedDataUsedInWarmWater = ExposedDataIsUsed(ExposedDataType.DomesticHotWaterLossPerRoom);

            bool templateHeatAndEnv = heatModuleLicensedAndUsed | envelopeModuleLicensedAndUsed | leakageModuleLicensedAndUsed;
            bool templateHeatAndEnvAndLeak = heatModuleLicensedAndUsed | envelopeModuleLicensedAndUsed | leakageModuleLicensedAndUsed;

            bool visibleOrganization = templateHeatAndEnv | exposedDataUsedInRoomLoadEnvelope;
            bool visibleVentilation = templateHeatAndEnv | exposedDataUsedInEmputndvColding | exposedDataUsedInEmputndvHeating;
            bool visibleEmission = templateHeatAndEnv | exposedDataUsedInWarmWater;

            lblEpgSpaceText.Visible = false;
            cmbEpgSpace.Visible = false;
            lblRoomRequirementsTxt.Visible = templateHeatAndEnvAndLeak;
            cmbRoomRequirements.Visible = templateHeatAndEnvAndLeak;
            lblOrganisationTxt.Visible = visibleOrganization;
            cmbRoomOrganisation.Visible = visibleOrganization;
            lblArchitecturalTxt.Visible = true;
            cmbRoomArchitectural.Visible = true;
            lblVentilationTxt.Visible = visibleVentilation;
            cmbRoomVentilation.Visible = visibleVentilation;
            lblEmissionTxt.Visible = visibleEmission;
            cmbRoomEmission.Visible = visibleEmission;
            lblDomesticHotWater.Visible = false;
            cmbDomesticHotWater.Visible = false;


        }

        /// <summary>
        /// Resolves the module container on every call.
        /// </summary>
        private static bool ModuleIsLicensedAndUsed(CalculationModuleType calculationModuleType) {
            return ServiceLocator.Container.Resolve<PluginModuleInfoContainer>().NativeModuleIsLicensedAndActive(calculationModuleType);
        }

        /// <summary>
        /// Resolves the module host on every call.
        /// </summary>
        private static bool ExposedDataIsUsed(ExposedDataType exposedDataType) {
            return ServiceLocator.Container.Resolve<ModuleHostProvider>().IsUsed(exposedDataType);
        }

        /// <summary>
        /// Adds one spare auto-sized row first, then one more row per definition, placing each
        /// label and editor at RowCount - 2. Starting from R rows, the first definition lands in
        /// row R and the next in row R+1, while the last row always stays empty. A repeated
        /// definition would make the dictionary Add throw.
        /// </summary>
        private void AddAspectTemplates() {
            templatesTableLayoutPanel.SuspendLayout();
            templatesTableLayoutPanel.RowStyles.Add(new RowStyle {SizeType = SizeType.AutoSize});
            templatesTableLayoutPanel.RowCount++;
            foreach (var definition in GetAspectDefinitions()) {
                var label = new UltraLabel() {
                    Text = definition.Caption, AutoSize = true
                    
                };

                var comboEditor = new UltraComboEditor();
                // Matches the display member to NameKey.
                comboEditor.DisplayMember =NameKey;
                FillAspectTemplateComboBox(_aspectTemplateContainer.GetAspectTemplates(definition.TypeId), comboEditor);

                comboEditor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                comboEditor.Width = 272; // This should not be hard coded, but it was causing all sorts of problems. To migitate this, constant set.
                comboEditor.DropDownStyle = DropDownStyle.DropDownList;

                templatesTableLayoutPanel.RowStyles.Add(new RowStyle { SizeType = SizeType.AutoSize });
                templatesTableLayoutPanel.RowCount++;

                templatesTableLayoutPanel.Controls.Add(label, 0, templatesTableLayoutPanel.RowCount - 2);
                templatesTableLayoutPanel.Controls.Add(comboEditor, 1, templatesTableLayoutPanel.RowCount - 2);

                _aspectTemplateComboEditors.Add(definition, comboEditor);
            }
            templatesTableLayoutPanel.ResumeLayout();


            // Once the rows pass 16, auto-sizing is turned off and the height is fixed, with right
            // padding leaving room for the vertical scroll bar.
            if (templatesTableLayoutPanel.RowCount > 16) {
                templatesTableLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, SystemInformation.VerticalScrollBarWidth - 5, 0);
                templatesTableLayoutPanel.AutoSize = false;
                templatesTableLayoutPanel.Height = 351;   //sets the maximum height of this panel to a number that is over 16 row height, but puts the scroll bar. this is a rather ugly work around
            }
        }
    }
}
