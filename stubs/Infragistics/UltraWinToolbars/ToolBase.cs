// Stand-in for the Infragistics toolbar tools: a tool shows as a ToolStrip item whose state follows its shared properties.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    public abstract partial class ToolBase : Infragistics.Shared.SubObjectBase
    {
        protected ToolBase(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public SharedProps SharedProps => SharedPropsInternal;

        public SharedProps SharedPropsInternal { get; } = new SharedProps();

        public string ForceApplyResources { get; set; }

        internal UltraToolbarsManager Manager { get; set; }

        public InstanceProps InstanceProps { get; } = new InstanceProps();

        internal abstract ToolStripItem CreateItem(UltraToolbarsManager manager);
    }

    public class ButtonTool : ToolBase
    {
        public ButtonTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            var button = new ToolStripButton(SharedProps.Caption) { Name = Key };
            object image = SharedProps.AppearancesSmall.Appearance?.Image;
            button.Image = image as Image ?? (image is string imageKey && manager.ImageListSmall != null ? manager.ImageListSmall.Images[imageKey] : null);
            button.Click += (sender, e) => manager.OnToolClick(this);
            SharedProps.Add(button);
            return button;
        }
    }

    public class InstanceProps
    {
        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();

        public bool IsFirstInGroup { get; set; }

        public int Width { get; set; }
    }

    public enum ToolDisplayStyle { Default, ImageOnlyOnToolbars, TextOnlyAlways, TextOnlyInMenus, ImageAndText, Image, ImageOnly }

    public partial class StateButtonTool : ButtonTool
    {
        private bool _checked;
        private ToolStripButton _button;

        public StateButtonTool(string key, string optionSetKey) : base(key)
        {
            OptionSetKey = optionSetKey;
        }

        /// <summary>The option set whose tools are checked one at a time.</summary>
        public string OptionSetKey { get; set; }

        /// <summary>Setting a new state raises the manager's ToolClick, as a click does.</summary>
        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value) return;
                _checked = value;
                if (_button != null) _button.Checked = value;
                if (value) Manager?.UncheckOptionSetSiblings(this);
                Manager?.OnToolClick(this);
            }
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            Manager = manager;
            manager.RegisterStateTool(this);
            _button = new ToolStripButton(SharedProps.Caption) { Name = Key, Checked = _checked };
            object image = SharedProps.AppearancesSmall.Appearance?.Image;
            _button.Image = image as Image ?? (image is string imageKey && manager.ImageListSmall != null ? manager.ImageListSmall.Images[imageKey] : null);
            _button.Click += (sender, e) => Checked = !Checked;
            SharedProps.Add(_button);
            return _button;
        }
    }

    public class ComboBoxTool : ToolBase
    {
        private object _value;
        private ToolStripComboBox _comboBox;

        public ComboBoxTool(string key) : base(key)
        {
        }

        public Infragistics.Win.ValueList ValueList { get; set; } = new Infragistics.Win.ValueList();

        /// <summary>A new value selects its item and raises the manager's ToolValueChanged.</summary>
        public object Value
        {
            get => _value;
            set
            {
                if (Equals(_value, value)) return;
                _value = value;
                if (_comboBox != null) _comboBox.SelectedItem = ValueList.ValueListItems.FirstOrDefault(x => Equals(x.DataValue, value));
                Manager?.OnToolValueChanged(this);
            }
        }

        /// <summary>The item whose value is the tool's value; null when none is.</summary>
        public object SelectedItem => ValueList.ValueListItems.FirstOrDefault(x => Equals(x.DataValue, _value));

        /// <summary>Setting an index takes that item's value, after the combo has taken the current items.</summary>
        public int SelectedIndex
        {
            get => ValueList.ValueListItems.IndexOf((Infragistics.Win.ValueListItem)SelectedItem);
            set
            {
                if (_comboBox != null)
                {
                    _comboBox.Items.Clear();
                    _comboBox.Items.AddRange(ValueList.ValueListItems.Cast<object>().ToArray());
                }
                Value = value >= 0 && value < ValueList.ValueListItems.Count ? ValueList.ValueListItems[value].DataValue : null;
            }
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            _comboBox = new ToolStripComboBox(Key) { DropDownStyle = ComboBoxStyle.DropDownList };
            if (SharedProps.Width > 0) _comboBox.Width = SharedProps.Width;
            _comboBox.Items.AddRange(ValueList.ValueListItems.Cast<object>().ToArray());
            _comboBox.SelectedItem = ValueList.ValueListItems.FirstOrDefault(x => Equals(x.DataValue, _value));
            _comboBox.SelectedIndexChanged += (sender, e) => Value = (_comboBox.SelectedItem as Infragistics.Win.ValueListItem)?.DataValue;
            SharedProps.Add(_comboBox);
            return _comboBox;
        }
    }

    public class SharedProps
    {
        private readonly List<ToolStripItem> _items = new List<ToolStripItem>();
        private bool _visible = true;
        private bool _enabled = true;

        /// <summary>
        /// The caption is read only when an item is made, so a later change leaves made items as
        /// they were, unlike Infragistics, where the tool's caption changes at once.
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Only stored in this stub, so the key runs nothing, unlike Infragistics, where the
        /// shortcut invokes the tool.
        /// </summary>
        public Shortcut Shortcut { get; set; }

        public object Tag { get; set; }

        /// <summary>
        /// Only stored in this stub, so items show their caption and small image whatever the
        /// style, unlike Infragistics, which draws the tool in the chosen style.
        /// </summary>
        public ToolDisplayStyle DisplayStyle { get; set; }

        public int Width { get; set; }

        public bool Spring { get; set; }

        public string ToolTipText { get; set; }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; _items.ForEach(x => x.Visible = value); }
        }

        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; _items.ForEach(x => x.Enabled = value); }
        }

        public ToolAppearances AppearancesLarge { get; } = new ToolAppearances();

        public ToolAppearances AppearancesSmall { get; } = new ToolAppearances();

        internal IEnumerable<ToolStripItem> Items => _items;

        internal void Add(ToolStripItem item)
        {
            item.Visible = _visible;
            item.Enabled = _enabled;
            item.ToolTipText = ToolTipText;
            _items.Add(item);
        }
    }

    public class ToolAppearances
    {
        public Appearance Appearance { get; set; } = new Appearance();
    }
}
