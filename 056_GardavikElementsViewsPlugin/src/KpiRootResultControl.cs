using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.Elements.Presenters.Plugin;

namespace Gardavik.Elements.Views.Plugin
{
    /// <summary>
    /// The root circle of the KPI tree: it shows the overall mark in its mark colour.
    /// </summary>
    public class KpiRootResultControl : KpiControlBase, IKpiRootResultView
    {
        private Label labelMark;

        public KpiRootResultControl()
        {
            InitializeComponent();
            if (OperationInfoBase.IsInDesignMode) labelMark.Text = "[Mark]";
        }

        public override double? Mark
        {
            get { return base.Mark; }
            set
            {
                if (!Equals(base.Mark, value, 0.1))
                {
                    base.Mark = value;
                    labelMark.Text = Mark.HasValue ? Mark.Value.ToString("0.0", CultureInfo.CurrentCulture) : string.Empty;
                }
            }
        }

        public void SetMark(double? value)
        {
            Mark = value;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            SuspendLayout();
            base.OnLayout(e);
            if (labelMark != null)
            {
                labelMark.Font = new Font(FontFamily.GenericSansSerif, Math.Max(MinFontSize, Width / FontSizeScaleFactor));
            }
            ResumeLayout();
        }

        private void InitializeComponent()
        {
            labelMark = new Label();
            SuspendLayout();

            labelMark.Dock = DockStyle.Fill;
            labelMark.Name = "labelMark";
            labelMark.TabIndex = 0;
            labelMark.TextAlign = ContentAlignment.MiddleCenter;

            Controls.Add(labelMark);
            Name = "KpiRootResultControl";
            ResumeLayout(false);
        }
    }
}
