namespace Gardavik.NuoGui.Views.GuiComponents
{
    partial class TempContainerGroundLevel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.ultraExpandableGroupBox1 = new Infragistics.Win.Misc.UltraExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this.doubleBufferedTableLayoutPanel3 = new Gardavik.NuoGui.Views.Library.InheritedControls.DoubleBufferedTableLayoutPanel();
            this.lblGroundLevelType = new Infragistics.Win.Misc.UltraLabel();
            this.cmbGroundLevelType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uneTemperatureSummerDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.cmbAdjacentUnheatedSpaceType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cmbAdjacentBuildingType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lblAdjacentBuildingType = new Infragistics.Win.Misc.UltraLabel();
            this.lblAdjacentUnheatedSpaceType = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureSummer = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureWinter = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureDay = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureNight = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureSummerNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneTemperatureSummerNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.uneTemperatureWinterDay = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblTemperatureWinterDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneTemperatureWinterNight = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblTemperatureWinterNightUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblTemperatureSummerDayUnit = new Infragistics.Win.Misc.UltraLabel();
            this.uneHeatConduction = new Gardavik.NuoGui.Views.Library.InheritedControls.SelectOnTabNumericEditor();
            this.lblHeatConductionUnit = new Infragistics.Win.Misc.UltraLabel();
            this.lblHeatConduction = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).BeginInit();
            this.ultraExpandableGroupBox1.SuspendLayout();
            this.ultraExpandableGroupBoxPanel3.SuspendLayout();
            this.doubleBufferedTableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundLevelType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAdjacentUnheatedSpaceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAdjacentBuildingType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterDay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterNight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConduction)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraExpandableGroupBox1
            // 
            this.ultraExpandableGroupBox1.Controls.Add(this.ultraExpandableGroupBoxPanel3);
            this.ultraExpandableGroupBox1.ExpandedSize = new System.Drawing.Size(473, 240);
            this.ultraExpandableGroupBox1.ExpansionIndicator = Infragistics.Win.Misc.GroupBoxExpansionIndicator.CheckBox;
            this.ultraExpandableGroupBox1.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this.ultraExpandableGroupBox1.Location = new System.Drawing.Point(3, 0);
            this.ultraExpandableGroupBox1.Name = "ultraExpandableGroupBox1";
            this.ultraExpandableGroupBox1.Size = new System.Drawing.Size(473, 240);
            this.ultraExpandableGroupBox1.TabIndex = 10;
            this.ultraExpandableGroupBox1.Text = "Maaiveld";
            this.ultraExpandableGroupBox1.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // ultraExpandableGroupBoxPanel3
            // 
            this.ultraExpandableGroupBoxPanel3.Controls.Add(this.doubleBufferedTableLayoutPanel3);
            this.ultraExpandableGroupBoxPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraExpandableGroupBoxPanel3.Location = new System.Drawing.Point(3, 20);
            this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
            this.ultraExpandableGroupBoxPanel3.Size = new System.Drawing.Size(467, 217);
            this.ultraExpandableGroupBoxPanel3.TabIndex = 0;
            // 
            // doubleBufferedTableLayoutPanel3
            // 
            this.doubleBufferedTableLayoutPanel3.AutoSize = true;
            this.doubleBufferedTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.doubleBufferedTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedTableLayoutPanel3.ColumnCount = 5;
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblGroundLevelType, 0, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.cmbGroundLevelType, 1, 0);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneTemperatureSummerDay, 1, 4);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.cmbAdjacentUnheatedSpaceType, 1, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.cmbAdjacentBuildingType, 1, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblAdjacentBuildingType, 0, 1);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblAdjacentUnheatedSpaceType, 0, 2);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureSummer, 0, 4);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureWinter, 0, 5);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureDay, 1, 3);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureNight, 3, 3);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureSummerNightUnit, 4, 4);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneTemperatureSummerNight, 3, 4);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneTemperatureWinterDay, 1, 5);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureWinterDayUnit, 2, 5);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneTemperatureWinterNight, 3, 5);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureWinterNightUnit, 4, 5);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblTemperatureSummerDayUnit, 2, 4);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.uneHeatConduction, 1, 6);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblHeatConductionUnit, 2, 6);
            this.doubleBufferedTableLayoutPanel3.Controls.Add(this.lblHeatConduction, 0, 6);
            this.doubleBufferedTableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
            this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
            this.doubleBufferedTableLayoutPanel3.RowCount = 8;
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.doubleBufferedTableLayoutPanel3.Size = new System.Drawing.Size(459, 205);
            this.doubleBufferedTableLayoutPanel3.TabIndex = 8;
            // 
            // lblGroundLevelType
            // 
            this.lblGroundLevelType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGroundLevelType.Location = new System.Drawing.Point(3, 6);
            this.lblGroundLevelType.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblGroundLevelType.Name = "lblGroundLevelType";
            this.lblGroundLevelType.Size = new System.Drawing.Size(202, 14);
            this.lblGroundLevelType.TabIndex = 0;
            this.lblGroundLevelType.Text = "Begane grond grenst standaard aan:";
            // 
            // cmbGroundLevelType
            // 
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.cmbGroundLevelType, 4);
            this.cmbGroundLevelType.DropDownListWidth = -1;
            this.cmbGroundLevelType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbGroundLevelType.Location = new System.Drawing.Point(217, 3);
            this.cmbGroundLevelType.Name = "cmbGroundLevelType";
            this.cmbGroundLevelType.Size = new System.Drawing.Size(239, 21);
            this.cmbGroundLevelType.TabIndex = 4;
            // 
            // uneTemperatureSummerDay
            // 
            this.uneTemperatureSummerDay.Location = new System.Drawing.Point(217, 107);
            this.uneTemperatureSummerDay.MaskInput = "-nnn.nn";
            this.uneTemperatureSummerDay.Name = "uneTemperatureSummerDay";
            this.uneTemperatureSummerDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureSummerDay.PromptChar = ' ';
            this.uneTemperatureSummerDay.Size = new System.Drawing.Size(52, 21);
            this.uneTemperatureSummerDay.TabIndex = 3;
            this.uneTemperatureSummerDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // cmbAdjacentUnheatedSpaceType
            // 
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.cmbAdjacentUnheatedSpaceType, 4);
            this.cmbAdjacentUnheatedSpaceType.DropDownListWidth = -1;
            this.cmbAdjacentUnheatedSpaceType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbAdjacentUnheatedSpaceType.Location = new System.Drawing.Point(217, 57);
            this.cmbAdjacentUnheatedSpaceType.Name = "cmbAdjacentUnheatedSpaceType";
            this.cmbAdjacentUnheatedSpaceType.Size = new System.Drawing.Size(239, 21);
            this.cmbAdjacentUnheatedSpaceType.TabIndex = 4;
            // 
            // cmbAdjacentBuildingType
            // 
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.cmbAdjacentBuildingType, 4);
            this.cmbAdjacentBuildingType.DropDownListWidth = -1;
            this.cmbAdjacentBuildingType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            this.cmbAdjacentBuildingType.Location = new System.Drawing.Point(217, 30);
            this.cmbAdjacentBuildingType.Name = "cmbAdjacentBuildingType";
            this.cmbAdjacentBuildingType.Size = new System.Drawing.Size(239, 21);
            this.cmbAdjacentBuildingType.TabIndex = 4;
            // 
            // lblAdjacentBuildingType
            // 
            this.lblAdjacentBuildingType.AutoSize = true;
            this.lblAdjacentBuildingType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAdjacentBuildingType.Location = new System.Drawing.Point(3, 33);
            this.lblAdjacentBuildingType.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblAdjacentBuildingType.Name = "lblAdjacentBuildingType";
            this.lblAdjacentBuildingType.Size = new System.Drawing.Size(139, 14);
            this.lblAdjacentBuildingType.TabIndex = 0;
            this.lblAdjacentBuildingType.Text = "Aangrenzend gebouwtype:";
            // 
            // lblAdjacentUnheatedSpaceType
            // 
            this.lblAdjacentUnheatedSpaceType.AutoSize = true;
            this.lblAdjacentUnheatedSpaceType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAdjacentUnheatedSpaceType.Location = new System.Drawing.Point(3, 60);
            this.lblAdjacentUnheatedSpaceType.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblAdjacentUnheatedSpaceType.Name = "lblAdjacentUnheatedSpaceType";
            this.lblAdjacentUnheatedSpaceType.Size = new System.Drawing.Size(202, 14);
            this.lblAdjacentUnheatedSpaceType.TabIndex = 0;
            this.lblAdjacentUnheatedSpaceType.Text = "Aangrenzend onverwarmte ruimte type:";
            // 
            // lblTemperatureSummer
            // 
            this.lblTemperatureSummer.AutoSize = true;
            this.lblTemperatureSummer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureSummer.Location = new System.Drawing.Point(3, 110);
            this.lblTemperatureSummer.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureSummer.Name = "lblTemperatureSummer";
            this.lblTemperatureSummer.Size = new System.Drawing.Size(107, 14);
            this.lblTemperatureSummer.TabIndex = 0;
            this.lblTemperatureSummer.Text = "Temperatuur zomer:";
            // 
            // lblTemperatureWinter
            // 
            this.lblTemperatureWinter.AutoSize = true;
            this.lblTemperatureWinter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureWinter.Location = new System.Drawing.Point(3, 137);
            this.lblTemperatureWinter.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureWinter.Name = "lblTemperatureWinter";
            this.lblTemperatureWinter.Size = new System.Drawing.Size(105, 14);
            this.lblTemperatureWinter.TabIndex = 0;
            this.lblTemperatureWinter.Text = "Temperatuur winter:";
            // 
            // lblTemperatureDay
            // 
            this.lblTemperatureDay.AutoSize = true;
            this.lblTemperatureDay.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureDay.Location = new System.Drawing.Point(217, 87);
            this.lblTemperatureDay.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureDay.Name = "lblTemperatureDay";
            this.lblTemperatureDay.Size = new System.Drawing.Size(28, 14);
            this.lblTemperatureDay.TabIndex = 0;
            this.lblTemperatureDay.Text = "Dag:";
            // 
            // lblTemperatureNight
            // 
            this.lblTemperatureNight.AutoSize = true;
            this.lblTemperatureNight.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureNight.Location = new System.Drawing.Point(304, 87);
            this.lblTemperatureNight.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureNight.Name = "lblTemperatureNight";
            this.lblTemperatureNight.Size = new System.Drawing.Size(37, 14);
            this.lblTemperatureNight.TabIndex = 0;
            this.lblTemperatureNight.Text = "Nacht:";
            // 
            // lblTemperatureSummerNightUnit
            // 
            this.lblTemperatureSummerNightUnit.AutoSize = true;
            this.lblTemperatureSummerNightUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureSummerNightUnit.Location = new System.Drawing.Point(362, 110);
            this.lblTemperatureSummerNightUnit.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureSummerNightUnit.Name = "lblTemperatureSummerNightUnit";
            this.lblTemperatureSummerNightUnit.Size = new System.Drawing.Size(17, 14);
            this.lblTemperatureSummerNightUnit.TabIndex = 0;
            this.lblTemperatureSummerNightUnit.Text = "°C";
            // 
            // uneTemperatureSummerNight
            // 
            this.uneTemperatureSummerNight.Location = new System.Drawing.Point(304, 107);
            this.uneTemperatureSummerNight.MaskInput = "-nnn.nn";
            this.uneTemperatureSummerNight.Name = "uneTemperatureSummerNight";
            this.uneTemperatureSummerNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureSummerNight.PromptChar = ' ';
            this.uneTemperatureSummerNight.Size = new System.Drawing.Size(52, 21);
            this.uneTemperatureSummerNight.TabIndex = 3;
            this.uneTemperatureSummerNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // uneTemperatureWinterDay
            // 
            this.uneTemperatureWinterDay.Location = new System.Drawing.Point(217, 134);
            this.uneTemperatureWinterDay.MaskInput = "-nnn.nn";
            this.uneTemperatureWinterDay.Name = "uneTemperatureWinterDay";
            this.uneTemperatureWinterDay.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureWinterDay.PromptChar = ' ';
            this.uneTemperatureWinterDay.Size = new System.Drawing.Size(52, 21);
            this.uneTemperatureWinterDay.TabIndex = 3;
            this.uneTemperatureWinterDay.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblTemperatureWinterDayUnit
            // 
            this.lblTemperatureWinterDayUnit.AutoSize = true;
            this.lblTemperatureWinterDayUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureWinterDayUnit.Location = new System.Drawing.Point(275, 137);
            this.lblTemperatureWinterDayUnit.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureWinterDayUnit.Name = "lblTemperatureWinterDayUnit";
            this.lblTemperatureWinterDayUnit.Size = new System.Drawing.Size(17, 14);
            this.lblTemperatureWinterDayUnit.TabIndex = 0;
            this.lblTemperatureWinterDayUnit.Text = "°C";
            // 
            // uneTemperatureWinterNight
            // 
            this.uneTemperatureWinterNight.Location = new System.Drawing.Point(304, 134);
            this.uneTemperatureWinterNight.MaskInput = "-nnn.nn";
            this.uneTemperatureWinterNight.Name = "uneTemperatureWinterNight";
            this.uneTemperatureWinterNight.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneTemperatureWinterNight.Size = new System.Drawing.Size(52, 21);
            this.uneTemperatureWinterNight.TabIndex = 3;
            this.uneTemperatureWinterNight.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblTemperatureWinterNightUnit
            // 
            this.lblTemperatureWinterNightUnit.AutoSize = true;
            this.lblTemperatureWinterNightUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureWinterNightUnit.Location = new System.Drawing.Point(362, 137);
            this.lblTemperatureWinterNightUnit.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureWinterNightUnit.Name = "lblTemperatureWinterNightUnit";
            this.lblTemperatureWinterNightUnit.Size = new System.Drawing.Size(17, 14);
            this.lblTemperatureWinterNightUnit.TabIndex = 0;
            this.lblTemperatureWinterNightUnit.Text = "°C";
            // 
            // lblTemperatureSummerDayUnit
            // 
            this.lblTemperatureSummerDayUnit.AutoSize = true;
            this.lblTemperatureSummerDayUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTemperatureSummerDayUnit.Location = new System.Drawing.Point(275, 110);
            this.lblTemperatureSummerDayUnit.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblTemperatureSummerDayUnit.Name = "lblTemperatureSummerDayUnit";
            this.lblTemperatureSummerDayUnit.Size = new System.Drawing.Size(17, 14);
            this.lblTemperatureSummerDayUnit.TabIndex = 0;
            this.lblTemperatureSummerDayUnit.Text = "°C";
            // 
            // uneHeatConduction
            // 
            this.uneHeatConduction.Location = new System.Drawing.Point(217, 161);
            this.uneHeatConduction.MaskInput = "-nnn.nn";
            this.uneHeatConduction.Name = "uneHeatConduction";
            this.uneHeatConduction.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneHeatConduction.PromptChar = ' ';
            this.uneHeatConduction.Size = new System.Drawing.Size(52, 21);
            this.uneHeatConduction.TabIndex = 3;
            this.uneHeatConduction.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextItem;
            // 
            // lblHeatConductionUnit
            // 
            this.lblHeatConductionUnit.AutoSize = true;
            this.doubleBufferedTableLayoutPanel3.SetColumnSpan(this.lblHeatConductionUnit, 3);
            this.lblHeatConductionUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHeatConductionUnit.Location = new System.Drawing.Point(275, 164);
            this.lblHeatConductionUnit.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblHeatConductionUnit.Name = "lblHeatConductionUnit";
            this.lblHeatConductionUnit.Size = new System.Drawing.Size(36, 14);
            this.lblHeatConductionUnit.TabIndex = 0;
            this.lblHeatConductionUnit.Text = "W/m·k";
            // 
            // lblHeatConduction
            // 
            this.lblHeatConduction.AutoSize = true;
            this.lblHeatConduction.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHeatConduction.Location = new System.Drawing.Point(3, 164);
            this.lblHeatConduction.Margin = new System.Windows.Forms.Padding(3, 6, 9, 3);
            this.lblHeatConduction.Name = "lblHeatConduction";
            this.lblHeatConduction.Size = new System.Drawing.Size(93, 14);
            this.lblHeatConduction.TabIndex = 0;
            this.lblHeatConduction.Text = "Warmtegeleiding:";
            // 
            // TempContainerGroundLevel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraExpandableGroupBox1);
            this.Name = "TempContainerGroundLevel";
            this.Size = new System.Drawing.Size(773, 626);
            ((System.ComponentModel.ISupportInitialize)(this.ultraExpandableGroupBox1)).EndInit();
            this.ultraExpandableGroupBox1.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel3.PerformLayout();
            this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
            this.doubleBufferedTableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroundLevelType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAdjacentUnheatedSpaceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAdjacentBuildingType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureSummerNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterDay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneTemperatureWinterNight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uneHeatConduction)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraExpandableGroupBox ultraExpandableGroupBox1;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;
        private Library.InheritedControls.DoubleBufferedTableLayoutPanel doubleBufferedTableLayoutPanel3;
        private Infragistics.Win.Misc.UltraLabel lblGroundLevelType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbGroundLevelType;
        private Library.InheritedControls.SelectOnTabNumericEditor uneTemperatureSummerDay;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAdjacentUnheatedSpaceType;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cmbAdjacentBuildingType;
        private Infragistics.Win.Misc.UltraLabel lblAdjacentBuildingType;
        private Infragistics.Win.Misc.UltraLabel lblAdjacentUnheatedSpaceType;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureSummer;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureWinter;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureDay;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureNight;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureSummerNightUnit;
        private Library.InheritedControls.SelectOnTabNumericEditor uneTemperatureSummerNight;
        private Library.InheritedControls.SelectOnTabNumericEditor uneTemperatureWinterDay;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureWinterDayUnit;
        private Library.InheritedControls.SelectOnTabNumericEditor uneTemperatureWinterNight;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureWinterNightUnit;
        private Infragistics.Win.Misc.UltraLabel lblTemperatureSummerDayUnit;
        private Library.InheritedControls.SelectOnTabNumericEditor uneHeatConduction;
        private Infragistics.Win.Misc.UltraLabel lblHeatConductionUnit;
        private Infragistics.Win.Misc.UltraLabel lblHeatConduction;
    }
}
