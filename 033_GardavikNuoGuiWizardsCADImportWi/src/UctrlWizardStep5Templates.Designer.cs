namespace Gardavik.NuoGui.Wizards.CADImport.WizardPages
{
	partial class UctrlWizardStep5Templates
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UctrlWizardStep5Templates));
			this.SuspendLayout();
			// 
			// UctrlWizardStep5Templates
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "UctrlWizardStep5Templates";
			this.ResumeLayout(false);

		}

		#endregion
	}
}
