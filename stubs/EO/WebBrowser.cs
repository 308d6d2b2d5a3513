// Stand-in for EO.WebBrowser and EO.Base: a web view shown by Windows Forms' WebBrowser inside the given window.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace EO.Base
{
    public static class Runtime
    {
        public static bool EnableEOWP { get; set; }
    }
}

namespace EO.WebBrowser
{
    public static class Runtime
    {
        /// <summary>
        /// The license is ignored in this stub; EO.WebBrowser's AddLicense registers the key that
        /// unlocks the library.
        /// </summary>
        public static void AddLicense(string license)
        {
        }
    }

    public class NewWindowEventArgs : EventArgs
    {
        public NewWindowEventArgs(string targetUrl)
        {
            TargetUrl = targetUrl;
        }

        public string TargetUrl { get; }
    }

    public delegate void NewWindowHandler(object sender, NewWindowEventArgs e);

    public class WebView
    {
        private System.Windows.Forms.WebBrowser _browser;

        public event NewWindowHandler NewWindow;

        public void Create(IntPtr hwnd)
        {
            var host = Control.FromHandle(hwnd) ?? throw new ArgumentException("No window for this handle.", nameof(hwnd));
            _browser = new System.Windows.Forms.WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
            _browser.NewWindow += OnBrowserNewWindow;
            host.Controls.Add(_browser);
        }

        public string Url
        {
            get => _browser?.Url?.ToString();
            set
            {
                if (_browser == null)
                    throw new InvalidOperationException("The web view has not been created.");
                _browser.Navigate(value);
            }
        }

        public void Destroy()
        {
            if (_browser == null)
                return;
            _browser.NewWindow -= OnBrowserNewWindow;
            _browser.Parent?.Controls.Remove(_browser);
            _browser.Dispose();
            _browser = null;
        }

        private void OnBrowserNewWindow(object sender, CancelEventArgs e)
        {
            // The link under the pointer is the page the new window would open.
            var handler = NewWindow;
            if (handler == null)
                return;
            e.Cancel = true;
            // TargetUrl here is the status-bar text, not the URL the page asked to open as in
            // EO.WebBrowser.
            handler(this, new NewWindowEventArgs(_browser.StatusText));
        }
    }
}
