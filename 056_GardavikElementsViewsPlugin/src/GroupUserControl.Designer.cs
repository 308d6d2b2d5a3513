using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Gardavik.Elements.Views.Mvp;

namespace Gardavik.Elements.Views.Plugin
{
	partial class GroupUserControl
	{
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended tableLayoutPanel1;
		private Infragistics.Win.Misc.UltraLabel lblTitle;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private System.Windows.Forms.HelpProvider helpProvider1;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				components?.Dispose();
				_groupBindingSource?.Dispose();
				_aspectTabsComponent?.Dispose();
			}

			base.Dispose(disposing);
		}

		[GeneratedCode("WinForms Designer", "")]
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupUserControl));
			var appearance3 = new Infragistics.Win.Appearance();
			var appearance4 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.lblTitle = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.tableLayoutPanel1 = new Gardavik.NuoGui.Views.Library.InheritedControls.TableLayoutPanelExtended();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
			appearance3.BackColor = System.Drawing.Color.DarkGray;
			appearance3.BackColor2 = System.Drawing.Color.DimGray;
			appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			resources.ApplyResources(appearance3, "appearance3");
			this.ultraPanel1.Appearance = appearance3;
			// 
			// ultraPanel1.ClientArea
			// 
			resources.ApplyResources(this.ultraPanel1.ClientArea, "ultraPanel1.ClientArea");
			this.ultraPanel1.ClientArea.Controls.Add(this.lblTitle);
			this.helpProvider1.SetHelpKeyword(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraPanel1.ClientArea, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.ClientArea.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.ultraPanel1.ClientArea, resources.GetString("ultraPanel1.ClientArea.HelpString"));
			this.helpProvider1.SetShowHelp(this.ultraPanel1.ClientArea, ((bool)(resources.GetObject("ultraPanel1.ClientArea.ShowHelp"))));
			this.helpProvider1.SetHelpKeyword(this.ultraPanel1, resources.GetString("ultraPanel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraPanel1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.ultraPanel1, resources.GetString("ultraPanel1.HelpString"));
			this.ultraPanel1.Name = "ultraPanel1";
			this.helpProvider1.SetShowHelp(this.ultraPanel1, ((bool)(resources.GetObject("ultraPanel1.ShowHelp"))));
			// 
			// lblTitle
			// 
			resources.ApplyResources(this.lblTitle, "lblTitle");
			appearance4.BackColor = System.Drawing.Color.Transparent;
			appearance4.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
			appearance4.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
			appearance4.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			appearance4.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
			appearance4.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
			appearance4.ForeColor = System.Drawing.Color.White;
			resources.ApplyResources(appearance4, "appearance4");
			this.lblTitle.Appearance = appearance4;
			this.helpProvider1.SetHelpKeyword(this.lblTitle, resources.GetString("lblTitle.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.lblTitle, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTitle.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lblTitle, resources.GetString("lblTitle.HelpString"));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Padding = new System.Drawing.Size(6, 2);
			this.helpProvider1.SetShowHelp(this.lblTitle, ((bool)(resources.GetObject("lblTitle.ShowHelp"))));
			// 
			// ultraTabControl1
			// 
			resources.ApplyResources(this.ultraTabControl1, "ultraTabControl1");
			this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.helpProvider1.SetHelpKeyword(this.ultraTabControl1, resources.GetString("ultraTabControl1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraTabControl1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabControl1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.ultraTabControl1, resources.GetString("ultraTabControl1.HelpString"));
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.helpProvider1.SetShowHelp(this.ultraTabControl1, ((bool)(resources.GetObject("ultraTabControl1.ShowHelp"))));
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.helpProvider1.SetHelpKeyword(this.ultraTabSharedControlsPage1, resources.GetString("ultraTabSharedControlsPage1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.ultraTabSharedControlsPage1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("ultraTabSharedControlsPage1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.ultraTabSharedControlsPage1, resources.GetString("ultraTabSharedControlsPage1.HelpString"));
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.helpProvider1.SetShowHelp(this.ultraTabSharedControlsPage1, ((bool)(resources.GetObject("ultraTabSharedControlsPage1.ShowHelp"))));
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.ultraPanel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.ultraTabControl1, 0, 1);
			this.helpProvider1.SetHelpKeyword(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.tableLayoutPanel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tableLayoutPanel1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.tableLayoutPanel1, resources.GetString("tableLayoutPanel1.HelpString"));
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.helpProvider1.SetShowHelp(this.tableLayoutPanel1, ((bool)(resources.GetObject("tableLayoutPanel1.ShowHelp"))));
			// 
			// helpProvider1
			// 
			resources.ApplyResources(this.helpProvider1, "helpProvider1");
			// 
			// GroupUserControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, resources.GetString("$this.HelpString"));
			this.Name = "GroupUserControl";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
