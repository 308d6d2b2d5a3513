namespace Gardavik.Elements.Views.Plugin
{
    partial class KpiTableControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            this.kpiResultsUltraGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.kpiTableBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.kpiResultsUltraGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpiTableBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // kpiResultsUltraGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.kpiResultsUltraGrid.DisplayLayout.Appearance = appearance1;
            this.kpiResultsUltraGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            appearance2.TextHAlignAsString = "Left";
            ultraGridColumn1.Header.Appearance = appearance2;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 440;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1});
            appearance3.TextHAlignAsString = "Left";
            ultraGridBand1.Header.Appearance = appearance3;
            this.kpiResultsUltraGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.kpiResultsUltraGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.kpiResultsUltraGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.kpiResultsUltraGrid.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kpiResultsUltraGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.kpiResultsUltraGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.kpiResultsUltraGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.kpiResultsUltraGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.kpiResultsUltraGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.kpiResultsUltraGrid.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.kpiResultsUltraGrid.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.kpiResultsUltraGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.kpiResultsUltraGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.kpiResultsUltraGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.kpiResultsUltraGrid.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.kpiResultsUltraGrid.DisplayLayout.Override.CellAppearance = appearance10;
            this.kpiResultsUltraGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.kpiResultsUltraGrid.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.kpiResultsUltraGrid.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            this.kpiResultsUltraGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.kpiResultsUltraGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.kpiResultsUltraGrid.DisplayLayout.Override.RowAlternateAppearance = appearance12;
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(242)))), ((int)(((byte)(255)))));
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.kpiResultsUltraGrid.DisplayLayout.Override.RowAppearance = appearance13;
            this.kpiResultsUltraGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.kpiResultsUltraGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.kpiResultsUltraGrid.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.kpiResultsUltraGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.kpiResultsUltraGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.kpiResultsUltraGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.kpiResultsUltraGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.kpiResultsUltraGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kpiResultsUltraGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.kpiResultsUltraGrid.Location = new System.Drawing.Point(0, 0);
            this.kpiResultsUltraGrid.Name = "kpiResultsUltraGrid";
            this.kpiResultsUltraGrid.Size = new System.Drawing.Size(459, 366);
            this.kpiResultsUltraGrid.TabIndex = 1;
            this.kpiResultsUltraGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.KpiResultsUltraGridAfterCellUpdate);
            this.kpiResultsUltraGrid.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.KpiValuesUltraGridInitializeLayout);
            this.kpiResultsUltraGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.KpiResultsUltraGridInitializeRow);
            this.kpiResultsUltraGrid.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.KpiResultsUltraGridBeforeCellUpdate);
            this.kpiResultsUltraGrid.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.KpiResultsUltraGridOnClickCell);
            this.kpiResultsUltraGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KpiResultsUltraGridKeyPress);
            // 
            // KpiTableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.kpiResultsUltraGrid);
            this.Name = "KpiTableControl";
            this.Size = new System.Drawing.Size(459, 366);
            ((System.ComponentModel.ISupportInitialize)(this.kpiResultsUltraGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kpiTableBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Infragistics.Win.UltraWinGrid.UltraGrid kpiResultsUltraGrid;
        private System.Windows.Forms.BindingSource kpiTableBindingSource;
    }
}
