/*
 * Entry point: parses the command-line arguments, builds the service container and runs a
 * ConsoleController, turning each kind of failure into a shown error and an exit code, then
 * releases the container's services and sets the process exit code.
 */
namespace Gardavik.Elements.Main.ElementsConsole
{
    using System;
    using System.IO;
    using Presenters.Console;
    using Common;

    /// <summary>
    /// Entry point of the application.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        internal static void Main(string[] args)
        {
            ExitCode exitCode;
            try
            {
                var inputParameters = new InputParameters();
                // Arguments are parsed before the container is built, so bad input fails before
                // any services exist and lands in the catch blocks below.
                inputParameters.ParseArguments(args);
                BootstrapContainer();

                var appController = new ConsoleController();

                exitCode = appController.Run(inputParameters);
            }
            catch (FileNotFoundException e)
            {
                ConsoleController.ShowException(e);
                exitCode = ExitCode.FileNotExists;
            }
            catch (ArgumentOutOfRangeException e)
            {
                // ArgumentOutOfRangeException derives from ArgumentException, so it needs its own
                // earlier catch to map to InvalidArguments (3) instead of NoArguments (2).
                ConsoleController.ShowException(e);
                InputParameters.PrintUsage();
                exitCode = ExitCode.InvalidArguments;
            }
            catch (ArgumentException e)
            {
                ConsoleController.ShowException(e);
                InputParameters.PrintUsage();
                exitCode = ExitCode.NoArguments;
            }
            catch (Exception e)
            {
                ConsoleController.ShowException(e);
                exitCode = ExitCode.Failed;
            }

            ServiceLocator.Container.ReleaseAll();

            // A nonzero code already stored in Environment.ExitCode is kept: if it is 1 when Run
            // returns Success it stays 1, while a FileNotFoundException with it still 0 sets it to
            // 4.
            if (System.Environment.ExitCode == 0 && exitCode != ExitCode.Success)
            {
                System.Environment.ExitCode = (int)exitCode;
            }
        }

        /// <summary>
        /// Bootstraps the service container.
        /// </summary>
        private static void BootstrapContainer()
        {
            var initializer = new ContainerInitializer(ServiceLocator.Container);
            initializer.Initialize(false);

            // The container is disposed when Windows Forms raises ApplicationExit.
            global::System.Windows.Forms.Application.ApplicationExit += ApplicationApplicationExitEventHandler;
        }

        /// <summary>
        /// Handle Application.Exit events.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private static void ApplicationApplicationExitEventHandler(object sender, EventArgs e)
        {
            ServiceLocator.Container.Dispose();
        }
    }
}
