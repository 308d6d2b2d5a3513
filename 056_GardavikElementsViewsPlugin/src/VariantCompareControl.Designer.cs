namespace Gardavik.Elements.Views.Plugin
{
  partial class VariantCompareControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.switchButton = new Infragistics.Win.Misc.UltraButton();
      this.compareVariantUltraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      this.compareToVariantUltraComboEditor = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
      ((System.ComponentModel.ISupportInitialize)(this.compareVariantUltraComboEditor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.compareToVariantUltraComboEditor)).BeginInit();
      this.SuspendLayout();
      // 
      // switchButton
      // 
      this.switchButton.Location = new System.Drawing.Point(210, 2);
      this.switchButton.Name = "switchButton";
      this.switchButton.Size = new System.Drawing.Size(55, 23);
      this.switchButton.TabIndex = 2;
      this.switchButton.Text = "<->";
      this.switchButton.Click += new System.EventHandler(this.SwitchButtonClick);
      // 
      // compareVariantUltraComboEditor
      // 
      this.compareVariantUltraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.compareVariantUltraComboEditor.Location = new System.Drawing.Point(3, 3);
      this.compareVariantUltraComboEditor.Name = "compareVariantUltraComboEditor";
      this.compareVariantUltraComboEditor.Size = new System.Drawing.Size(200, 21);
      this.compareVariantUltraComboEditor.TabIndex = 3;
      this.compareVariantUltraComboEditor.SelectionChanged += new System.EventHandler(this.CompareVariantUltraComboEditorSelectionChanged);
      // 
      // compareToVariantUltraComboEditor
      // 
      this.compareToVariantUltraComboEditor.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
      this.compareToVariantUltraComboEditor.Location = new System.Drawing.Point(271, 3);
      this.compareToVariantUltraComboEditor.Name = "compareToVariantUltraComboEditor";
      this.compareToVariantUltraComboEditor.Size = new System.Drawing.Size(200, 21);
      this.compareToVariantUltraComboEditor.TabIndex = 4;
      this.compareToVariantUltraComboEditor.SelectionChanged += new System.EventHandler(this.CompareToVariantUltraComboEditorSelectionChanged);
      // 
      // VariantCompareControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.compareToVariantUltraComboEditor);
      this.Controls.Add(this.compareVariantUltraComboEditor);
      this.Controls.Add(this.switchButton);
      this.Name = "VariantCompareControl";
      this.Size = new System.Drawing.Size(474, 27);
      ((System.ComponentModel.ISupportInitialize)(this.compareVariantUltraComboEditor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.compareToVariantUltraComboEditor)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private Infragistics.Win.Misc.UltraButton switchButton;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor compareVariantUltraComboEditor;
    private Infragistics.Win.UltraWinEditors.UltraComboEditor compareToVariantUltraComboEditor;
  }
}
