/*
 * Provides a side navigation bar for the central libraries. It is an Infragistics explorer bar
 * with Tools, Templates and Profiles groups, and each navigable entry carries an ItemInfo that
 * pairs a view control type with a data type. The constructor first builds the groups and items,
 * then attaches those ItemInfo tags using the same key strings. When the user activates a group or
 * item, its tag is wrapped in ShowFormEventArgs and raised through ShowForm so a host can open the
 * matching view; entries without a tag raise nothing. Callers can also select the entry for a
 * given control type, open the first item, or hide the Profiles group.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Shared;
using Gardavik.NuoGui.Views.Library.EventArguments;
using Gardavik.NuoGui.Views.Library.MdiChild;
using Gardavik.NuoGui.Views.Library.NavigationBar;

namespace Gardavik.NuoGui.Views.GuiCentralLibraries
{
    public class NavigationBarLibraryUserControl : NavigationBarUserControlBase
    {
        /// <summary>
        /// Signature for ShowForm handlers; the sender passed is always this control.
        /// </summary>
        public delegate void ShowFormEventHandler(object sender, ShowFormEventArgs e);

        #region Constant string resources

        /// <summary>
        /// Each key must equal the Key given to a group or item in InitializeComponent, because
        /// AttachTagsToItems and ProfileIsVisible look entries up by these strings. Several contain
        /// spaces and are matched exactly as written.
        /// </summary>
        private const string ProfilesKey = "Profiles";

        private const string ToolsKey = "Tools";
        private const string TemplatesKey = "Templates";

        private const string MaterialsKey = "Materials";
        private const string ConstructionsKey = "Constructions";
        private const string PersonsKey = "Persons";
        private const string EquipmentKey = "Equipment";
        private const string LightingKey = "Lighting";
        private const string TimeSchedulesInstallationKey = "Time schedules installation";
        private const string TimeSchedulesOrganisationKey = "Time schedules organisation";
        private const string TimeSchedulesHourCountKey = "Time schedules hour count";
        private const string PhotoVoltaicKey = "PhotoVoltaic";
        private const string SolarCollectorKey = "SolarCollector";
        private const string GenerationKey = "Generation";
        private const string DistributionKey = "Distribution";
        private const string DistributionDhwKey = "DistributionDhw";
        private const string AirHandlingKey = "AirHandling";

        private const string OrganisationKey = "Organisation";
        private const string VentilationKey = "Ventilation";
        private const string EmissionKey = "Emission";
        private const string EmissionDhwKey = "EmissionDhw";
        private const string ArchitecturalKey = "Architectural";
        private const string RoomRequirementsKey = "Room requirements";
        private const string BuildingRequirementsKey = "Building requirements";
        private const string BuildingControlKey = "Building control";

        #endregion

        /// <summary>
        /// InitializeComponent must run first, since AttachTagsToItems indexes the groups and items
        /// it creates.
        /// </summary>
        public NavigationBarLibraryUserControl()
        {
            InitializeComponent();
            AttachTagsToItems();
        }

        /// <summary>
        /// Raised only from HandleItem, so group headers and separators whose Tag is not an
        /// ItemInfo never fire it.
        /// </summary>
        public event ShowFormEventHandler ShowForm;

        /// <summary>
        /// Walks the groups in collection order and picks the first item whose ItemInfo control
        /// type has the same simple Name as userControlType; namespaces are not compared. A
        /// non-null objectCurrent is stored on that ItemInfo before the item is activated, while
        /// null leaves any earlier value in place. Only item tags are examined, so the Profiles
        /// entry, which is tagged on its group, is never matched here. If nothing matches, the
        /// active item is cleared instead.
        /// </summary>
        public void SetActiveItem(Type userControlType, DomainModel.Library.DomainObject.DomainObject objectCurrent = null)
        {
            // The inner break leaves only the item loop, so this flag stops the group loop too and
            // later selects the clearing branch.
            var found = false;
            foreach (var group in explbarProcess.Groups)
            {
                foreach (var item in group.Items)
                {
                    // Separator items have no tag, so the cast yields null and they are skipped.
                    var itemInfo = item?.Tag as ItemInfo;
                    if (itemInfo != null && userControlType.Name == itemInfo.UserControlType.Name)
                    {
                        found = true;
                        if (objectCurrent != null)
                        {
                            itemInfo.ObjectCurrent = objectCurrent;
                        }
                        SetActiveItem(item);
                        break;
                    }
                }
                if (found)
                {
                    break;
                }
            }

            if (!found)
            {
                ClearActiveItem();
            }
        }

        /// <summary>
        /// Raises ShowForm for Groups[0].Items[0] directly through HandleItem without selecting it
        /// in the bar. With the groups as built in InitializeComponent, that is the Materials item
        /// of Tools.
        /// </summary>
        public void HandleFirstItem()
        {
            HandleItem(explbarProcess.Groups[0].Items[0]);
        }

        /// <summary>
        /// Looks the Profiles group up by key rather than position.
        /// </summary>
        public void ProfileIsVisible(bool value)
        {
            explbarProcess.Groups[ProfilesKey].Visible = value;
        }

        private void InvokeShowForm(ShowFormEventArgs e)
        {
            // The null-conditional call skips raising when nobody has subscribed.
            ShowForm?.Invoke(this, e);
        }

        /// <summary>
        /// Binds each navigable entry to an ItemInfo of (view control type, edited data type,
        /// null).
        /// </summary>
        private void AttachTagsToItems()
        {
            var explorerBarProcess = explbarProcess;

            // Clearing the Tools and Templates group tags means activating these group headers
            // raises no ShowForm; only their items open views.
            explorerBarProcess.Groups[ToolsKey].Tag = null;
            explorerBarProcess.Groups[ToolsKey].Items[MaterialsKey].Tag = new ItemInfo(typeof (GuiComponents.MaterialView.MaterialOperationsUserControl), typeof (DomainModel.ProjectModel.ArchitecturalModel.MaterialData), null);
            explorerBarProcess.Groups[ToolsKey].Items[ConstructionsKey].Tag = new ItemInfo(typeof (GuiComponents.ConstructionView.ConstructionOperationsUserControl), typeof (DomainModel.ProjectModel.ArchitecturalModel.ConstructionData), null);
            explorerBarProcess.Groups[ToolsKey].Items[PersonsKey].Tag = new ItemInfo(typeof (GuiComponents.IhgView.IhgPersonsOperationsUserControl), typeof (DomainModel.ProjectModel.OrganisationModel.IhgPersonsData), null);
            explorerBarProcess.Groups[ToolsKey].Items[EquipmentKey].Tag = new ItemInfo(typeof (GuiComponents.IhgView.IhgEquipmentOperationsUserControl), typeof (DomainModel.ProjectModel.OrganisationModel.IhgEquipmentData), null);
            explorerBarProcess.Groups[ToolsKey].Items[LightingKey].Tag = new ItemInfo(typeof (GuiComponents.IhgView.IhgLightingOperationsUserControl), typeof (DomainModel.ProjectModel.OrganisationModel.IhgLightingData), null);
            explorerBarProcess.Groups[ToolsKey].Items[TimeSchedulesInstallationKey].Tag = new ItemInfo(typeof (GuiComponents.TimeScheduleView.TimeScheduleOperationModeOperationsUserControl), typeof(DomainModel.GeneralModel.ScheduleData<DomainModel.ProjectModel.EmissionModel.OperationMode>), null);
            explorerBarProcess.Groups[ToolsKey].Items[TimeSchedulesOrganisationKey].Tag = new ItemInfo(typeof(GuiComponents.TimeScheduleView.TimeSchedulePercentageOperationsUserControl), typeof(DomainModel.GeneralModel.ScheduleData<DomainModel.QuantityTypeModel.Fraction>), null);
            explorerBarProcess.Groups[ToolsKey].Items[TimeSchedulesHourCountKey].Tag = new ItemInfo(typeof(GuiComponents.TimeScheduleView.TimeScheduleStateOperationsUserControl), typeof(DomainModel.GeneralModel.ScheduleData<bool>), null);
            explorerBarProcess.Groups[ToolsKey].Items[PhotoVoltaicKey].Tag = new ItemInfo(typeof(GuiComponents.PhotoVoltaicView.PhotoVoltaicOperationsUserControl), typeof(DomainModel.ProjectModel.EmissionModel.PhotoVoltaicOnlyData), null);
            explorerBarProcess.Groups[ToolsKey].Items[SolarCollectorKey].Tag = new ItemInfo(typeof(GuiComponents.SolarCollectorView.SolarCollectorOperationsUserControl), typeof(DomainModel.ProjectModel.EmissionModel.SolarCollectorData), null);
            explorerBarProcess.Groups[ToolsKey].Items[GenerationKey].Tag = new ItemInfo(typeof(GuiComponents.GenerationView.GenerationOperationsUserControl), typeof(DomainModel.ProjectModel.EmissionModel.GenerationData), null);
            explorerBarProcess.Groups[ToolsKey].Items[DistributionKey].Tag = new ItemInfo(typeof(GuiComponents.DistributionView.DistributionOperationsUserControl), typeof(DomainModel.ProjectModel.EmissionModel.DistributionNetData), null);
            explorerBarProcess.Groups[ToolsKey].Items[DistributionDhwKey].Tag = new ItemInfo(typeof(GuiComponents.DistributionDhwView.DistributionDhwOperationsUserControl), typeof(DomainModel.ProjectModel.EmissionModel.DistributionDhwData), null);
            explorerBarProcess.Groups[ToolsKey].Items[AirHandlingKey].Tag = new ItemInfo(typeof(GuiComponents.AirHandlingView.AirHandlingOperationsUserControl), typeof(DomainModel.ProjectModel.EmissionModel.AhuData), null);

            explorerBarProcess.Groups[TemplatesKey].Tag = null;
            explorerBarProcess.Groups[TemplatesKey].Items[OrganisationKey].Tag = new ItemInfo(typeof(GuiComponents.OrganizationView.OrganizationUserControl), typeof(DomainModel.ProjectModel.OrganisationModel.OrganisationData), null);
            explorerBarProcess.Groups[TemplatesKey].Items[VentilationKey].Tag = new ItemInfo(typeof(GuiComponents.VentilationView.VentilationUserControl), typeof(DomainModel.ProjectModel.VentilationModel.VentilationData), null);
            explorerBarProcess.Groups[TemplatesKey].Items[EmissionKey].Tag = new ItemInfo(typeof(GuiComponents.EmissionView.EmissionUserControl), typeof(DomainModel.ProjectModel.EmissionModel.EmissionData), null);
            explorerBarProcess.Groups[TemplatesKey].Items[EmissionDhwKey].Tag = new ItemInfo(typeof(GuiComponents.EmissionDhwView.EmissionDhwUserControl), typeof(DomainModel.ProjectModel.EmissionModel.EmissionDhwData), null);
            explorerBarProcess.Groups[TemplatesKey].Items[ArchitecturalKey].Tag = new ItemInfo(typeof (GuiComponents.ArchitecturalView.ArchitecturalUserControl), typeof (DomainModel.ProjectModel.ArchitecturalModel.ArchitecturalData), null);
            explorerBarProcess.Groups[TemplatesKey].Items[RoomRequirementsKey].Tag = new ItemInfo(typeof(GuiComponents.RoomRequirementsView.RoomRequirementsUserControl), typeof(DomainModel.ProjectModel.RoomRequirementsModel.RoomRequirementsData), null);
            explorerBarProcess.Groups[TemplatesKey].Items[BuildingRequirementsKey].Tag = new ItemInfo(typeof(GuiComponents.BuildingRequirementsView.BuildingRequirementsUserControl), typeof(DomainModel.ProjectModel.BuildingRequirementsModel.BuildingRequirementsData), null);
            explorerBarProcess.Groups[TemplatesKey].Items[BuildingControlKey].Tag = new ItemInfo(typeof(GuiComponents.BuildingControlView.BuildingControlUserControl), typeof(DomainModel.ProjectModel.BuildingControlModel.BuildingControlData), null);

            // Profiles has no items, so its ItemInfo sits on the group itself and is raised when
            // the group becomes active.
            explorerBarProcess.Groups[ProfilesKey].Tag = new ItemInfo(typeof(ProfileUserControl), typeof(DomainModel.ProjectManagementModel.CentralLibrariesSelection), null);

        }

        /// <summary>
        /// Accepts both groups and items, because both derive from SubObjectBase. The second
        /// ShowFormEventArgs argument is true only when Control is the sole modifier held, so
        /// Ctrl+Shift gives false.
        /// </summary>
        private void HandleItem(SubObjectBase item)
        {
            var itemInfo = item?.Tag as ItemInfo;
            if (itemInfo != null)
            {
                InvokeShowForm(new ShowFormEventArgs(itemInfo, ModifierKeys == Keys.Control));
            }
        }

        /// <summary>
        /// Wired in InitializeComponent; a newly active group is passed on, and only one with an
        /// ItemInfo tag (Profiles) raises ShowForm.
        /// </summary>
        private void ExplorerBarProcessActiveGroupChanged(object sender, GroupEventArgs e)
        {
            HandleItem(e.Group);
        }

        /// <summary>
        /// Wired in InitializeComponent; every item activation goes through HandleItem, which
        /// ignores untagged separators.
        /// </summary>
        private void ExplorerBarProcessActiveItemChanged(object sender, ItemEventArgs e)
        {
            HandleItem(e.Item);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base class
        /// release the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three groups in order. Tools has 18 items, four of them separators and one of
        /// those hidden; Templates has 9 items, one of them a separator; Profiles has none. The
        /// separator keys are literal strings rather than constants, because AttachTagsToItems
        /// never tags them. BeginInit/EndInit and SuspendLayout/ResumeLayout hold back layout until
        /// the groups, settings, event hooks and image lists are all set.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavigationBarLibraryUserControl));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem6 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem7 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem8 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem9 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem10 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem26 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem12 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem13 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem14 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem15 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem16 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem11 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem17 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem18 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem19 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem20 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem21 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem22 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem27 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem25 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem23 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ultraExplorerBarItem24 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            ((System.ComponentModel.ISupportInitialize)(this.explbarProcess)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExplorerBarItem1
            // 
            ultraExplorerBarItem1.Key = MaterialsKey;
            resources.ApplyResources(ultraExplorerBarItem1, "ultraExplorerBarItem1");
            ultraExplorerBarItem1.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem2
            // 
            ultraExplorerBarItem2.Key = ConstructionsKey;
            resources.ApplyResources(ultraExplorerBarItem2, "ultraExplorerBarItem2");
            ultraExplorerBarItem2.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem3
            // 
            ultraExplorerBarItem3.Key = "SpacerBeforeIhg";
            ultraExplorerBarItem3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            resources.ApplyResources(ultraExplorerBarItem3, "ultraExplorerBarItem3");
            ultraExplorerBarItem3.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem4
            // 
            ultraExplorerBarItem4.Key = PersonsKey;
            resources.ApplyResources(ultraExplorerBarItem4, "ultraExplorerBarItem4");
            ultraExplorerBarItem4.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem5
            // 
            ultraExplorerBarItem5.Key = EquipmentKey;
            resources.ApplyResources(ultraExplorerBarItem5, "ultraExplorerBarItem5");
            ultraExplorerBarItem5.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem6
            // 
            ultraExplorerBarItem6.Key = LightingKey;
            resources.ApplyResources(ultraExplorerBarItem6, "ultraExplorerBarItem6");
            ultraExplorerBarItem6.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem7
            // 
            ultraExplorerBarItem7.Key = "SpacerBeforeTimeSchedules";
            ultraExplorerBarItem7.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            resources.ApplyResources(ultraExplorerBarItem7, "ultraExplorerBarItem7");
            ultraExplorerBarItem7.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem8
            // 
            ultraExplorerBarItem8.Key = TimeSchedulesInstallationKey;
            resources.ApplyResources(ultraExplorerBarItem8, "ultraExplorerBarItem8");
            ultraExplorerBarItem8.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem9
            // 
            ultraExplorerBarItem9.Key = TimeSchedulesOrganisationKey;
            resources.ApplyResources(ultraExplorerBarItem9, "ultraExplorerBarItem9");
            ultraExplorerBarItem9.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem10
            // 
            ultraExplorerBarItem10.Key = TimeSchedulesHourCountKey;
            resources.ApplyResources(ultraExplorerBarItem10, "ultraExplorerBarItem10");
            ultraExplorerBarItem10.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem26
            // 
            ultraExplorerBarItem26.Key = "SpacerBeforePhotoVoltaic";
            ultraExplorerBarItem26.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            resources.ApplyResources(ultraExplorerBarItem26, "ultraExplorerBarItem26");
            ultraExplorerBarItem26.Visible = false;
            ultraExplorerBarItem26.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem12
            // 
            ultraExplorerBarItem12.Key = PhotoVoltaicKey;
            resources.ApplyResources(ultraExplorerBarItem12, "ultraExplorerBarItem12");
            ultraExplorerBarItem12.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem13
            // 
            ultraExplorerBarItem13.Key = SolarCollectorKey;
            resources.ApplyResources(ultraExplorerBarItem13, "ultraExplorerBarItem13");
            ultraExplorerBarItem13.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem14
            // 
            ultraExplorerBarItem14.Key = "SpacerBeforeCentralInstallation";
            ultraExplorerBarItem14.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            resources.ApplyResources(ultraExplorerBarItem14, "ultraExplorerBarItem14");
            ultraExplorerBarItem14.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem15
            // 
            ultraExplorerBarItem15.Key = GenerationKey;
            resources.ApplyResources(ultraExplorerBarItem15, "ultraExplorerBarItem15");
            ultraExplorerBarItem15.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem16
            // 
            ultraExplorerBarItem16.Key = DistributionKey;
            resources.ApplyResources(ultraExplorerBarItem16, "ultraExplorerBarItem16");
            ultraExplorerBarItem16.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem11
            // 
            ultraExplorerBarItem11.Key = DistributionDhwKey;
            resources.ApplyResources(ultraExplorerBarItem11, "ultraExplorerBarItem11");
            ultraExplorerBarItem11.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem17
            // 
            ultraExplorerBarItem17.Key = AirHandlingKey;
            resources.ApplyResources(ultraExplorerBarItem17, "ultraExplorerBarItem17");
            ultraExplorerBarItem17.ForceApplyResources = "";
            ultraExplorerBarGroup1.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem1,
            ultraExplorerBarItem2,
            ultraExplorerBarItem3,
            ultraExplorerBarItem4,
            ultraExplorerBarItem5,
            ultraExplorerBarItem6,
            ultraExplorerBarItem7,
            ultraExplorerBarItem8,
            ultraExplorerBarItem9,
            ultraExplorerBarItem10,
            ultraExplorerBarItem26,
            ultraExplorerBarItem12,
            ultraExplorerBarItem13,
            ultraExplorerBarItem14,
            ultraExplorerBarItem15,
            ultraExplorerBarItem16,
            ultraExplorerBarItem11,
            ultraExplorerBarItem17});
            ultraExplorerBarGroup1.Key = ToolsKey;
            appearance1.Image = "Resources.ico";
            ultraExplorerBarGroup1.Settings.AppearancesLarge.HeaderAppearance = appearance1;
            appearance2.Image = "Resources.ico";
            ultraExplorerBarGroup1.Settings.AppearancesSmall.HeaderAppearance = appearance2;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem18
            // 
            ultraExplorerBarItem18.Key = RoomRequirementsKey;
            resources.ApplyResources(ultraExplorerBarItem18, "ultraExplorerBarItem18");
            ultraExplorerBarItem18.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem19
            // 
            ultraExplorerBarItem19.Key = OrganisationKey;
            resources.ApplyResources(ultraExplorerBarItem19, "ultraExplorerBarItem19");
            ultraExplorerBarItem19.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem20
            // 
            ultraExplorerBarItem20.Key = ArchitecturalKey;
            resources.ApplyResources(ultraExplorerBarItem20, "ultraExplorerBarItem20");
            ultraExplorerBarItem20.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem21
            // 
            ultraExplorerBarItem21.Key = VentilationKey;
            resources.ApplyResources(ultraExplorerBarItem21, "ultraExplorerBarItem21");
            ultraExplorerBarItem21.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem22
            // 
            ultraExplorerBarItem22.Key = EmissionKey;
            resources.ApplyResources(ultraExplorerBarItem22, "ultraExplorerBarItem22");
            ultraExplorerBarItem22.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem27
            // 
            ultraExplorerBarItem27.Key = EmissionDhwKey;
            resources.ApplyResources(ultraExplorerBarItem27, "ultraExplorerBarItem27");
            ultraExplorerBarItem27.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem25
            // 
            ultraExplorerBarItem25.Key = "SpacerBeforeBuildingRequirements";
            ultraExplorerBarItem25.Settings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Separator;
            resources.ApplyResources(ultraExplorerBarItem25, "ultraExplorerBarItem25");
            ultraExplorerBarItem25.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem23
            // 
            ultraExplorerBarItem23.Key = BuildingRequirementsKey;
            resources.ApplyResources(ultraExplorerBarItem23, "ultraExplorerBarItem23");
            ultraExplorerBarItem23.ForceApplyResources = "";
            // 
            // ultraExplorerBarItem24
            // 
            ultraExplorerBarItem24.Key = BuildingControlKey;
            resources.ApplyResources(ultraExplorerBarItem24, "ultraExplorerBarItem24");
            ultraExplorerBarItem24.ForceApplyResources = "";
            ultraExplorerBarGroup2.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ultraExplorerBarItem18,
            ultraExplorerBarItem19,
            ultraExplorerBarItem20,
            ultraExplorerBarItem21,
            ultraExplorerBarItem22,
            ultraExplorerBarItem27,
            ultraExplorerBarItem25,
            ultraExplorerBarItem23,
            ultraExplorerBarItem24});
            ultraExplorerBarGroup2.Key = TemplatesKey;
            appearance3.Image = "Building templates.ico";
            ultraExplorerBarGroup2.Settings.AppearancesLarge.HeaderAppearance = appearance3;
            appearance4.Image = "Building templates.ico";
            ultraExplorerBarGroup2.Settings.AppearancesSmall.HeaderAppearance = appearance4;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup3");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            ultraExplorerBarGroup3.Key = ProfilesKey;
            appearance5.Image = "Profiles.ico";
            ultraExplorerBarGroup3.Settings.AppearancesLarge.HeaderAppearance = appearance5;
            appearance6.Image = "Profiles.ico";
            ultraExplorerBarGroup3.Settings.AppearancesSmall.HeaderAppearance = appearance6;
            resources.ApplyResources(ultraExplorerBarGroup3, "ultraExplorerBarGroup4");
            ultraExplorerBarGroup3.ForceApplyResources = "";
            this.explbarProcess.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3});
            this.explbarProcess.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.explbarProcess.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.explbarProcess.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.explbarProcess.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            this.explbarProcess.GroupSettings.AppearancesLarge.HeaderAppearance = new Infragistics.Win.LinkedAppearance(74312746);
            this.explbarProcess.GroupSettings.AppearancesLarge.NavigationPaneHeaderAppearance = new Infragistics.Win.LinkedAppearance(74312746);
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            appearance7.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            this.explbarProcess.GroupSettings.AppearancesLarge.SelectedHeaderAppearance = appearance7;
            this.explbarProcess.GroupSettings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.True;
            this.explbarProcess.ImageListLarge = this.imageListLarge;
            this.explbarProcess.ImageListSmall = this.imageListSmall;
            this.explbarProcess.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.explbarProcess.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.None;
            this.explbarProcess.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            appearance8.Image = "Template.ico";
            this.explbarProcess.ItemSettings.AppearancesLarge.Appearance = appearance8;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(230)))), ((int)(((byte)(255)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.HorizontalBump;
            this.explbarProcess.ItemSettings.AppearancesSmall.ActiveAppearance = appearance9;
            appearance10.BackColor = System.Drawing.Color.Transparent;
            appearance10.BorderColor = System.Drawing.Color.Transparent;
            appearance10.Image = "Template.ico";
            this.explbarProcess.ItemSettings.AppearancesSmall.Appearance = appearance10;
            appearance11.BackColor = System.Drawing.Color.Transparent;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.explbarProcess.ItemSettings.AppearancesSmall.CheckedAppearance = appearance11;
            appearance12.BackColor = System.Drawing.Color.Transparent;
            appearance12.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            this.explbarProcess.ItemSettings.AppearancesSmall.EditAppearance = appearance12;
            appearance13.BackColor = System.Drawing.Color.Transparent;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.None;
            appearance13.BorderColor = System.Drawing.SystemColors.ControlText;
            this.explbarProcess.ItemSettings.AppearancesSmall.HotTrackAppearance = appearance13;
            this.explbarProcess.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Button;
            this.explbarProcess.Margins.ForceSerialization = true;
            this.explbarProcess.NavigationAllowGroupReorder = true;
            resources.ApplyResources(this.explbarProcess, "explbarProcess");
            this.explbarProcess.ActiveGroupChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveGroupChangedEventHandler(this.ExplorerBarProcessActiveGroupChanged);
            this.explbarProcess.ActiveItemChanged += new Infragistics.Win.UltraWinExplorerBar.ActiveItemChangedEventHandler(this.ExplorerBarProcessActiveItemChanged);
            this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
            this.imageListSmall.Images.SetKeyName(0, "Building templates.ico");
            this.imageListSmall.Images.SetKeyName(1, "Draw geometry.ico");
            this.imageListSmall.Images.SetKeyName(2, "Profiles.ico");
            this.imageListSmall.Images.SetKeyName(3, "Project library.ico");
            this.imageListSmall.Images.SetKeyName(4, "Resources.ico");
            this.imageListSmall.Images.SetKeyName(5, "Results.ico");
            this.imageListSmall.Images.SetKeyName(6, "Room templates.ico");
            this.imageListSmall.Images.SetKeyName(7, "Select templates.ico");
            this.imageListSmall.Images.SetKeyName(8, "Template.ico");
            this.imageListLarge.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLarge.ImageStream")));
            this.imageListLarge.Images.SetKeyName(0, "Room templates.ico");
            this.imageListLarge.Images.SetKeyName(1, "Select templates.ico");
            this.imageListLarge.Images.SetKeyName(2, "Template.ico");
            this.imageListLarge.Images.SetKeyName(3, "Building templates.ico");
            this.imageListLarge.Images.SetKeyName(4, "Draw geometry.ico");
            this.imageListLarge.Images.SetKeyName(5, "Profiles.ico");
            this.imageListLarge.Images.SetKeyName(6, "Project library.ico");
            this.imageListLarge.Images.SetKeyName(7, "Resources.ico");
            this.imageListLarge.Images.SetKeyName(8, "Results.ico");
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NavigationBarLibraryUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.explbarProcess)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
