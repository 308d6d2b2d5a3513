using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace Gardavik.NuoGui.Views.GuiComponents.ControlRoomView
{
    partial class ControlRoomUserControl
    {
        private IContainer components;
        private TableLayoutPanel tblDistribution;
        private Infragistics.Win.Misc.UltraLabel lblNoRoomThermostatDistribution1;
        private Infragistics.Win.Misc.UltraLabel lblNoRoomThermostatDistribution2;
        private Infragistics.Win.Misc.UltraLabel lblNoRoomThermostatDistribution3;
        private TableLayoutPanel tblNoRoomThermostatDistribution;
        private HelpProvider helpProvider1;
        private Infragistics.Win.Misc.UltraPanel pnlDistribution;
        private TableLayoutPanel tblControlRoom;
        private TableLayoutPanel tblAhu;
        private Infragistics.Win.Misc.UltraPanel pnlAhu;
        private TableLayoutPanel tblNoControlRoomAhu;
        private Infragistics.Win.Misc.UltraLabel lblNoControlRoomAhu1;
        private Infragistics.Win.Misc.UltraLabel lblNoControlRoomAhu2;
        private Infragistics.Win.Misc.UltraLabel lblNoControlRoomAhu3;
        private Infragistics.Win.Misc.UltraLabel lblBuildingSimulation;
        private Infragistics.Win.Misc.UltraLabel lblHeatLost;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                _grdDistribution.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlRoomUserControl));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.pnlDistribution = new Infragistics.Win.Misc.UltraPanel();
            this.pnlAhu = new Infragistics.Win.Misc.UltraPanel();
            this.tblDistribution = new System.Windows.Forms.TableLayoutPanel();
            this.tblNoRoomThermostatDistribution = new System.Windows.Forms.TableLayoutPanel();
            this.lblNoRoomThermostatDistribution1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoRoomThermostatDistribution2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoRoomThermostatDistribution3 = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.tblControlRoom = new System.Windows.Forms.TableLayoutPanel();
            this.lblHeatLost = new Infragistics.Win.Misc.UltraLabel();
            this.lblBuildingSimulation = new Infragistics.Win.Misc.UltraLabel();
            this.tblAhu = new System.Windows.Forms.TableLayoutPanel();
            this.tblNoControlRoomAhu = new System.Windows.Forms.TableLayoutPanel();
            this.lblNoControlRoomAhu1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoControlRoomAhu2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoControlRoomAhu3 = new Infragistics.Win.Misc.UltraLabel();
            this.pnlDistribution.SuspendLayout();
            this.pnlAhu.SuspendLayout();
            this.tblDistribution.SuspendLayout();
            this.tblNoRoomThermostatDistribution.SuspendLayout();
            this.tblControlRoom.SuspendLayout();
            this.tblAhu.SuspendLayout();
            this.tblNoControlRoomAhu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDistribution
            // 
            resources.ApplyResources(this.pnlDistribution, "pnlDistribution");
            // 
            // pnlDistribution.ClientArea
            // 
            resources.ApplyResources(this.pnlDistribution.ClientArea, "pnlDistribution.ClientArea");
            this.helpProvider1.SetHelpKeyword(this.pnlDistribution.ClientArea, resources.GetString("pnlDistribution.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlDistribution.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlDistribution.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlDistribution.ClientArea, resources.GetString("pnlDistribution.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.pnlDistribution.ClientArea, ((bool)(resources.GetObject("pnlDistribution.ClientArea.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.pnlDistribution, resources.GetString("pnlDistribution.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlDistribution, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlDistribution.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlDistribution, resources.GetString("pnlDistribution.HelpString"));
            this.pnlDistribution.Name = "pnlDistribution";
            this.helpProvider1.SetShowHelp(this.pnlDistribution, ((bool)(resources.GetObject("pnlDistribution.ShowHelp"))));
            // 
            // pnlAhu
            // 
            resources.ApplyResources(this.pnlAhu, "pnlAhu");
            // 
            // pnlAhu.ClientArea
            // 
            resources.ApplyResources(this.pnlAhu.ClientArea, "pnlAhu.ClientArea");
            this.helpProvider1.SetHelpKeyword(this.pnlAhu.ClientArea, resources.GetString("pnlAhu.ClientArea.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlAhu.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlAhu.ClientArea.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlAhu.ClientArea, resources.GetString("pnlAhu.ClientArea.HelpString"));
            this.helpProvider1.SetShowHelp(this.pnlAhu.ClientArea, ((bool)(resources.GetObject("pnlAhu.ClientArea.ShowHelp"))));
            this.helpProvider1.SetHelpKeyword(this.pnlAhu, resources.GetString("pnlAhu.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.pnlAhu, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pnlAhu.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pnlAhu, resources.GetString("pnlAhu.HelpString"));
            this.pnlAhu.Name = "pnlAhu";
            this.helpProvider1.SetShowHelp(this.pnlAhu, ((bool)(resources.GetObject("pnlAhu.ShowHelp"))));
            // 
            // tblDistribution
            // 
            resources.ApplyResources(this.tblDistribution, "tblDistribution");
            this.tblDistribution.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDistribution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblDistribution.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblDistribution.Controls.Add(this.pnlDistribution, 0, 0);
            this.tblDistribution.Controls.Add(this.tblNoRoomThermostatDistribution, 0, 1);
            this.helpProvider1.SetHelpKeyword(this.tblDistribution, resources.GetString("tblDistribution.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblDistribution, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblDistribution.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblDistribution, resources.GetString("tblDistribution.HelpString"));
            this.tblDistribution.Name = "tblDistribution";
            this.helpProvider1.SetShowHelp(this.tblDistribution, ((bool)(resources.GetObject("tblDistribution.ShowHelp"))));
            // 
            // tblNoRoomThermostatDistribution
            // 
            resources.ApplyResources(this.tblNoRoomThermostatDistribution, "tblNoRoomThermostatDistribution");
            this.tblNoRoomThermostatDistribution.Controls.Add(this.lblNoRoomThermostatDistribution1, 1, 1);
            this.tblNoRoomThermostatDistribution.Controls.Add(this.lblNoRoomThermostatDistribution2, 1, 2);
            this.tblNoRoomThermostatDistribution.Controls.Add(this.lblNoRoomThermostatDistribution3, 1, 3);
            this.tblNoRoomThermostatDistribution.ForeColor = System.Drawing.Color.DarkGray;
            this.helpProvider1.SetHelpKeyword(this.tblNoRoomThermostatDistribution, resources.GetString("tblNoRoomThermostatDistribution.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblNoRoomThermostatDistribution, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblNoRoomThermostatDistribution.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblNoRoomThermostatDistribution, resources.GetString("tblNoRoomThermostatDistribution.HelpString"));
            this.tblNoRoomThermostatDistribution.Name = "tblNoRoomThermostatDistribution";
            this.helpProvider1.SetShowHelp(this.tblNoRoomThermostatDistribution, ((bool)(resources.GetObject("tblNoRoomThermostatDistribution.ShowHelp"))));
            // 
            // lblNoRoomThermostatDistribution1
            // 
            resources.ApplyResources(this.lblNoRoomThermostatDistribution1, "lblNoRoomThermostatDistribution1");
            this.helpProvider1.SetHelpKeyword(this.lblNoRoomThermostatDistribution1, resources.GetString("lblNoRoomThermostatDistribution1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoRoomThermostatDistribution1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoRoomThermostatDistribution1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoRoomThermostatDistribution1, resources.GetString("lblNoRoomThermostatDistribution1.HelpString"));
            this.lblNoRoomThermostatDistribution1.Name = "lblNoRoomThermostatDistribution1";
            this.helpProvider1.SetShowHelp(this.lblNoRoomThermostatDistribution1, ((bool)(resources.GetObject("lblNoRoomThermostatDistribution1.ShowHelp"))));
            // 
            // lblNoRoomThermostatDistribution2
            // 
            resources.ApplyResources(this.lblNoRoomThermostatDistribution2, "lblNoRoomThermostatDistribution2");
            this.helpProvider1.SetHelpKeyword(this.lblNoRoomThermostatDistribution2, resources.GetString("lblNoRoomThermostatDistribution2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoRoomThermostatDistribution2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoRoomThermostatDistribution2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoRoomThermostatDistribution2, resources.GetString("lblNoRoomThermostatDistribution2.HelpString"));
            this.lblNoRoomThermostatDistribution2.Name = "lblNoRoomThermostatDistribution2";
            this.helpProvider1.SetShowHelp(this.lblNoRoomThermostatDistribution2, ((bool)(resources.GetObject("lblNoRoomThermostatDistribution2.ShowHelp"))));
            // 
            // lblNoRoomThermostatDistribution3
            // 
            resources.ApplyResources(this.lblNoRoomThermostatDistribution3, "lblNoRoomThermostatDistribution3");
            this.helpProvider1.SetHelpKeyword(this.lblNoRoomThermostatDistribution3, resources.GetString("lblNoRoomThermostatDistribution3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoRoomThermostatDistribution3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoRoomThermostatDistribution3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoRoomThermostatDistribution3, resources.GetString("lblNoRoomThermostatDistribution3.HelpString"));
            this.lblNoRoomThermostatDistribution3.Name = "lblNoRoomThermostatDistribution3";
            this.helpProvider1.SetShowHelp(this.lblNoRoomThermostatDistribution3, ((bool)(resources.GetObject("lblNoRoomThermostatDistribution3.ShowHelp"))));
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // tblControlRoom
            // 
            resources.ApplyResources(this.tblControlRoom, "tblControlRoom");
            this.tblControlRoom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControlRoom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblControlRoom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize, 0F));
            this.tblControlRoom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblControlRoom.Controls.Add(this.lblHeatLost, 0, 0);
            this.tblControlRoom.Controls.Add(this.lblBuildingSimulation, 1, 0);
            this.tblControlRoom.Controls.Add(this.tblDistribution, 0, 1);
            this.tblControlRoom.Controls.Add(this.tblAhu, 1, 1);
            this.helpProvider1.SetHelpKeyword(this.tblControlRoom, resources.GetString("tblControlRoom.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblControlRoom, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblControlRoom.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblControlRoom, resources.GetString("tblControlRoom.HelpString"));
            this.tblControlRoom.Name = "tblControlRoom";
            this.helpProvider1.SetShowHelp(this.tblControlRoom, ((bool)(resources.GetObject("tblControlRoom.ShowHelp"))));
            // 
            // lblHeatLost
            // 
            resources.ApplyResources(this.lblHeatLost, "lblHeatLost");
            appearance3.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance3.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance3.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance3.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            resources.ApplyResources(appearance3, "appearance3");
            this.lblHeatLost.Appearance = appearance3;
            this.helpProvider1.SetHelpKeyword(this.lblHeatLost, resources.GetString("lblHeatLost.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblHeatLost, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblHeatLost.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblHeatLost, resources.GetString("lblHeatLost.HelpString"));
            this.lblHeatLost.Name = "lblHeatLost";
            this.helpProvider1.SetShowHelp(this.lblHeatLost, ((bool)(resources.GetObject("lblHeatLost.ShowHelp"))));
            // 
            // lblBuildingSimulation
            // 
            resources.ApplyResources(this.lblBuildingSimulation, "lblBuildingSimulation");
            appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
            appearance4.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString1");
            appearance4.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString1");
            appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString1");
            resources.ApplyResources(appearance4, "appearance4");
            this.lblBuildingSimulation.Appearance = appearance4;
            this.helpProvider1.SetHelpKeyword(this.lblBuildingSimulation, resources.GetString("lblBuildingSimulation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblBuildingSimulation.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblBuildingSimulation, resources.GetString("lblBuildingSimulation.HelpString"));
            this.lblBuildingSimulation.Name = "lblBuildingSimulation";
            this.helpProvider1.SetShowHelp(this.lblBuildingSimulation, ((bool)(resources.GetObject("lblBuildingSimulation.ShowHelp"))));
            // 
            // tblAhu
            // 
            resources.ApplyResources(this.tblAhu, "tblAhu");
            this.tblAhu.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAhu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAhu.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0F));
            this.tblAhu.Controls.Add(this.pnlAhu, 0, 0);
            this.tblAhu.Controls.Add(this.tblNoControlRoomAhu, 0, 1);
            this.helpProvider1.SetHelpKeyword(this.tblAhu, resources.GetString("tblAhu.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblAhu, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblAhu.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblAhu, resources.GetString("tblAhu.HelpString"));
            this.tblAhu.Name = "tblAhu";
            this.helpProvider1.SetShowHelp(this.tblAhu, ((bool)(resources.GetObject("tblAhu.ShowHelp"))));
            // 
            // tblNoControlRoomAhu
            // 
            resources.ApplyResources(this.tblNoControlRoomAhu, "tblNoControlRoomAhu");
            this.tblNoControlRoomAhu.Controls.Add(this.lblNoControlRoomAhu1, 1, 1);
            this.tblNoControlRoomAhu.Controls.Add(this.lblNoControlRoomAhu2, 1, 2);
            this.tblNoControlRoomAhu.Controls.Add(this.lblNoControlRoomAhu3, 1, 3);
            this.tblNoControlRoomAhu.ForeColor = System.Drawing.Color.DarkGray;
            this.helpProvider1.SetHelpKeyword(this.tblNoControlRoomAhu, resources.GetString("tblNoControlRoomAhu.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblNoControlRoomAhu, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblNoControlRoomAhu.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblNoControlRoomAhu, resources.GetString("tblNoControlRoomAhu.HelpString"));
            this.tblNoControlRoomAhu.Name = "tblNoControlRoomAhu";
            this.helpProvider1.SetShowHelp(this.tblNoControlRoomAhu, ((bool)(resources.GetObject("tblNoControlRoomAhu.ShowHelp"))));
            // 
            // lblNoControlRoomAhu1
            // 
            resources.ApplyResources(this.lblNoControlRoomAhu1, "lblNoControlRoomAhu1");
            this.helpProvider1.SetHelpKeyword(this.lblNoControlRoomAhu1, resources.GetString("lblNoControlRoomAhu1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoControlRoomAhu1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoControlRoomAhu1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoControlRoomAhu1, resources.GetString("lblNoControlRoomAhu1.HelpString"));
            this.lblNoControlRoomAhu1.Name = "lblNoControlRoomAhu1";
            this.helpProvider1.SetShowHelp(this.lblNoControlRoomAhu1, ((bool)(resources.GetObject("lblNoControlRoomAhu1.ShowHelp"))));
            // 
            // lblNoControlRoomAhu2
            // 
            resources.ApplyResources(this.lblNoControlRoomAhu2, "lblNoControlRoomAhu2");
            this.helpProvider1.SetHelpKeyword(this.lblNoControlRoomAhu2, resources.GetString("lblNoControlRoomAhu2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoControlRoomAhu2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoControlRoomAhu2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoControlRoomAhu2, resources.GetString("lblNoControlRoomAhu2.HelpString"));
            this.lblNoControlRoomAhu2.Name = "lblNoControlRoomAhu2";
            this.helpProvider1.SetShowHelp(this.lblNoControlRoomAhu2, ((bool)(resources.GetObject("lblNoControlRoomAhu2.ShowHelp"))));
            // 
            // lblNoControlRoomAhu3
            // 
            resources.ApplyResources(this.lblNoControlRoomAhu3, "lblNoControlRoomAhu3");
            this.helpProvider1.SetHelpKeyword(this.lblNoControlRoomAhu3, resources.GetString("lblNoControlRoomAhu3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoControlRoomAhu3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoControlRoomAhu3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoControlRoomAhu3, resources.GetString("lblNoControlRoomAhu3.HelpString"));
            this.lblNoControlRoomAhu3.Name = "lblNoControlRoomAhu3";
            this.helpProvider1.SetShowHelp(this.lblNoControlRoomAhu3, ((bool)(resources.GetObject("lblNoControlRoomAhu3.ShowHelp"))));
            // 
            // ControlRoomUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblControlRoom);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.Name = "ControlRoomUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.pnlDistribution.ResumeLayout(false);
            this.pnlAhu.ResumeLayout(false);
            this.tblDistribution.ResumeLayout(false);
            this.tblNoRoomThermostatDistribution.ResumeLayout(false);
            this.tblNoRoomThermostatDistribution.PerformLayout();
            this.tblControlRoom.ResumeLayout(false);
            this.tblControlRoom.PerformLayout();
            this.tblAhu.ResumeLayout(false);
            this.tblNoControlRoomAhu.ResumeLayout(false);
            this.tblNoControlRoomAhu.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
