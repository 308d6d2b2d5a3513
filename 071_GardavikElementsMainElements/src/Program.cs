/*
 * Starts the main window. It configures log4net from the application configuration, fills the
 * service container and then the framework items, runs the MDI parent form until it closes, and
 * finally releases what the container holds.
 */
namespace Gardavik.Elements.Main.Elements
{
    using System;
    using System.Windows.Forms;
    using Common;
    using NuoGui.Views.Gui.MdiParentView;

    /// <summary>
    /// Entry point of the main window's program.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        internal static void Main()
        {
            log4net.Config.XmlConfigurator.Configure();
            var initializer = new ContainerInitializer(ServiceLocator.Container);
            initializer.Initialize(true);
            initializer.InitializeFrameworkItems();

            Application.Run(new MdiParentForm(null));

            ServiceLocator.Container.ReleaseAll();
        }
    }
}
