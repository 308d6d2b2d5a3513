// Stand-in for the Infragistics text editor: a TextBox.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public partial class UltraTextEditor : TextBox, ISupportInitialize
    {
        public event EventHandler ValueChanged;

        public UltraTextEditor()
        {
            BoundValueFollowing.Follow(this);
        }

        /// <summary>
        /// Stored only; the editor ignores it, unlike Infragistics, where it keeps edit mode on.
        /// </summary>
        public bool AlwaysInEditMode { get; set; }

        public ScrollBars Scrollbars
        {
            get => ScrollBars;
            set
            {
                Multiline = value != ScrollBars.None || Multiline;
                ScrollBars = value;
            }
        }

        public object Value
        {
            get => Text;
            set => Text = value?.ToString();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
