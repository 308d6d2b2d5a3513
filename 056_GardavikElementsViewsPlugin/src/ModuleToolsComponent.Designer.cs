using System.ComponentModel;

namespace Gardavik.Elements.Views.Plugin
{
    partial class ModuleToolsComponent
    {
        private IContainer components;

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
