using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.GuiComponents.Properties;
using Gardavik.NuoGui.Views.Library;
using Gardavik.NuoGui.Views.Library.InheritedControls;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Appearance = Infragistics.Win.Appearance;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomView
{
    partial class RoomUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private UltraTabControl ultraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private TableLayoutPanelExtended tableLayoutPanel1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraTabPageControl ultraTabPageControl5;
        protected UltraLabel lblTitle;
        private UltraPanel ultraPanel1;
        private InputStateIconUserControl UctrlInputStateIcon;
        private HelpProvider helpProvider1;
        private UltraTabPageControl ultraTabPageControlBuildingParts;
        private UltraTabPageControl ultraTabPageControl6;
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RoomUserControl));
            this.ultraTabPageControl5 = new UltraTabPageControl();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.ultraTabPageControlBuildingParts = new UltraTabPageControl();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.ultraTabPageControl6 = new UltraTabPageControl();
            this.ultraPanel1 = new UltraPanel();
            this.UctrlInputStateIcon = new InputStateIconUserControl();
            this.lblTitle = new UltraLabel();
            this.ultraTabControl1 = new UltraTabControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.tableLayoutPanel1 = new TableLayoutPanelExtended();
            this.helpProvider1 = new HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ultraTabPageControl5
            // 
            resources.ApplyResources(this.ultraTabPageControl5, "ultraTabPageControl5");
            this.errorProvider.SetError(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl5.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl5, resources.GetString("ultraTabPageControl5.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl5, ((int)(resources.GetObject("ultraTabPageControl5.IconPadding"))));
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl5, ((bool)(resources.GetObject("ultraTabPageControl5.ShowHelp"))));
            // 
            // ultraTabPageControl1
            // 
            resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
            this.errorProvider.SetError(this.ultraTabPageControl1, resources.GetString("ultraTabPageControl1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl1, resources.GetString("ultraTabPageControl1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl1, resources.GetString("ultraTabPageControl1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl1, ((int)(resources.GetObject("ultraTabPageControl1.IconPadding"))));
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl1, ((bool)(resources.GetObject("ultraTabPageControl1.ShowHelp"))));
            // 
            // ultraTabPageControl4
            // 
            resources.ApplyResources(this.ultraTabPageControl4, "ultraTabPageControl4");
            this.errorProvider.SetError(this.ultraTabPageControl4, resources.GetString("ultraTabPageControl4.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl4, resources.GetString("ultraTabPageControl4.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl4, resources.GetString("ultraTabPageControl4.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl4, ((int)(resources.GetObject("ultraTabPageControl4.IconPadding"))));
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl4, ((bool)(resources.GetObject("ultraTabPageControl4.ShowHelp"))));
            // 
            // ultraTabPageControlBuildingParts
            // 
            resources.ApplyResources(this.ultraTabPageControlBuildingParts, "ultraTabPageControlBuildingParts");
            this.errorProvider.SetError(this.ultraTabPageControlBuildingParts, resources.GetString("ultraTabPageControlBuildingParts.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControlBuildingParts, resources.GetString("ultraTabPageControlBuildingParts.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControlBuildingParts, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControlBuildingParts.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabPageControlBuildingParts, resources.GetString("ultraTabPageControlBuildingParts.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControlBuildingParts, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControlBuildingParts.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControlBuildingParts, ((int)(resources.GetObject("ultraTabPageControlBuildingParts.IconPadding"))));
            this.ultraTabPageControlBuildingParts.Name = "ultraTabPageControlBuildingParts";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControlBuildingParts, ((bool)(resources.GetObject("ultraTabPageControlBuildingParts.ShowHelp"))));
            // 
            // ultraTabPageControl2
            // 
            resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
            this.errorProvider.SetError(this.ultraTabPageControl2, resources.GetString("ultraTabPageControl2.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl2, resources.GetString("ultraTabPageControl2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl2, resources.GetString("ultraTabPageControl2.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl2, ((int)(resources.GetObject("ultraTabPageControl2.IconPadding"))));
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl2, ((bool)(resources.GetObject("ultraTabPageControl2.ShowHelp"))));
            // 
            // ultraTabPageControl3
            // 
            resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
            this.errorProvider.SetError(this.ultraTabPageControl3, resources.GetString("ultraTabPageControl3.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl3, resources.GetString("ultraTabPageControl3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl3, resources.GetString("ultraTabPageControl3.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl3, ((int)(resources.GetObject("ultraTabPageControl3.IconPadding"))));
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.helpProvider1.SetShowHelp(this.ultraTabPageControl3, ((bool)(resources.GetObject("ultraTabPageControl3.ShowHelp"))));
            // 
            // ultraTabPageControl6
            // 
            resources.ApplyResources(this.ultraTabPageControl6, "ultraTabPageControl6");
            this.errorProvider.SetError(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabPageControl6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabPageControl6.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabPageControl6, resources.GetString("ultraTabPageControl6.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabPageControl6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabPageControl6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabPageControl6, ((int)(resources.GetObject("ultraTabPageControl6.IconPadding"))));
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            // 
            // ultraPanel1
            // 
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            Appearance appearance3 = new Appearance();
            appearance3.BackColor = System.Drawing.Color.DarkGray;
            appearance3.BackColor2 = System.Drawing.Color.DimGray;
            appearance3.BackGradientStyle = GradientStyle.Vertical;
            resources.ApplyResources(appearance3, "appearance3");
            this.ultraPanel1.Appearance = appearance3;
            resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
            this.ultraPanel1.ClientArea.Controls.Add(this.UctrlInputStateIcon);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblTitle);
            this.errorProvider.SetError(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraPanel1.ClientArea, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraPanel1.ClientArea.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraPanel1.ClientArea, ((int)(resources.GetObject("ultraPanel1.ClientArea.IconPadding"))));
            this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
            this.errorProvider.SetError(this.ultraPanel1, resources.GetString("ultraPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraPanel1, resources.GetString("ultraPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraPanel1, resources.GetString("ultraPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraPanel1, ((int)(resources.GetObject("ultraPanel1.IconPadding"))));
            this.ultraPanel1.Name = "ultraPanel1";
            this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
            // 
            // UctrlInputStateIcon
            // 
            resources.ApplyResources(this.UctrlInputStateIcon, "UctrlInputStateIcon");
            this.UctrlInputStateIcon.BackColor = System.Drawing.Color.Transparent;
            this.errorProvider.SetError(this.UctrlInputStateIcon, resources.GetString("UctrlInputStateIcon.Error"));
            this.helpProvider1.SetHelpKeyword(this.UctrlInputStateIcon, resources.GetString("UctrlInputStateIcon.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.UctrlInputStateIcon, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("UctrlInputStateIcon.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.UctrlInputStateIcon, resources.GetString("UctrlInputStateIcon.HelpString"));
            this.errorProvider.SetIconAlignment(this.UctrlInputStateIcon, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("UctrlInputStateIcon.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.UctrlInputStateIcon, ((int)(resources.GetObject("UctrlInputStateIcon.IconPadding"))));
            this.UctrlInputStateIcon.InputState = DomainModel.ProjectModel.InputStateType.ToDo;
            this.UctrlInputStateIcon.Name = "UctrlInputStateIcon";
            this.helpProvider1.SetShowHelp(this.UctrlInputStateIcon, ((bool)(resources.GetObject("UctrlInputStateIcon.ShowHelp"))));
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            Appearance appearance4 = new Appearance();
            appearance4.BackColor = System.Drawing.Color.Transparent;
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance4.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearance4.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            appearance4.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance4, "appearance4");
            this.lblTitle.Appearance = appearance4;
            this.errorProvider.SetError(this.lblTitle, resources.GetString("lblTitle.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblTitle, resources.GetString("lblTitle.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblTitle, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTitle.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblTitle, resources.GetString("lblTitle.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblTitle, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTitle.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblTitle, ((int)(resources.GetObject("lblTitle.IconPadding"))));
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Drawing.Size(6, 2);
            this.helpProvider1.SetShowHelp(this.lblTitle, ((bool)(resources.GetObject("lblTitle.ShowHelp"))));
            // 
            // ultraTabControl1
            // 
            resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl2);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl3);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl4);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl5);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControlBuildingParts);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl6);
            this.errorProvider.SetError(this.ultraTabControl1, resources.GetString("ultraTabControl1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabControl1, resources.GetString("ultraTabControl1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabControl1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabControl1, resources.GetString("ultraTabControl1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabControl1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabControl1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabControl1, ((int)(resources.GetObject("ultraTabControl1.IconPadding"))));
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.helpProvider1.SetShowHelp(this.ultraTabControl1, ((bool)(resources.GetObject("ultraTabControl1.ShowHelp"))));
            UltraTab ultraTab5 = new UltraTab();
            ultraTab5.Key = RoomRequirementsKey;
            ultraTab5.TabPage = this.ultraTabPageControl5;
            resources.ApplyResources(ultraTab5, "ultraTab5");
            ultraTab5.ForceApplyResources = "";
            UltraTab ultraTab1 = new UltraTab();
            ultraTab1.Key = OrganizationKey;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            resources.ApplyResources(ultraTab1, "ultraTab1");
            ultraTab1.ForceApplyResources = "";
            UltraTab ultraTab4 = new UltraTab();
            ultraTab4.Key = ArchitecturalKey;
            ultraTab4.TabPage = this.ultraTabPageControl4;
            resources.ApplyResources(ultraTab4, "ultraTab4");
            ultraTab4.ForceApplyResources = "";
            UltraTab ultraTab6 = new UltraTab();
            ultraTab6.Key = BuildingPartsKey;
            ultraTab6.TabPage = this.ultraTabPageControlBuildingParts;
            resources.ApplyResources(ultraTab6, "ultraTab6");
            ultraTab6.ForceApplyResources = "";
            UltraTab ultraTab2 = new UltraTab();
            ultraTab2.Key = VentilationKey;
            ultraTab2.TabPage = this.ultraTabPageControl2;
            resources.ApplyResources(ultraTab2, "ultraTab2");
            ultraTab2.ForceApplyResources = "";
            UltraTab ultraTab3 = new UltraTab();
            ultraTab3.Key = EmissionKey;
            ultraTab3.TabPage = this.ultraTabPageControl3;
            resources.ApplyResources(ultraTab3, "ultraTab3");
            ultraTab3.ForceApplyResources = "";
            UltraTab ultraTab7 = new UltraTab();
            ultraTab7.Key = EmissionDhwKey;
            ultraTab7.TabPage = this.ultraTabPageControl6;
            resources.ApplyResources(ultraTab7, "ultraTab7");
            ultraTab7.ForceApplyResources = "";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab5,
            ultraTab1,
            ultraTab4,
            ultraTab6,
            ultraTab2,
            ultraTab3,
            ultraTab7});
            this.ultraTabControl1.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.UltraTabControl1SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            this.errorProvider.SetError(this.ultraTabSharedControlsPage1, resources.GetString("ultraTabSharedControlsPage1.Error"));
            this.helpProvider1.SetHelpKeyword(this.ultraTabSharedControlsPage1, resources.GetString("ultraTabSharedControlsPage1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.ultraTabSharedControlsPage1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabSharedControlsPage1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.ultraTabSharedControlsPage1, resources.GetString("ultraTabSharedControlsPage1.HelpString"));
            this.errorProvider.SetIconAlignment(this.ultraTabSharedControlsPage1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("ultraTabSharedControlsPage1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.ultraTabSharedControlsPage1, ((int)(resources.GetObject("ultraTabSharedControlsPage1.IconPadding"))));
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.helpProvider1.SetShowHelp(this.ultraTabSharedControlsPage1, ((bool)(resources.GetObject("ultraTabSharedControlsPage1.ShowHelp"))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.ultraPanel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ultraTabControl1, 0, 1);
            this.errorProvider.SetError(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanel1, ((int)(resources.GetObject("tableLayoutPanel1.IconPadding"))));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // RoomUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "RoomUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
