using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Gardavik.Elements.Common;
using Gardavik.NuoGui.DataAccess.SessionManager;
using Gardavik.NuoGui.Views.Gui.MdiParentView;
using Gardavik.NuoGui.Views.Library.Diagnostics;
using Infragistics.Win.UltraWinExplorerBar;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Gardavik.Elements.Main.Elements.Tests
{
    /// <summary>
    /// The program as its Main starts it (log configuration, container initializer, framework items, main window),
    /// and a user's hand: toolbar and menu clicks, the navigation bar, and answers to the modal dialogs that open.
    /// </summary>
    public sealed class MainWindow : IDisposable
    {
        public readonly MdiParentForm Form;
        public readonly List<Form> Dialogs = new List<Form>();
        private static readonly List<Exception> Faults = new List<Exception>();
        private readonly System.Windows.Forms.Timer _timer = new System.Windows.Forms.Timer { Interval = 100 };

        static MainWindow()
        {
            // A fault in an event handler goes to the application's handler, not to the test.
            Application.ThreadException += (sender, e) => Faults.Add(e.Exception);
        }

        /// <param name="answer">Answers each modal dialog once (true: it took care of it); an unanswered one is closed.</param>
        public MainWindow(Func<Form, bool> answer)
        {
            Answer = answer;
            // The program's start reads its entry assembly, which a test host's domain lacks until it runs one.
            if (System.Reflection.Assembly.GetEntryAssembly() == null)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(typeof(MainWindow).Assembly.Location);
            }
            // The program's build makes its climate files folder beside it.
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClimateFiles"));
            ServiceLocator.Container.ReleaseAll();
            log4net.Config.XmlConfigurator.Configure();
            _timer.Tick += (sender, e) =>
            {
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !Dialogs.Contains(f)).ToList())
                {
                    Dialogs.Add(dialog);
                    if (!Answer(dialog))
                    {
                        dialog.Close();
                    }
                }
            };
            _timer.Start();
            var type = System.Reflection.Assembly.Load("Gardavik.Elements.Main.Elements").GetType("Gardavik.Elements.Main.Elements.ContainerInitializer");
            var initializer = Activator.CreateInstance(type, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new object[] { ServiceLocator.Container }, null);
            type.GetMethod("Initialize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(initializer, new object[] { true });
            type.GetMethod("InitializeFrameworkItems", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(initializer, null);
            for (var i = 0; i < 300 && !ServiceLocator.Container.IsRegistered(typeof(SessionFactoryFactory)); i++)
            {
                Thread.Sleep(100);
            }
            Form = new MdiParentForm(null);
            Form.Show();
            Pump();
        }

        public Func<Form, bool> Answer { get; set; }

        public T Resolve<T>() => ServiceLocator.Container.Resolve<T>();

        /// <summary>The user's choice in the licence notice: the button with this text (on the e-mail page that "Start demo"
        /// shows without a stored address, an address is entered and the button pressed again).</summary>
        public static bool Disclaimer(Form dialog, string button)
        {
            if (dialog.GetType().Name != "LicenseDisclaimerForm")
            {
                return false;
            }
            Press(dialog, button);
            var email = Find<TextBox>(dialog).FirstOrDefault(x => x.Visible);
            if (email != null)
            {
                email.Text = "user@example.org";
                Press(dialog, button);
            }
            return true;
        }

        public static IEnumerable<T> Find<T>(Control parent) where T : Control =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Find<Control>(c))).OfType<T>();

        public static void Press(Control parent, string text) => Find<Button>(parent).First(b => b.Visible && b.Text == text).PerformClick();

        public static void Pump(int milliseconds = 500)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            if (Faults.Count > 0)
            {
                var fault = Faults[0];
                Faults.Clear();
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(fault).Throw();
            }
        }

        /// <summary>The user's answer to a file dialog (Mono's own dialog form): the file's name, then Open or Save.</summary>
        public static bool ChooseFile(Form dialog, string file)
        {
            const System.Reflection.BindingFlags field = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            if (!(dialog.GetType().GetField("owner", field)?.GetValue(dialog) is FileDialog owner))
            {
                return false;
            }
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", field).GetValue(owner)).Text = file;
            ((Button)typeof(FileDialog).GetField("openSaveButton", field).GetValue(owner)).PerformClick();
            return true;
        }

        /// <summary>A click of the left mouse button at this point of the control, as the control's window receives it.</summary>
        public static void ClickAt(Control control, System.Drawing.Point point)
        {
            var process = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            var position = (IntPtr)((point.Y << 16) | point.X);
            foreach (var message in new[] { Message.Create(control.Handle, 0x201, (IntPtr)1, position), Message.Create(control.Handle, 0x202, IntPtr.Zero, position) })
            {
                process.Invoke(control, new object[] { message });
            }
            Pump();
        }

        /// <summary>The toolbar button, or the menu entry after its menu is opened; a disabled one can't be clicked.</summary>
        public bool Click(string tool, string menu = null)
        {
            var strips = Find<ToolStrip>(Form).SelectMany(s => s.Items.Cast<ToolStripItem>()).ToList();
            var root = menu == null ? null : (ToolStripDropDownItem)strips.First(i => i.Name == menu);
            root?.ShowDropDown();
            var item = root == null ? strips.First(i => i.Name == tool) : root.DropDownItems.Cast<ToolStripItem>().First(i => i.Name == tool);
            var enabled = item.Enabled;
            if (enabled)
            {
                item.PerformClick();
            }
            root?.HideDropDown();
            Pump();
            return enabled;
        }

        /// <summary>A click on the navigation bar's group and then on its item.</summary>
        public Control Navigate(string group, string item)
        {
            var bar = Find<UltraExplorerBar>(Form).Single();
            var header = Find<Label>(bar).First(l => ((UltraExplorerBarGroup)l.Tag).Key == group);
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(header, new object[] { EventArgs.Empty });
            var node = Find<TreeView>(bar.Groups[group].Container).SelectMany(t => t.Nodes.Cast<TreeNode>()).First(n => n.Name == item);
            node.TreeView.SelectedNode = node;
            Pump();
            return Screen;
        }

        /// <summary>The screen on the active tab (a plug-in's screen is its form).</summary>
        public Control Screen => (Control)Form.ActiveMdiChild?.GetType().GetProperty("UserControl")?.GetValue(Form.ActiveMdiChild) ?? Form.ActiveMdiChild;

        /// <summary>The descriptions in the messages pane.</summary>
        public IEnumerable<string> Messages => Find<DataGridView>(Find<ErrorsLogControl>(Form).Single()).Single().Rows.Cast<DataGridViewRow>()
            .Select(r => (string)r.Cells[3].Value).ToList();

        public static void Main()
        {
        }

        public void Dispose()
        {
            // Closing a changed project asks whether to close it unsaved: yes. The project is closed first, which closes
            // its screens, as their views stay subscribed to the program's undo steps until they are closed.
            Answer = dialog =>
            {
                var yes = Find<Button>(dialog).FirstOrDefault(b => b.Text == "Yes");
                yes?.PerformClick();
                return yes != null;
            };
            Click("Close");
            Form.Close();
            Form.Dispose();
            _timer.Dispose();
            ServiceLocator.Container.ReleaseAll();
        }
    }
}
