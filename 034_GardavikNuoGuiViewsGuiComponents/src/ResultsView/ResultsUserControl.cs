/*
 * A results view with no child controls. InitializeComponent only sets its title from resources,
 * font-based auto-scaling and a default size. Dispose releases the components container when one
 * exists.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Gardavik.NuoGui.Views.Library.BaseClasses;

namespace Gardavik.NuoGui.Views.GuiComponents.ResultsView
{
	public class ResultsUserControl : ViewBase
	{
		#region Nested Components
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors
		public ResultsUserControl()
		{
			InitializeComponent();
		}
		#endregion

		#region Override Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ResultsUserControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Title = Gardavik.NuoGui.Views.GuiComponents.ResultsView.ResultsUserControlResources.ResultsUserControl_InitializeComponent_Resultaten;
			this.Name = "ResultsUserControl";
			this.Size = new System.Drawing.Size(704, 568);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
