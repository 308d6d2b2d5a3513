// Stand-in for the Infragistics tool tip manager: a Windows Forms ToolTip per control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public enum ToolTipDisplayStyle { Default, Standard, BalloonTip, Office2007, WindowsVista }

    public class UltraToolTipManager : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public UltraToolTipManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control ContainingControl { get; set; }

        public UltraToolTipInfo GetUltraToolTip(Control control) => new UltraToolTipInfo(_toolTip, control);

        public ToolTipDisplayStyle DisplayStyle { get; set; }

        /// <summary>Gives the control the tip's text.</summary>
        public void SetUltraToolTip(Control control, UltraToolTipInfo info)
        {
            _toolTip.ToolTipTitle = info.ToolTipTitle ?? string.Empty;
            _toolTip.SetToolTip(control, info.ToolTipText);
        }

        /// <summary>Shows the control's tip now, below the given screen point (a tip under the pointer takes the pointer from
        /// the control, which enters it again and shows the tip again, without end under Mono).</summary>
        public void ShowToolTip(Control control, Point screenPoint)
        {
            string text = _toolTip.GetToolTip(control);
            if (!string.IsNullOrEmpty(text))
            {
                _toolTip.Show(text, control, control.PointToClient(screenPoint) + new Size(0, SystemInformation.CursorSize.Height));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class UltraToolTipInfo : IDisposable
    {
        private readonly ToolTip _toolTip;
        private readonly Control _control;
        private string _text;

        public UltraToolTipInfo()
        {
        }

        public UltraToolTipInfo(string toolTipText, ToolTipImage toolTipImage, string toolTipTitle, DefaultableBoolean enabled)
        {
            _text = toolTipText;
            ToolTipImage = toolTipImage;
            ToolTipTitle = toolTipTitle;
            Enabled = enabled;
        }

        internal UltraToolTipInfo(ToolTip toolTip, Control control)
        {
            _toolTip = toolTip;
            _control = control;
        }

        /// <summary>The tip of its control; a tip made on its own keeps its text until a manager gives it to a control.</summary>
        public string ToolTipText
        {
            get => _toolTip == null ? _text : _toolTip.GetToolTip(_control);
            set
            {
                _text = value;
                _toolTip?.SetToolTip(_control, value);
            }
        }

        public void Dispose()
        {
        }

        public ToolTipImage ToolTipImage { get; set; }

        public string ToolTipTitle { get; set; }

        public DefaultableBoolean Enabled { get; set; }
    }
}
