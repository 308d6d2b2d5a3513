/*
 * A drop-down for picking an input level, offering one to three entries. FillLevels rebuilds the
 * entries whenever the level count changes and keeps the selection in range. Value maps the
 * selected index to LevelType: index 0 is Simple, the last index is Extended, and any other index
 * is Medium.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardavik.NuoGui.Views.Library.Inputlevel
{
    public class InputlevelUserControl : UserControl
    {
        private readonly Label label = new Label { AutoSize = true, Dock = DockStyle.Left, Text = "Input level", TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly ComboBox comboBox = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private int levels = 3;

        public InputlevelUserControl()
        {
            Controls.Add(comboBox);
            Controls.Add(label);
            FillLevels();
            // Hooked up after the first fill, so the initial selection raises nothing. Afterwards
            // the event fires on every index change, including those made by FillLevels, and not
            // only when IsExtended flips.
            comboBox.SelectedIndexChanged += (sender, e) => IsExtendedChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler IsExtendedChanged;

        [DefaultValue(3)]
        public int Levels
        {
            get { return levels; }
            set
            {
                // Clamped to 1..3, so 5 becomes 3 and 0 becomes 1.
                levels = Math.Max(1, Math.Min(value, 3));
                FillLevels();
            }
        }

        [DefaultValue(true)]
        public bool ShowLabel
        {
            get { return label.Visible; }
            set { label.Visible = value; }
        }

        public int ValueByInt
        {
            // An index of -1, meaning no selection, reads as 0.
            get { return Math.Max(comboBox.SelectedIndex, 0); }
            set { comboBox.SelectedIndex = Math.Max(0, Math.Min(value, levels - 1)); }
        }

        public LevelType Value
        {
            get { return ValueByInt == 0 ? LevelType.Simple : ValueByInt == levels - 1 ? LevelType.Extended : LevelType.Medium; }
            // Medium maps to index 1, which is the Extended entry when there are two levels and
            // clamps to 0 when there is one.
            set { ValueByInt = value == LevelType.Simple ? 0 : value == LevelType.Extended ? levels - 1 : 1; }
        }

        public bool IsExtended
        {
            // True for Medium as well as Extended.
            get { return ValueByInt > 0; }
            set { Value = value ? LevelType.Extended : LevelType.Simple; }
        }

        private void FillLevels()
        {
            int selected = comboBox.SelectedIndex;
            comboBox.Items.Clear();
            comboBox.Items.Add(nameof(LevelType.Simple));
            if (levels == 3)
            {
                comboBox.Items.Add(nameof(LevelType.Medium));
            }
            if (levels > 1)
            {
                comboBox.Items.Add(nameof(LevelType.Extended));
            }
            // Keeps the previous index where possible. For example, index 2 with levels cut to 2
            // becomes 1, and -1 becomes 0.
            comboBox.SelectedIndex = Math.Max(0, Math.Min(selected, levels - 1));
        }
    }
}
