// Stand-in for the Infragistics check editor: a CheckBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraCheckEditor : CheckBox, ISupportInitialize
    {
        public event EventHandler CheckedValueChanged;

        public UltraCheckEditor()
        {
            BoundValueFollowing.Follow(this);
        }

        /// <summary>Raised before a click changes the check state; cancelling keeps the state.</summary>
        public event CancelEventHandler BeforeCheckStateChanged;

        protected override void OnClick(EventArgs e)
        {
            var args = new CancelEventArgs();
            BeforeCheckStateChanged?.Invoke(this, args);
            if (!args.Cancel)
            {
                base.OnClick(e);
            }
        }

        private Infragistics.Win.Appearance _appearance;

        /// <summary>The editor's colours, applied when set and whenever they change.</summary>
        public new Infragistics.Win.Appearance Appearance
        {
            get
            {
                if (_appearance == null)
                {
                    _appearance = new Infragistics.Win.Appearance();
                    _appearance.Changed += (sender, e) => ApplyAppearance();
                }
                return _appearance;
            }
            set
            {
                _appearance = value;
                if (value != null)
                {
                    value.Changed += (sender, e) => ApplyAppearance();
                    ApplyAppearance();
                }
            }
        }

        private void ApplyAppearance()
        {
            if (!_appearance.BackColor.IsEmpty) BackColor = _appearance.BackColor;
            ForeColor = _appearance.ForeColor.IsEmpty ? DefaultForeColor : _appearance.ForeColor;
        }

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
