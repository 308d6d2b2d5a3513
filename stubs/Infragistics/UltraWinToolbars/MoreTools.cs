// Stand-in for the Infragistics popup menu, text box, label and popup container tools: each shows as the matching ToolStrip item.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    [Flags]
    public enum RuntimeCustomizationOptions { None = 0, AllowAltClickToolDragging = 1, AllowCustomizeDialog = 2, AllowToolbarHiding = 4, All = 7 }

    /// <summary>A tool that opens a drop-down.</summary>
    public abstract class PopupToolBase : ToolBase
    {
        protected PopupToolBase(string key) : base(key)
        {
        }

        public void ClosePopup()
        {
            foreach (var item in SharedProps.Items.OfType<ToolStripDropDownItem>())
            {
                item.HideDropDown();
            }
        }
    }

    /// <summary>A menu of the manager's tools; shown as a drop-down on a toolbar or as a control's context menu.</summary>
    public class PopupMenuTool : PopupToolBase
    {
        public PopupMenuTool(string key) : base(key)
        {
        }

        public ToolsCollection Tools { get; } = new ToolsCollection();

        internal ContextMenuStrip CreateContextMenu(UltraToolbarsManager manager)
        {
            var menu = new ContextMenuStrip();
            menu.Opening += (sender, e) =>
            {
                menu.Items.Clear();
                foreach (ToolBase tool in Tools)
                {
                    ToolBase root = manager.Tools.Exists(tool.Key) ? manager.Tools[tool.Key] : tool;
                    menu.Items.Add(root.CreateItem(manager));
                }
                e.Cancel = menu.Items.Count == 0;
            };
            return menu;
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            var button = new ToolStripDropDownButton(SharedProps.Caption) { Name = Key };
            button.DropDownOpening += (sender, e) =>
            {
                button.DropDownItems.Clear();
                foreach (ToolBase tool in Tools)
                {
                    ToolBase root = manager.Tools.Exists(tool.Key) ? manager.Tools[tool.Key] : tool;
                    button.DropDownItems.Add(root.CreateItem(manager));
                }
            };
            SharedProps.Add(button);
            return button;
        }
    }

    /// <summary>A text box on a toolbar; each change of its text raises its own and the manager's ToolValueChanged.</summary>
    public partial class TextBoxTool : ToolBase
    {
        private string _text = string.Empty;
        private ToolStripTextBox _textBox;

        public TextBoxTool(string key) : base(key)
        {
        }

        public event ToolEventHandler ToolValueChanged;

        public string Text
        {
            get => _text;
            set
            {
                value = value ?? string.Empty;
                if (_text == value) return;
                _text = value;
                if (_textBox != null && _textBox.Text != value) _textBox.Text = value;
                ToolValueChanged?.Invoke(this, new ToolEventArgs(this));
                Manager?.OnToolValueChanged(this);
            }
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            Manager = manager;
            _textBox = new WidthTextBox(Key, SharedProps.Width > 0 ? SharedProps.Width : 100) { Text = _text };
            _textBox.TextChanged += (sender, e) => Text = _textBox.Text;
            _textBox.KeyUp += (sender, e) => manager.OnToolKeyUp(this, e);
            SharedProps.Add(_textBox);
            return _textBox;
        }

        /// <summary>A text box that keeps the tool's width on the strip (Mono's own reports a width of 0 to the strip's layout).</summary>
        private sealed class WidthTextBox : ToolStripTextBox
        {
            public WidthTextBox(string name, int width) : base(name)
            {
                TextBox.Width = width;
            }

            public override Size GetPreferredSize(Size constrainingSize) => new Size(TextBox.Width, base.GetPreferredSize(constrainingSize).Height);
        }
    }

    public class LabelTool : ToolBase
    {
        public LabelTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            var label = new ToolStripLabel(SharedProps.Caption) { Name = Key };
            SharedProps.Add(label);
            return label;
        }
    }

    /// <summary>A drop-down button that shows its control when opened.</summary>
    public class PopupControlContainerTool : PopupToolBase
    {
        public PopupControlContainerTool(string key) : base(key)
        {
        }

        internal override ToolStripItem CreateItem(UltraToolbarsManager manager)
        {
            Manager = manager;
            var button = new ToolStripDropDownButton(SharedProps.Caption) { Name = Key };
            object image = SharedProps.AppearancesSmall.Appearance?.Image;
            button.Image = image as Image ?? (image is string imageKey && manager.ImageListSmall != null ? manager.ImageListSmall.Images[imageKey] : null);
            button.DropDownOpening += (sender, e) =>
            {
                button.DropDownItems.Clear();
                if (Control != null)
                {
                    Control.Visible = true;
                    button.DropDownItems.Add(new ControlHost(Control));
                }
            };
            button.Click += (sender, e) =>
            {
                // A click in a menu (Edit > Undo) closes the menu, as a menu entry's does (Mono's menu stayed open).
                (button.Owner as ToolStripDropDown)?.Close(ToolStripDropDownCloseReason.ItemClicked);
                manager.OnToolClick(this);
            };
            SharedProps.Add(button);
            return button;
        }

        /// <summary>Hosts the control at its own size (Mono's host measured a user control by its content and gave the
        /// undo list 66 x 22 pixels, in which no entry showed).</summary>
        private sealed class ControlHost : ToolStripControlHost
        {
            private readonly Size _size;

            public ControlHost(Control control) : this(control, control.Size)
            {
            }

            private ControlHost(Control control, Size size) : base(control)
            {
                _size = size;
                Size = size;
            }

            public override Size GetPreferredSize(Size constrainingSize) => _size;
        }
    }
}
