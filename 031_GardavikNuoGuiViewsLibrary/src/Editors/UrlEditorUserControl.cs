using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinEditors;

namespace Gardavik.NuoGui.Views.Library.Editors
{
    public class UrlEditorUserControl : System.Windows.Forms.UserControl
    {
        const string HttpPrefix = "http://";
        const string HttpsPrefix = "https://";
        const string EmailPrefix = "mailto:";

        /// <summary>
        /// Only the Url setter applies this cap: a 1200-character value keeps its first 1000
        /// characters, and null passes through unchanged.
        /// </summary>
        const int MaximumUrlLength = 1000;

        private IContainer components;
        private UltraFormattedTextEditor txtUrl;

        public UrlEditorUserControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Decides both which check IsValidUrl uses and which scheme AddLink adds; changing it
        /// leaves the current text as it is until AddLink runs again.
        /// </summary>
        [Description("Returns or sets whether the URL represents an email address.")]
        [Category("User control")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(false)]
        public bool IsEmailUrl { get; set; }

        [Description("Returns or sets whether the GO button is visible.")]
        [Category("User control")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(true)]
        public bool GoButtonVisible
        {
            // Index 0 is the GO button, the only right-side button that InitializeComponent adds.
            get { return txtUrl.ButtonsRight[0].Visible; }
            set { txtUrl.ButtonsRight[0].Visible = value; }
        }

        [Description("Specifies if and when to underline the link.")]
        [Category("User control")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue(UnderlineLink.WhenHovered)]
        public UnderlineLink UnderlineLink
        {
            get { return this.txtUrl.UnderlineLinks; }
            set { this.txtUrl.UnderlineLinks = value; }
        }

        /// <summary>
        /// Raised when the URL text changes, so that a binding of <see cref="Url"/> takes the user's edit.
        /// </summary>
        public event EventHandler UrlChanged;

        [Description("Returns or sets the URL text.")]
        [Category("User control")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [DefaultValue("")]
        public string Url
        {
            get { return this.txtUrl.Text; }
            set
            {
                string newUrl = value;
                if (newUrl != null && newUrl.Length > MaximumUrlLength)
                    newUrl = newUrl.Substring(0, MaximumUrlLength);

                this.txtUrl.Text = newUrl;
                this.AddLink();
            }
        }

        private void TxtUrlOnEditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            this.AddLink();

            string linkText = this.txtUrl.Value as string;

            if (!string.IsNullOrEmpty(linkText))
            {
                string[] split = linkText.Split('"');
                if (split.Length >= 2 && IsLaunchableLink(split[1]))
                    Process.Start(split[1]);
            }
        }

        private static bool IsLaunchableLink(string link)
        {
            return link.StartsWith(HttpPrefix, StringComparison.OrdinalIgnoreCase)
                   || link.StartsWith(HttpsPrefix, StringComparison.OrdinalIgnoreCase)
                   || link.StartsWith(EmailPrefix, StringComparison.OrdinalIgnoreCase);
        }

        private void TxtUrlOnLeave(object sender, EventArgs e)
        {
            this.AddLink();
        }

        private void AddLink()
        {
            string url = this.txtUrl.Text;
            // The value is reset to the plain text first, so text that fails the check stays plain
            // text with no link.
            this.txtUrl.Value = url;

            if (!this.IsValidUrl(url))
                return;

            int urlLength = url.Length;
            var editInfo = this.txtUrl.EditInfo;
            editInfo.SelectionStart = 0;
            editInfo.SelectionLength = urlLength;

            string emailOrUrlPrefix = IsEmailUrl ? EmailPrefix : HttpPrefix;
            string emailOrUrl = (url.Contains(emailOrUrlPrefix) || url.Contains(HttpsPrefix))
                                    ? string.Format(CultureInfo.InvariantCulture, "<a href=\"{0}\"></a>", url)
                                    : string.Format(CultureInfo.InvariantCulture, "<a href=\"{0}{1}\"></a>", emailOrUrlPrefix, url);
            editInfo.MakeSelectionIntoLink(emailOrUrl);
        }

        private bool IsValidUrl(string url)
        {
            if (IsEmailUrl)
            {
                var emailRegex = new Regex(@"^\S+@\S+\.\S+$");
                return emailRegex.IsMatch(url);
            }

            Regex regexValidNameOrEmptyUrl = new Regex(@"^[-a-zA-Z0-9@:%._\+~#=]{1,256}\.[a-zA-Z0-9()]{1,6}\b(?:[-a-zA-Z0-9()@:%_\+.~#?&\/=]*)$");
            
            if (regexValidNameOrEmptyUrl.IsMatch(url))
                return true;

            Regex regexValidUrlWithScheme = new Regex(@"^https?:\/\/(?:www\.)?[-a-zA-Z0-9@:%._\+~#=]{1,256}\.[a-zA-Z0-9()]{1,6}\b(?:[-a-zA-Z0-9()@:%_\+.~#?&\/=]*)$");
            return regexValidUrlWithScheme.IsMatch(url);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            EditorButton goButton = new EditorButton("Go");
            this.txtUrl = new UltraFormattedTextEditor();
            this.SuspendLayout();

            // txtUrl
            goButton.Key = "Go";
            goButton.Text = "GO";
            this.txtUrl.ButtonsRight.Add(goButton);
            this.txtUrl.Dock = DockStyle.Fill;
            this.txtUrl.Location = new Point(0, 0);
            this.txtUrl.Margin = new Padding(4, 4, 4, 4);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.ScrollBarDisplayStyle = Infragistics.Win.UltraWinScrollBar.ScrollBarDisplayStyle.Never;
            this.txtUrl.Size = new Size(171, 26);
            this.txtUrl.TabIndex = 20;
            this.txtUrl.UnderlineLinks = UnderlineLink.WhenHovered;
            this.txtUrl.Value = "";
            this.txtUrl.WrapText = false;
            this.txtUrl.EditorButtonClick += this.TxtUrlOnEditorButtonClick;
            this.txtUrl.Leave += this.TxtUrlOnLeave;
            this.txtUrl.TextChanged += (sender, e) => this.UrlChanged?.Invoke(this, e);

            // UrlEditorUserControl
            this.AutoScaleDimensions = new SizeF(8f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtUrl);
            this.Margin = new Padding(4, 4, 4, 4);
            this.MaximumSize = new Size(1365, 26);
            this.MinimumSize = new Size(80, 26);
            this.Name = "UrlEditorUserControl";
            this.Size = new Size(171, 26);
            this.ResumeLayout(false);
        }
    }
}
