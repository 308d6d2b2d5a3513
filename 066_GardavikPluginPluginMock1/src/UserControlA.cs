/*
 * A Yes/No dialog titled "Dialog A"; the designer gives the two buttons Yes and No results, and
 * callers read the typed text.
 */
using System.Windows.Forms;
using Gardavik.Plugin.Framework;

namespace Gardavik.Plugin.PluginMock1
{
    public partial class UserControlA : UserControl, IModuleDialog
    {
        public UserControlA()
        {
            InitializeComponent();
        }

        public string EditedText
        {
            // Read live from the text box on each access.
            get { return textBox1.Text; }
        }

		#region Implementation of IModuleView

        public string Title
        {
            get { return "Dialog A"; }
        }

		#endregion
    }
}
