/*
 * Fills the shared service container through ContainerInitializerBase with console-specific
 * pieces: the version comes from the assembly file version, LogException shows the exception and
 * ends the process with code 1, and the GUI configuration step does nothing.
 */
namespace Gardavik.Elements.Main.ElementsConsole
{
    using Common;
    using Config;
    using Shared;

    /// <summary>
    /// Container initializer class.
    /// </summary>
    internal class ContainerInitializer : ContainerInitializerBase
    {
        #region Constructors

        /// <inheritdoc />
        internal ContainerInitializer(ServiceContainer serviceContainer)
            : base(serviceContainer)
        {
        }
        #endregion //Constructors

        #region Protected properties

        /// <inheritdoc />
        protected override string AppVersion => ThisAssembly.AssemblyFileVersion;

        #endregion //Protected properties

        #region Private methods

        /// <inheritdoc />
        protected override void LogException(System.Exception exception)
        {
            // Prints the message in red to standard error and appends full details to a dated file
            // under the temp folder's Gardavik directory.
            ConsoleController.ShowException(exception);
            System.Environment.Exit((int)ExitCode.Failed);
        }

        /// <inheritdoc />
        protected override void InitializeGuiConfiguration()
        {
            // Nothing for the console.
        }
        #endregion
    }
}
