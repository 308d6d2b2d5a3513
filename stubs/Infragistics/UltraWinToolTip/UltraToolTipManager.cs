// Stand-in for the Infragistics tool tip manager: a Windows Forms ToolTip per control.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolTip
{
    public enum ToolTipImage { Default, None, Error, Info, Warning, Custom }

    public class UltraToolTipManager : Component
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public UltraToolTipManager(IContainer container)
        {
            container?.Add(this);
        }

        public Control ContainingControl { get; set; }

        public UltraToolTipInfo GetUltraToolTip(Control control) => new UltraToolTipInfo(_toolTip, control);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class UltraToolTipInfo
    {
        private readonly ToolTip _toolTip;
        private readonly Control _control;

        internal UltraToolTipInfo(ToolTip toolTip, Control control)
        {
            _toolTip = toolTip;
            _control = control;
        }

        public string ToolTipText
        {
            get => _toolTip.GetToolTip(_control);
            set => _toolTip.SetToolTip(_control, value);
        }

        public ToolTipImage ToolTipImage { get; set; }

        public string ToolTipTitle { get; set; }

        public DefaultableBoolean Enabled { get; set; }
    }
}
