// Stand-in for the Infragistics status bar: a StatusStrip whose panels are labels, buttons or a hosted control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
    public enum PanelSizingMode { Default, Fixed, Automatic, Spring, Adjustable }

    public enum PanelStyle { Default, Text, Button, Control }

    public delegate void PanelEventHandler(object sender, PanelEventArgs e);

    public class PanelEventArgs : EventArgs
    {
        public PanelEventArgs(UltraStatusPanel panel)
        {
            Panel = panel;
        }

        public UltraStatusPanel Panel { get; }
    }

    public class UltraStatusPanel
    {
        private string _text;

        internal ToolStripItem Item { get; set; }

        public string Key { get; set; }

        public string Text
        {
            get => _text;
            set { _text = value; if (Item != null && Style != PanelStyle.Control) Item.Text = value; }
        }

        public Appearance Appearance { get; set; }

        public PanelSizingMode SizingMode { get; set; }

        public PanelStyle Style { get; set; }

        public DefaultableBoolean WrapText { get; set; }

        public bool Checked { get; set; }

        public Control Control { get; set; }

        public Size Padding { get; set; }

        public int Width { get; set; }
    }

    public class StatusPanelsCollection : List<UltraStatusPanel>
    {
        internal event Action<UltraStatusPanel[]> Added;

        public UltraStatusPanel this[string key] => this.FirstOrDefault(x => x.Key == key) ?? throw new KeyNotFoundException(key);

        /// <summary>
        /// Only AddRange makes strip items here; panels given to the inherited Add never show,
        /// unlike Infragistics, where any added panel appears.
        /// </summary>
        public new void AddRange(IEnumerable<UltraStatusPanel> panels)
        {
            var added = panels.ToArray();
            base.AddRange(added);
            Added?.Invoke(added);
        }
    }

    public class UltraStatusBar : StatusStrip, ISupportInitialize
    {
        public UltraStatusBar()
        {
            Panels.Added += panels =>
            {
                foreach (var panel in panels)
                {
                    ToolStripItem item;
                    if (panel.Style == PanelStyle.Control && panel.Control != null)
                        item = new ToolStripControlHost(panel.Control) { AutoSize = false, Width = panel.Width > 0 ? panel.Width : 100 };
                    else if (panel.Style == PanelStyle.Button)
                        item = new ToolStripButton(panel.Text);
                    else
                        item = new ToolStripStatusLabel(panel.Text) { Spring = panel.SizingMode == PanelSizingMode.Spring, TextAlign = ContentAlignment.MiddleLeft };
                    item.Name = panel.Key;
                    // Every panel's click raises ButtonClick in this stub, whatever its style,
                    // while Infragistics raises it only for button-style panels.
                    item.Click += (sender, e) => ButtonClick?.Invoke(this, new PanelEventArgs(panel));
                    panel.Item = item;
                    Items.Add(item);
                }
            };
        }

        public event PanelEventHandler ButtonClick;

        public StatusPanelsCollection Panels { get; } = new StatusPanelsCollection();

        public new ImageList ImageList { get; set; }

        public Size ScaledImageSize { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
