namespace Gardavik.Elements.Main.ElementsConsole
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Views.Console;
    using Presenters.Console;
    using Common;
    using Config;
    using log4net.Config;
    using Properties;

    /// <summary>
    /// Main application controller.
    /// </summary>
    public class ConsoleController : IDisposable
    {
        #region Private fields

        /// <summary>
        /// Dispose flag.
        /// </summary>
        private bool _disposed;

        #endregion //Private fields

        #region Protected fields

        /// <summary>
        /// Application view.
        /// </summary>
        public ConsoleView View { get; }

        #endregion //Protected fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleController" /> class.
        /// </summary>
        public ConsoleController()
        {
            // Registered before the view exists so that a failure while building it is still
            // reported and ends the process.
            Application.ThreadException += ApplicationOnThreadException;
            // CatchException routes UI-thread exceptions to the ThreadException handler instead of
            // the default dialog; it has to run before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomainOnUnhandledException;

            // Configures log4net from the application configuration before the view is created.
            ProcessApplicationSettings();

            View = new ConsoleView();
        }

        #endregion //Constructors

        #region Protected properties

        /// <summary>
        /// Gets user settings for this application.
        /// </summary>
        /// <value>
        /// The user settings.
        /// </value>
        protected static UserSettings UserSettings => ServiceLocator.Container.Resolve<UserSettings>();

        #endregion //Protected properties

        #region Private methods

        /// <summary>
        /// Called when implementing application settings.
        /// </summary>
        private static void ProcessApplicationSettings()
        {
            XmlConfigurator.Configure();
        }

        /// <summary>
        /// Handles the OnThreadException event of the application.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ThreadExceptionEventArgs" /> instance containing the event data.</param>
        private static void ApplicationOnThreadException(object sender, ThreadExceptionEventArgs e)
        {
            try
            {
                // If reporting fails, for example because the temp log cannot be written, the
                // fallback below prints a fixed message without a log path.
                ShowException(e.Exception);
            }
            catch
            {
                // The fallback is guarded too, since the console itself may be unusable; nothing
                // may escape before the exit below.
                try
                {
                    using (SetConsoleColor(ConsoleColor.Red))
                    {
                        Console.Error.WriteLine(Resources.UnknownExceptionWithoutLog);
                    }
                }
                catch
                {
                    // ignored
                }
            }
            finally
            {
                // Exit code 1 matches ExitCode.Failed. Exiting in finally means the process ends
                // whether or not reporting succeeded.
                Environment.Exit((int)ExitCode.Failed);
            }
        }

        /// <summary>
        /// Handles the OnUnhandledException event of the application.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="UnhandledExceptionEventArgs" /> instance containing the event data.</param>
        private static void CurrentDomainOnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // ExceptionObject is cast directly, so a thrown non-Exception object makes the
                // cast fail and falls through to the fallback message.
                ShowException((Exception)e.ExceptionObject);
            }
            catch
            {
                try
                {
                    using (SetConsoleColor(ConsoleColor.Red))
                    {
                        Console.Error.WriteLine(Resources.UnknownExceptionWithoutLog);
                    }
                }
                catch
                {
                    // ignored
                }
            }
            finally
            {
                // Ends the process with code 1 even when the runtime would otherwise keep running.
                Environment.Exit((int)ExitCode.Failed);
            }
        }

        #endregion //Private methods

        #region Exception methods

        /// <summary>
        /// Displays a details of an exception.
        /// </summary>
        /// <param name="e">The exception.</param>
        internal static void ShowException(Exception e)
        {
            // The message goes to stderr so stdout stays free for normal output; the color is
            // restored when the block ends.
            using (SetConsoleColor(ConsoleColor.Red))
            {
                Console.Error.WriteLine(Resources.ConsoleController_ShowException_Error);
                Console.Error.WriteLine(e.Message);
            }

            // Path is "<temp>\Gardavik"; CreateDirectory does nothing if the folder already
            // exists.
            string errorLog = Path.Combine(Path.GetTempPath(), "Gardavik");
            Directory.CreateDirectory(errorLog);
            // One file per local calendar day, for example "Elements.Debug_2024-03-09.txt"; the
            // invariant culture keeps the digits and separators fixed.
            string filename = string.Format(CultureInfo.InvariantCulture, "Elements.Debug_{0:yyyy-MM-dd}.txt", DateTime.Now);
            var path = Path.Combine(errorLog, filename);
            // Append mode, so every error on the same day is added to the same file.
            using (TextWriter writer = new StreamWriter(path, true))
            {
                writer.WriteLine("Message: " + e.Message);
                // e.Data is an IDictionary, so only its type name is written, not its entries.
                writer.WriteLine("Data: " + e.Data);
                writer.WriteLine("Source: " + e.Source);
                writer.WriteLine("StackTrace: " + e.StackTrace);
                writer.WriteLine("TargetSite: " + e.TargetSite);
                writer.WriteLine("ToString: " + e);
            }

            using (SetConsoleColor(ConsoleColor.Cyan))
            {
                // The log path is printed to stdout in cyan after the red error text.
                Console.WriteLine(Resources.ConsoleController_ShowException_ViewDetailsFormat, path);
            }
        }

        /// <summary>
        /// Sets the console color.
        /// </summary>
        /// <param name="foregroundColor">The foreground color.</param>
        /// <returns>
        /// The console color owner.
        /// </returns>
        private static IDisposable SetConsoleColor(ConsoleColor foregroundColor)
        {
            var previousColor = System.Console.ForegroundColor;
            System.Console.ForegroundColor = foregroundColor;
            // The returned handle restores the previous color on dispose, so nested color blocks
            // unwind correctly.
            return new Finalizer(() => System.Console.ForegroundColor = previousColor);
        }

        #endregion //Exception methods

        #region Run methods

        /// <summary>
        /// Runs the application.
        /// </summary>
        /// <param name="inputParameters">The input parameters.</param>
        /// <returns>An exit code.</returns>
        internal ExitCode Run(InputParameters inputParameters)
        {
            if (inputParameters.DoCalculate)
            {
                // Calculation uses only the import file name; export is skipped in this branch.
                View.Run(inputParameters.ImportFilename);
            }
            else
            {
                View.Import(inputParameters);
                // Export runs only when an export file name is given and after the import has
                // finished.
                if (inputParameters.ExportFilename.Any())
                    View.Export(inputParameters);
            }

            // Failures show up as exceptions, or as the exit code that the view sets when an import, export or
            // calculation fails (Program keeps it), so success is returned here.
            return ExitCode.Success;
        }

        #endregion Run methods

        #region Dispose implementation

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "<View>k__BackingField", Justification = "Property View is disposed properly; probably, CA does not recognize the new C# 6.0 syntax")]
        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls do nothing, so View is disposed at most once.
            if (!_disposed)
            {
                if (disposing)
                {
                    View.Dispose();
                }

                _disposed = true;
            }
        }

        /// <summary>
        /// Test whether this instance was disposed.
        /// </summary>
        protected void ValidateNonDisposedState()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException(ToString());
            }
        }
        #endregion //Dispose implementation
    }
}
