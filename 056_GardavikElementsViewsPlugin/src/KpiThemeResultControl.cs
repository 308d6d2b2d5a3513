/*
 * Shows one KPI theme's name and mark in a table layout, and carries the weight that decides its
 * size when it orbits a centre. Mark and Weight change state only when the Equals helper, called
 * with a tolerance argument, reports a difference. A weight change raises WeightChanged, which a
 * tree view can use to recompute the sizes of orbiting controls. Fonts are rescaled on every
 * layout pass.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    public class KpiThemeResultControl : KpiControlBase, IKpiThemeResultView, IOrbitingKpiControl
    {
        private double? _weight;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelTheme;
        private Label labelMark;

        public KpiThemeResultControl()
        {
            InitializeComponent();
            ShowDesignValues();
        }

        public event EventHandler WeightChanged;

        public override double? Mark
        {
            get { return base.Mark; }
            set
            {
                // The label is rewritten only when Equals with tolerance 0.1 reports a change. A
                // null mark clears the text. Otherwise the "0.0" format gives one decimal in the
                // current culture, so 3.46 shows as 3.5 with a period separator.
                if (!Equals(base.Mark, value, 0.1))
                {
                    base.Mark = value;
                    labelMark.Text = Mark.HasValue ? Mark.Value.ToString("0.0", CultureInfo.CurrentCulture) : string.Empty;
                }
            }
        }

        public double? Weight
        {
            get { return _weight; }
            set
            {
                // WeightChanged is raised only when Equals with tolerance 1 reports a difference
                // from the stored weight.
                if (!Equals(_weight, value, 1))
                {
                    _weight = value;
                    OnWeightChanged();
                }
            }
        }

        public void SetTheme(string value)
        {
            labelTheme.Text = value;
        }

        public void SetMark(double? value)
        {
            Mark = value;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            SuspendLayout();
            base.OnLayout(e);
            if (labelTheme != null)
            {
                AutoScaleFontSize(labelTheme);
            }
            if (labelMark != null)
            {
                // The mark font grows with the control's width, never drops below MinFontSize, and
                // is recreated on each layout pass.
                var fontSize = Math.Max(MinFontSize, Width / FontSizeScaleFactor);
                labelMark.Font = new Font(FontFamily.GenericSansSerif, fontSize);
            }
            ResumeLayout();
        }

        private void ShowDesignValues()
        {
            // Placeholder texts appear only in the designer, so labels are empty at run time until
            // SetTheme and SetMark are called.
            if (OperationInfoBase.IsInDesignMode)
            {
                labelTheme.Text = "[Theme]";
                labelMark.Text = "[Mark]";
            }
        }

        protected virtual void OnWeightChanged()
        {
            var handler = WeightChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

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
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelTheme = new Label();
            this.labelMark = new Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.labelTheme, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelMark, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new Size(187, 145);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // labelTheme
            // 
            this.labelTheme.Anchor = AnchorStyles.None;
            this.labelTheme.AutoSize = true;
            this.labelTheme.Location = new Point(73, 40);
            this.labelTheme.Name = "labelTheme";
            this.labelTheme.Size = new Size(40, 13);
            this.labelTheme.TabIndex = 0;
            // 
            // labelMark
            // 
            this.labelMark.Anchor = AnchorStyles.None;
            this.labelMark.AutoSize = true;
            this.labelMark.Location = new Point(78, 80);
            this.labelMark.Name = "labelMark";
            this.labelMark.Size = new Size(31, 13);
            this.labelMark.TabIndex = 1;
            // 
            // KpiThemeResultControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ThemeResultControl";
            this.Radius = 93;
            this.Size = new Size(187, 145);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
