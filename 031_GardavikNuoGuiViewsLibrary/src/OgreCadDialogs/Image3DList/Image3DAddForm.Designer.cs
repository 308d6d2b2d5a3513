using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Gardavik.NuoGui.Views.Library.OgreCadDialogs.Image3DList
{
	partial class Image3DAddForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Image3DAddForm));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOk = new Infragistics.Win.Misc.UltraButton();
			this.lblImageHeight = new Infragistics.Win.Misc.UltraLabel();
			this.lblImageWidth = new Infragistics.Win.Misc.UltraLabel();
			this.lblImageHeigthUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblImageWidthUnit = new Infragistics.Win.Misc.UltraLabel();
			this.lblScale = new Infragistics.Win.Misc.UltraLabel();
			this.lblScale1to = new Infragistics.Win.Misc.UltraLabel();
			this.numScaleValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.numImageHeightValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.numImageWidthValue = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			((System.ComponentModel.ISupportInitialize)(this.numScaleValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numImageHeightValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numImageWidthValue)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			// 
			// btnOk
			// 
			resources.ApplyResources(this.btnOk, "btnOk");
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Name = "btnOk";
			// 
			// lblImageHeight
			// 
			resources.ApplyResources(this.lblImageHeight, "lblImageHeight");
			this.lblImageHeight.Name = "lblImageHeight";
			// 
			// lblImageWidth
			// 
			resources.ApplyResources(this.lblImageWidth, "lblImageWidth");
			this.lblImageWidth.Name = "lblImageWidth";
			// 
			// lblImageHeigthUnit
			// 
			resources.ApplyResources(this.lblImageHeigthUnit, "lblImageHeigthUnit");
			this.lblImageHeigthUnit.Name = "lblImageHeigthUnit";
			// 
			// lblImageWidthUnit
			// 
			resources.ApplyResources(this.lblImageWidthUnit, "lblImageWidthUnit");
			this.lblImageWidthUnit.Name = "lblImageWidthUnit";
			// 
			// lblScale
			// 
			resources.ApplyResources(this.lblScale, "lblScale");
			this.lblScale.Name = "lblScale";
			// 
			// lblScale1to
			// 
			resources.ApplyResources(this.lblScale1to, "lblScale1to");
			this.lblScale1to.Name = "lblScale1to";
			// 
			// numScaleValue
			// 
			resources.ApplyResources(this.numScaleValue, "numScaleValue");
			resources.ApplyResources(appearance1, "appearance1");
			this.numScaleValue.Appearance = appearance1;
			this.numScaleValue.MaskInput = "{double:9.3}";
			this.numScaleValue.MaxValue = ((object)(9999999D));
			this.numScaleValue.MinValue = ((object)(0.001D));
			this.numScaleValue.Name = "numScaleValue";
			this.numScaleValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.numScaleValue.PromptChar = ' ';
			this.numScaleValue.Value = ((object)(1D));
			this.numScaleValue.ValueChanged += new System.EventHandler(this.NumScaleValueValueChanged);
			// 
			// numImageHeightValue
			// 
			this.numImageHeightValue.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.numImageHeightValue, "numImageHeightValue");
			this.numImageHeightValue.MaskInput = "{LOC}nnn,nnn,nnn,nnn";
			this.numImageHeightValue.MaxValue = ((object)(new decimal(new int[] {
            -1,
            -1,
            -1,
            0})));
			this.numImageHeightValue.MinValue = 0;
			this.numImageHeightValue.Name = "numImageHeightValue";
			this.numImageHeightValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.numImageHeightValue.PromptChar = ' ';
			this.numImageHeightValue.ReadOnly = true;
			this.numImageHeightValue.Value = ((object)(new decimal(new int[] {
            297,
            0,
            0,
            0})));
			// 
			// numImageWidthValue
			// 
			this.numImageWidthValue.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.numImageWidthValue, "numImageWidthValue");
			this.numImageWidthValue.MaskInput = "{LOC}nnn,nnn,nnn,nnn";
			this.numImageWidthValue.MaxValue = ((object)(new decimal(new int[] {
            -1,
            -1,
            -1,
            0})));
			this.numImageWidthValue.MinValue = 0;
			this.numImageWidthValue.Name = "numImageWidthValue";
			this.numImageWidthValue.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Decimal;
			this.numImageWidthValue.PromptChar = ' ';
			this.numImageWidthValue.ReadOnly = true;
			this.numImageWidthValue.Value = ((object)(new decimal(new int[] {
            297,
            0,
            0,
            0})));
			// 
			// Image3DAddForm
			// 
			this.AcceptButton = this.btnOk;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.numImageWidthValue);
			this.Controls.Add(this.numImageHeightValue);
			this.Controls.Add(this.numScaleValue);
			this.Controls.Add(this.lblScale1to);
			this.Controls.Add(this.lblScale);
			this.Controls.Add(this.lblImageWidthUnit);
			this.Controls.Add(this.lblImageHeigthUnit);
			this.Controls.Add(this.lblImageWidth);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.lblImageHeight);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Image3DAddForm";
			((System.ComponentModel.ISupportInitialize)(this.numScaleValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numImageHeightValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numImageWidthValue)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private UltraButton btnCancel;
		private UltraButton btnOk;
		private UltraLabel lblImageHeight;
		private UltraLabel lblImageWidth;
		private UltraLabel lblImageHeigthUnit;
		private UltraLabel lblImageWidthUnit;
		private UltraLabel lblScale;
		private UltraLabel lblScale1to;
		private UltraNumericEditor numScaleValue;
		private UltraNumericEditor numImageHeightValue;
		private UltraNumericEditor numImageWidthValue;



	}
}
