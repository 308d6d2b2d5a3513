using Infragistics.Win;
using Infragistics.Win.Misc;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.InheritedControls;

namespace Gardavik.NuoGui.Views.GuiComponents.CalendarView
{
    partial class CalendarUserControl
    {
        private UltraExpandableGroupBox egbDescription;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private TableLayoutPanelExtended tblDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtDescription;
        private UltraLabel lblDescription;
        private UltraLabel lblName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtName;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel1;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbHolidays;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel3;
        private Infragistics.Win.Misc.UltraExpandableGroupBox egbDayOffs;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel2;
        private HelpProvider helpProvider1;
        private UltraExpandableGroupBox egbBuildingSimulation;
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel4;
        private TableLayoutPanelExtended doubleBufferedTableLayoutPanel4;
        private Infragistics.Win.Misc.UltraLabel lblClimateFilePeriod;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkHasDaysOffAndHolidays;
        private Infragistics.Win.Misc.UltraLabel lblTo;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtePeriodStart;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtePeriodEnd;
        private Infragistics.Win.Misc.UltraPanel pnlDayOffsGrid;
        private Infragistics.Win.Misc.UltraPanel pnlHolidaysGrid;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CalendarUserControl));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.doubleBufferedTableLayoutPanel1 = new TableLayoutPanelExtended();
            this.egbBuildingSimulation = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel4 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel4 = new TableLayoutPanelExtended();
            this.lblTo = new Infragistics.Win.Misc.UltraLabel();
            this.dtePeriodStart = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.dtePeriodEnd = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.chkHasDaysOffAndHolidays = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.lblClimateFilePeriod = new Infragistics.Win.Misc.UltraLabel();
            this.egbDayOffs = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel2 = new TableLayoutPanelExtended();
            this.pnlDayOffsGrid = new Infragistics.Win.Misc.UltraPanel();
            this.egbDescription = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.tblDescription = new TableLayoutPanelExtended();
            this.txtDescription = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblDescription = new Infragistics.Win.Misc.UltraLabel();
            this.lblName = new Infragistics.Win.Misc.UltraLabel();
            this.txtName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.egbHolidays = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel3 = new TableLayoutPanelExtended();
            this.pnlHolidaysGrid = new Infragistics.Win.Misc.UltraPanel();
            this.doubleBufferedTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbBuildingSimulation)).BeginInit();
            this.egbBuildingSimulation.SuspendLayout();
            this.ultraExpandableGroupBoxPanel4.SuspendLayout();
            this.doubleBufferedTableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasDaysOffAndHolidays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDayOffs)).BeginInit();
            this.egbDayOffs.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.doubleBufferedTableLayoutPanel2.SuspendLayout();
            this.pnlDayOffsGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).BeginInit();
            this.egbDescription.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this.tblDescription.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHolidays)).BeginInit();
            this.egbHolidays.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.doubleBufferedTableLayoutPanel3.SuspendLayout();
            this.pnlHolidaysGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // doubleBufferedTableLayoutPanel1
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel1, "doubleBufferedTableLayoutPanel1");
            this.doubleBufferedTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbBuildingSimulation, 0, 1);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbDayOffs, 0, 3);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbDescription, 0, 0);
            this.doubleBufferedTableLayoutPanel1.Controls.Add(this.egbHolidays, 0, 2);
            this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel1, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel1.ShowHelp"))));
            // 
            // egbBuildingSimulation
            // 
            this.egbBuildingSimulation.Controls.Add(this.ultraExpandableGroupBoxPanel4);
            this.egbBuildingSimulation.ExpandedSize = new System.Drawing.Size(650, 75);
            this.egbBuildingSimulation.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbBuildingSimulation, resources.GetString("egbBuildingSimulation.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbBuildingSimulation, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbBuildingSimulation.HelpNavigator"))));
            resources.ApplyResources(this.egbBuildingSimulation, "egbBuildingSimulation");
            this.egbBuildingSimulation.Name = "egbBuildingSimulation";
            this.egbBuildingSimulation.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbBuildingSimulation, ((bool)(resources.GetObject("egbBuildingSimulation.ShowHelp"))));
            this.egbBuildingSimulation.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel4
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel4, "ultraExpandableGroupBoxPanel4");
            this.ultraExpandableGroupBoxPanel4.Controls.Add(this.doubleBufferedTableLayoutPanel4);
            this.ultraExpandableGroupBoxPanel4.Name = "ultraExpandableGroupBoxPanel4";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel4, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel4.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel4
            // 
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel4, "doubleBufferedTableLayoutPanel4");
            this.doubleBufferedTableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel4.Controls.Add(this.lblTo, 2, 1);
            this.doubleBufferedTableLayoutPanel4.Controls.Add(this.dtePeriodStart, 1, 1);
            this.doubleBufferedTableLayoutPanel4.Controls.Add(this.dtePeriodEnd, 3, 1);
            this.doubleBufferedTableLayoutPanel4.Controls.Add(this.chkHasDaysOffAndHolidays, 0, 0);
            this.doubleBufferedTableLayoutPanel4.Controls.Add(this.lblClimateFilePeriod, 0, 1);
            this.doubleBufferedTableLayoutPanel4.Name = "doubleBufferedTableLayoutPanel4";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel4, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel4.ShowHelp"))));
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            this.helpProvider1.SetShowHelp(this.lblTo, ((bool)(resources.GetObject("lblTo.ShowHelp"))));
            // 
            // dtePeriodStart
            // 
            this.dtePeriodStart.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            resources.ApplyResources(this.dtePeriodStart, "dtePeriodStart");
            this.helpProvider1.SetHelpKeyword(this.dtePeriodStart, resources.GetString("dtePeriodStart.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.dtePeriodStart, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dtePeriodStart.HelpNavigator"))));
            this.dtePeriodStart.Name = "dtePeriodStart";
            this.dtePeriodStart.PromptChar = ' ';
            this.dtePeriodStart.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.dtePeriodStart, ((bool)(resources.GetObject("dtePeriodStart.ShowHelp"))));
            // 
            // dtePeriodEnd
            // 
            this.dtePeriodEnd.DropDownButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Never;
            resources.ApplyResources(this.dtePeriodEnd, "dtePeriodEnd");
            this.helpProvider1.SetHelpKeyword(this.dtePeriodEnd, resources.GetString("dtePeriodEnd.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.dtePeriodEnd, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dtePeriodEnd.HelpNavigator"))));
            this.dtePeriodEnd.Name = "dtePeriodEnd";
            this.dtePeriodEnd.PromptChar = ' ';
            this.dtePeriodEnd.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.dtePeriodEnd, ((bool)(resources.GetObject("dtePeriodEnd.ShowHelp"))));
            // 
            // chkHasDaysOffAndHolidays
            // 
            resources.ApplyResources(this.chkHasDaysOffAndHolidays, "chkHasDaysOffAndHolidays");
            this.helpProvider1.SetHelpKeyword(this.chkHasDaysOffAndHolidays, resources.GetString("chkHasDaysOffAndHolidays.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.chkHasDaysOffAndHolidays, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkHasDaysOffAndHolidays.HelpNavigator"))));
            this.chkHasDaysOffAndHolidays.Name = "chkHasDaysOffAndHolidays";
            this.helpProvider1.SetShowHelp(this.chkHasDaysOffAndHolidays, ((bool)(resources.GetObject("chkHasDaysOffAndHolidays.ShowHelp"))));
            this.chkHasDaysOffAndHolidays.CheckedValueChanged += new System.EventHandler(this.ChkCalculateWithDaysCheckedValueChanged);
            // 
            // lblClimateFilePeriod
            // 
            resources.ApplyResources(this.lblClimateFilePeriod, "lblClimateFilePeriod");
            this.lblClimateFilePeriod.Name = "lblClimateFilePeriod";
            this.helpProvider1.SetShowHelp(this.lblClimateFilePeriod, ((bool)(resources.GetObject("lblClimateFilePeriod.ShowHelp"))));
            // 
            // egbDayOffs
            // 
            this.egbDayOffs.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this.egbDayOffs.ExpandedSize = new System.Drawing.Size(650, 300);
            this.egbDayOffs.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDayOffs, resources.GetString("egbDayOffs.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDayOffs, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDayOffs.HelpNavigator"))));
            resources.ApplyResources(this.egbDayOffs, "egbDayOffs");
            this.egbDayOffs.Name = "egbDayOffs";
            this.egbDayOffs.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDayOffs, ((bool)(resources.GetObject("egbDayOffs.ShowHelp"))));
            this.egbDayOffs.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this.doubleBufferedTableLayoutPanel2);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel2, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel2.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel2
            // 
            this.doubleBufferedTableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel2, "doubleBufferedTableLayoutPanel2");
            this.doubleBufferedTableLayoutPanel2.Controls.Add(this.pnlDayOffsGrid, 0, 0);
            this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel2, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel2.ShowHelp"))));
            // 
            // pnlDayOffsGrid
            // 
            this.helpProvider1.SetShowHelp(this.pnlDayOffsGrid.ClientArea, ((bool)(resources.GetObject("pnlDayOffsGrid.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.pnlDayOffsGrid, "pnlDayOffsGrid");
            this.pnlDayOffsGrid.Name = "pnlDayOffsGrid";
            this.helpProvider1.SetShowHelp(this.pnlDayOffsGrid, ((bool)(resources.GetObject("pnlDayOffsGrid.ShowHelp"))));
            // 
            // egbDescription
            // 
            this.egbDescription.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this.egbDescription.ExpandedSize = new System.Drawing.Size(650, 87);
            this.egbDescription.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbDescription, resources.GetString("egbDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbDescription.HelpNavigator"))));
            resources.ApplyResources(this.egbDescription, "egbDescription");
            this.egbDescription.Name = "egbDescription";
            this.egbDescription.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbDescription, ((bool)(resources.GetObject("egbDescription.ShowHelp"))));
            this.egbDescription.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this.tblDescription);
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel1, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel1.ShowHelp"))));
            // 
            // tblDescription
            // 
            resources.ApplyResources(this.tblDescription, "tblDescription");
            this.tblDescription.BackColor = System.Drawing.Color.Transparent;
            this.tblDescription.Controls.Add(this.txtDescription, 1, 1);
            this.tblDescription.Controls.Add(this.lblDescription, 0, 1);
            this.tblDescription.Controls.Add(this.lblName, 0, 0);
            this.tblDescription.Controls.Add(this.txtName, 1, 0);
            this.tblDescription.Name = "tblDescription";
            this.helpProvider1.SetShowHelp(this.tblDescription, ((bool)(resources.GetObject("tblDescription.ShowHelp"))));
            // 
            // txtDescription
            // 
            this.helpProvider1.SetHelpKeyword(this.txtDescription, resources.GetString("txtDescription.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            this.helpProvider1.SetShowHelp(this.lblDescription, ((bool)(resources.GetObject("lblDescription.ShowHelp"))));
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            // 
            // txtName
            // 
            this.helpProvider1.SetHelpKeyword(this.txtName, resources.GetString("txtName.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            // 
            // egbHolidays
            // 
            this.egbHolidays.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.egbHolidays.ExpandedSize = new System.Drawing.Size(650, 300);
            this.egbHolidays.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.helpProvider1.SetHelpKeyword(this.egbHolidays, resources.GetString("egbHolidays.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.egbHolidays, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("egbHolidays.HelpNavigator"))));
            resources.ApplyResources(this.egbHolidays, "egbHolidays");
            this.egbHolidays.Name = "egbHolidays";
            this.egbHolidays.ShowFocus = false;
            this.helpProvider1.SetShowHelp(this.egbHolidays, ((bool)(resources.GetObject("egbHolidays.ShowHelp"))));
            this.egbHolidays.TabStop = false;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.doubleBufferedTableLayoutPanel3);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.helpProvider1.SetShowHelp(this.ultraExpandableGroupBoxPanel3, ((bool)(resources.GetObject("ultraExpandableGroupBoxPanel3.ShowHelp"))));
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            this.doubleBufferedTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.doubleBufferedTableLayoutPanel3, "doubleBufferedTableLayoutPanel3");
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.pnlHolidaysGrid, 0, 0);
            this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            this.helpProvider1.SetShowHelp(this.doubleBufferedTableLayoutPanel3, ((bool)(resources.GetObject("doubleBufferedTableLayoutPanel3.ShowHelp"))));
            // 
            // pnlHolidaysGrid
            // 
            this.helpProvider1.SetShowHelp(this.pnlHolidaysGrid.ClientArea, ((bool)(resources.GetObject("pnlHolidaysGrid.ClientArea.ShowHelp"))));
            resources.ApplyResources(this.pnlHolidaysGrid, "pnlHolidaysGrid");
            this.pnlHolidaysGrid.Name = "pnlHolidaysGrid";
            this.helpProvider1.SetShowHelp(this.pnlHolidaysGrid, ((bool)(resources.GetObject("pnlHolidaysGrid.ShowHelp"))));
            // 
            // CalendarUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.doubleBufferedTableLayoutPanel1);
            this.Name = "CalendarUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbBuildingSimulation)).EndInit();
            this.egbBuildingSimulation.ResumeLayout(false);
            this.egbBuildingSimulation.PerformLayout();
            this.ultraExpandableGroupBoxPanel4.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel4.PerformLayout();
            this.doubleBufferedTableLayoutPanel4.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtePeriodEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHasDaysOffAndHolidays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbDayOffs)).EndInit();
            this.egbDayOffs.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
            this.pnlDayOffsGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.egbDescription)).EndInit();
            this.egbDescription.ResumeLayout(false);
            this.egbDescription.PerformLayout();
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.PerformLayout();
            this.tblDescription.ResumeLayout(false);
            this.tblDescription.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.egbHolidays)).EndInit();
            this.egbHolidays.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            this.pnlHolidaysGrid.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
