// Stand-in for the Infragistics check editor: a CheckBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public event EventHandler CheckedValueChanged;

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            CheckedValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
