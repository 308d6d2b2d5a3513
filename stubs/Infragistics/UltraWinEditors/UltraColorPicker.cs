// Stand-in for the Infragistics colour picker: a swatch button that opens the colour dialog.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public class UltraColorPicker : Button, ISupportInitialize
    {
        private Color _color;

        public event EventHandler ValueChanged;

        public Color Color
        {
            get => _color;
            set
            {
                if (_color == value) return;
                _color = value;
                BackColor = value.IsEmpty ? DefaultColor : value;
                Text = value.IsEmpty ? string.Empty : (value.IsNamedColor ? value.Name : ColorTranslator.ToHtml(value));
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public Color DefaultColor { get; set; }

        /// <summary>
        /// Stored but never checked in this stub, so the colour can always be set to empty, unlike
        /// Infragistics, where this decides whether an empty colour is accepted.
        /// </summary>
        public bool AllowEmpty { get; set; } = true;

        [Bindable(true)]
        public object Value
        {
            get => Color;
            set => Color = value is Color color ? color : Color.Empty;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) Color = dialog.Color;
            }
        }
    }
}
