// Stand-in for the Infragistics formatted text editor: a text box with edit buttons on its right whose Value may hold link markup around the text.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Infragistics.Win.UltraWinScrollBar
{
    public enum ScrollBarDisplayStyle { Automatic, Always, Never }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class EditorButton
    {
        private bool _visible = true;

        public EditorButton()
        {
        }

        public EditorButton(string key)
        {
            Key = key;
        }

        internal Button Button { get; set; }

        public string Key { get; set; }

        public string Text { get; set; }

        public bool Visible
        {
            get => _visible;
            set { _visible = value; if (Button != null) Button.Visible = value; }
        }
    }

    public class EditorButtonEventArgs : EventArgs
    {
        public EditorButtonEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public delegate void EditorButtonEventHandler(object sender, EditorButtonEventArgs e);

    public class EditorButtonsCollection : Collection<EditorButton>
    {
        internal event Action<EditorButton> Added;

        protected override void InsertItem(int index, EditorButton item)
        {
            base.InsertItem(index, item);
            Added?.Invoke(item);
        }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    public class UltraFormattedLinkLabel : System.Windows.Forms.LinkLabel
    {
        public Appearance Appearance { get; set; }
    }

    public enum UnderlineLink { Default, Always, WhenHovered, Never }

    public class FormattedTextEditInfo
    {
        private readonly UltraFormattedTextEditor _editor;

        internal FormattedTextEditInfo(UltraFormattedTextEditor editor)
        {
            _editor = editor;
        }

        public int SelectionStart
        {
            get => _editor.TextBox.SelectionStart;
            set => _editor.TextBox.SelectionStart = value;
        }

        public int SelectionLength
        {
            get => _editor.TextBox.SelectionLength;
            set => _editor.TextBox.SelectionLength = value;
        }

        /// <summary>Puts the selected text inside the given link element, e.g. &lt;a href="x"&gt;&lt;/a&gt;, in the editor's Value.</summary>
        public void MakeSelectionIntoLink(string link)
        {
            string text = _editor.TextBox.Text;
            int start = Math.Min(SelectionStart, text.Length);
            int length = Math.Min(SelectionLength, text.Length - start);
            int close = link.LastIndexOf("</a>", StringComparison.OrdinalIgnoreCase);
            string linked = close < 0 ? link + text.Substring(start, length) : link.Insert(close, text.Substring(start, length));
            _editor.SetMarkup(text.Substring(0, start) + linked + text.Substring(start + length));
        }
    }

    public class UltraFormattedTextEditor : UserControl
    {
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, WrapContents = false };
        private object _value;

        public UltraFormattedTextEditor()
        {
            TextBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.FixedSingle };
            // Typing replaces the stored Value with the box's plain text, so any link markup set
            // earlier is lost once the user edits, unlike Infragistics, which keeps the formatting
            // while text is edited.
            TextBox.TextChanged += (sender, e) => { _value = TextBox.Text; OnTextChanged(e); };
            Controls.Add(TextBox);
            Controls.Add(_buttons);
            EditInfo = new FormattedTextEditInfo(this);
            ButtonsRight.Added += button =>
            {
                var control = new Button { Text = button.Text ?? button.Key, AutoSize = true, Visible = button.Visible };
                control.Click += (sender, e) => EditorButtonClick?.Invoke(this, new EditorButtonEventArgs(button));
                button.Button = control;
                _buttons.Controls.Add(control);
            };
        }

        public event EditorButtonEventHandler EditorButtonClick;

        internal TextBox TextBox { get; }

        public EditorButtonsCollection ButtonsRight { get; } = new EditorButtonsCollection();

        public FormattedTextEditInfo EditInfo { get; }

        /// <summary>
        /// UnderlineLinks and ScrollBarDisplayStyle are only stored in this stub and change nothing
        /// on screen.
        /// </summary>
        public UnderlineLink UnderlineLinks { get; set; }

        public UltraWinScrollBar.ScrollBarDisplayStyle ScrollBarDisplayStyle { get; set; }

        public bool WrapText
        {
            get => TextBox.Multiline;
            set => TextBox.Multiline = value;
        }

        public override string Text
        {
            get => TextBox.Text;
            set => TextBox.Text = value;
        }

        /// <summary>The editor's content: plain text, or text with link markup; the box shows the text without the markup.</summary>
        public object Value
        {
            get => _value;
            set => SetMarkup(value?.ToString() ?? string.Empty);
        }

        internal void SetMarkup(string markup)
        {
            // Tags are stripped, so the box shows plain text and links are neither drawn nor
            // clickable in this stub, unlike Infragistics, which renders the markup and its links.
            TextBox.Text = Regex.Replace(markup, "<[^>]*>", string.Empty);
            _value = markup;
        }
    }
}
