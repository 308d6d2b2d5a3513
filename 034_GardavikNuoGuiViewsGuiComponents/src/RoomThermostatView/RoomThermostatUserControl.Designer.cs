using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.Presenters.GuiComponents.RoomThermostatView;
using Gardavik.NuoGui.Presenters.Library.BaseClasses;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.RoomThermostatView
{
    public class RoomThermostatUserControl : ViewComponentBase, IRoomThermostatView
    {
        #region Fields

        private IContainer components;
        private RoomThermostatGridListUserControl roomThermostatGridListUserControl;
        private TableLayoutPanel tblRoomThermostat;
        private UltraLabel lblNoRoomthermostat1;
        private UltraLabel lblNoRoomthermostat2;
        private UltraLabel lblNoRoomthermostat3;
        private TableLayoutPanel tableLayoutPanel1;
        private HelpProvider helpProvider1;

        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="RoomThermostatUserControl" /> class.
        /// </summary>
        public RoomThermostatUserControl()
        {
            InitializeComponent();

            Title = RoomThermostatUserControlResources.Title;
            PreventHideAll = true;
            ShowLabelOnEmpty = false;
            if (!OperationInfoBase.IsInDesignMode)
            {
                ViewPresenter = new RoomThermostatPresenter(this);
            }
        }
        #endregion Constructors

        #region Methods

        #region Event Handlers

        /// <summary>
        /// Handles the Load event of the UserControl. Visibility switching between the default text and the grid of the component.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void RoomThermostatUserControlLoad(object sender, EventArgs e)
        {
            bool hasRoomThermostat = this.roomThermostatGridListUserControl.HasRoomThermostat;

            this.roomThermostatGridListUserControl.Visible = hasRoomThermostat;
            this.lblNoRoomthermostat1.Visible = !hasRoomThermostat;
            this.lblNoRoomthermostat2.Visible = !hasRoomThermostat;
            this.lblNoRoomthermostat3.Visible = !hasRoomThermostat;
        }

        #endregion Event Handlers

        #region Disposing
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion Disposing

        #region Initialize Component

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoomThermostatUserControl));
            this.tblRoomThermostat = new System.Windows.Forms.TableLayoutPanel();
            this.roomThermostatGridListUserControl = new Gardavik.NuoGui.Views.GuiComponents.RoomThermostatView.RoomThermostatGridListUserControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblNoRoomthermostat1 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoRoomthermostat2 = new Infragistics.Win.Misc.UltraLabel();
            this.lblNoRoomthermostat3 = new Infragistics.Win.Misc.UltraLabel();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tblRoomThermostat.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // tblRoomThermostat
            // 
            resources.ApplyResources(this.tblRoomThermostat, "tblRoomThermostat");
            this.errorProvider.SetError(this.tblRoomThermostat, resources.GetString("tblRoomThermostat.Error"));
            this.helpProvider1.SetHelpKeyword(this.tblRoomThermostat, resources.GetString("tblRoomThermostat.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tblRoomThermostat, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tblRoomThermostat.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tblRoomThermostat, resources.GetString("tblRoomThermostat.HelpString"));
            this.errorProvider.SetIconAlignment(this.tblRoomThermostat, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tblRoomThermostat.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tblRoomThermostat, ((int)(resources.GetObject("tblRoomThermostat.IconPadding"))));
            this.tblRoomThermostat.Controls.Add(this.roomThermostatGridListUserControl, 0, 0);
            this.tblRoomThermostat.Controls.Add(this.tableLayoutPanel1, 0, 1);
            this.tblRoomThermostat.Name = "tblRoomThermostat";
            // 
            // roomThermostatGridListUserControl
            // 
            resources.ApplyResources(this.roomThermostatGridListUserControl, "roomThermostatGridListUserControl");
            this.roomThermostatGridListUserControl.ActiveObject = null;
            this.roomThermostatGridListUserControl.AllowDeleteRowByKey = false;
            this.roomThermostatGridListUserControl.EnableButton = Gardavik.NuoGui.Views.Library.List.GridListUserControl.ToolbarButton.All;
            this.errorProvider.SetError(this.roomThermostatGridListUserControl, resources.GetString("roomThermostatGridListUserControl.Error"));
            this.roomThermostatGridListUserControl.ExtendedLastColumn = false;
            this.roomThermostatGridListUserControl.GridListBackColor = System.Drawing.Color.Empty;
            this.roomThermostatGridListUserControl.HeaderVisible = true;
            this.helpProvider1.SetHelpKeyword(this.roomThermostatGridListUserControl, resources.GetString("roomThermostatGridListUserControl.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.roomThermostatGridListUserControl, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("roomThermostatGridListUserControl.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.roomThermostatGridListUserControl, resources.GetString("roomThermostatGridListUserControl.HelpString"));
            this.errorProvider.SetIconAlignment(this.roomThermostatGridListUserControl, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("roomThermostatGridListUserControl.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.roomThermostatGridListUserControl, ((int)(resources.GetObject("roomThermostatGridListUserControl.IconPadding"))));
            this.roomThermostatGridListUserControl.IsBindingSourceHandlingChanges = true;
            this.roomThermostatGridListUserControl.Name = "roomThermostatGridListUserControl";
            this.roomThermostatGridListUserControl.OnlyRowSelection = false;
            this.roomThermostatGridListUserControl.RowFilters = false;
            this.roomThermostatGridListUserControl.RowSelectors = false;
            this.roomThermostatGridListUserControl.ShowButton = Gardavik.NuoGui.Views.Library.List.GridListUserControl.ToolbarButton.None;
            this.roomThermostatGridListUserControl.ToolbarVisible = false;
            this.roomThermostatGridListUserControl.ViewBindingSource = null;
            this.roomThermostatGridListUserControl.ViewInputMode = Gardavik.NuoGui.Presenters.Library.ComponentInputModeType.View;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblNoRoomthermostat1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblNoRoomthermostat2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblNoRoomthermostat3, 1, 3);
            this.errorProvider.SetError(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.Error"));
            this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpString"));
            this.errorProvider.SetIconAlignment(this.tableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanel1, ((int)(resources.GetObject("tableLayoutPanel1.IconPadding"))));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lblNoRoomthermostat1
            // 
            resources.ApplyResources(this.lblNoRoomthermostat1, "lblNoRoomthermostat1");
            this.errorProvider.SetError(this.lblNoRoomthermostat1, resources.GetString("lblNoRoomthermostat1.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblNoRoomthermostat1, resources.GetString("lblNoRoomthermostat1.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoRoomthermostat1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoRoomthermostat1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoRoomthermostat1, resources.GetString("lblNoRoomthermostat1.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblNoRoomthermostat1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNoRoomthermostat1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNoRoomthermostat1, ((int)(resources.GetObject("lblNoRoomthermostat1.IconPadding"))));
            this.lblNoRoomthermostat1.Name = "lblNoRoomthermostat1";
            // 
            // lblNoRoomthermostat2
            // 
            resources.ApplyResources(this.lblNoRoomthermostat2, "lblNoRoomthermostat2");
            this.errorProvider.SetError(this.lblNoRoomthermostat2, resources.GetString("lblNoRoomthermostat2.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblNoRoomthermostat2, resources.GetString("lblNoRoomthermostat2.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoRoomthermostat2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoRoomthermostat2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoRoomthermostat2, resources.GetString("lblNoRoomthermostat2.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblNoRoomthermostat2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNoRoomthermostat2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNoRoomthermostat2, ((int)(resources.GetObject("lblNoRoomthermostat2.IconPadding"))));
            this.lblNoRoomthermostat2.Name = "lblNoRoomthermostat2";
            // 
            // lblNoRoomthermostat3
            // 
            resources.ApplyResources(this.lblNoRoomthermostat3, "lblNoRoomthermostat3");
            this.errorProvider.SetError(this.lblNoRoomthermostat3, resources.GetString("lblNoRoomthermostat3.Error"));
            this.helpProvider1.SetHelpKeyword(this.lblNoRoomthermostat3, resources.GetString("lblNoRoomthermostat3.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this.lblNoRoomthermostat3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblNoRoomthermostat3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblNoRoomthermostat3, resources.GetString("lblNoRoomthermostat3.HelpString"));
            this.errorProvider.SetIconAlignment(this.lblNoRoomthermostat3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblNoRoomthermostat3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.lblNoRoomthermostat3, ((int)(resources.GetObject("lblNoRoomthermostat3.IconPadding"))));
            this.lblNoRoomthermostat3.Name = "lblNoRoomthermostat3";
            // 
            // helpProvider1
            // 
            resources.ApplyResources(this.helpProvider1, "helpProvider1");
            // 
            // RoomThermostatUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblRoomThermostat);
            this.errorProvider.SetError(this, resources.GetString("$this.Error"));
            this.ForeColor = System.Drawing.Color.DarkGray;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
            this.errorProvider.SetIconAlignment(this, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("$this.IconAlignment"))));
            this.errorProvider.SetIconPadding(this, ((int)(resources.GetObject("$this.IconPadding"))));
            this.Name = "RoomThermostatUserControl";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.Title = "Regelvertrek";
            this.Load += new System.EventHandler(this.RoomThermostatUserControlLoad);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tblRoomThermostat.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Initialize Component

        #endregion Methods
    }
}
