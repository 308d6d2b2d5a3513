/*
 * Firebird update step that moves a project database from one released version to the next by
 * running a script read from an embedded resource. Create validates both versions, requires the
 * original to be below the target, and loads the script text into an FbScriptCommand. It then
 * wraps that command in a new step. At update time OnUpdate points the command at FbConnection and
 * executes it, and it turns any FbException into a ProjectUpgradeException named after the script
 * resource. Connection hands the same FbConnection to the base class.
 */
using System;
using System.Data;
using System.Globalization;
using FirebirdSql.Data.FirebirdClient;
using log4net;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    /// <summary>
    /// Updates an older project.
    /// </summary>
    public class FbUpdateStep : DbUpdateStepBase
    {
        /// <summary>Logger instance.</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FbUpdateStep));
        /// <summary>Internal set command.</summary>
        private readonly FbScriptCommand _scriptCommand = new FbScriptCommand();

        public static FbUpdateStep Create(Version original, Version target)
        {
            ValidateVersion(original);
            ValidateVersion(target);

            // Prepare
            if (original >= target)
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture,
                                                                  Gardavik.NuoGui.DataAccess.Helpers.Properties.Resources
                                                                      .UpdateStepException_OriginalGreaterThanOrEqualsTarget,
                                                                  original, target));

            FbScriptCommand scriptCommand = new FbScriptCommand();

            string key = ComposeScriptResourcePostName(original, target);

            scriptCommand.Script = ReadEmbeddedResource(key);

            // Reading Statements.Count here makes the command parse the script with FbScript, so
            // parsing happens while the step is created rather than on first execution.
            Logger.DebugFormat("Fb script from resource [{0}] contains {1} statements.",
                               key,
                               scriptCommand.Statements.Count);
            return new FbUpdateStep(original, target, scriptCommand);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FbUpdateStep"/> class.
        /// </summary>
        /// <param name="original">The original version.</param>
        /// <param name="target">The target version.</param>
        /// <param name="scriptCommand">Defines the script command used to upgrade the actual file.</param>
        public FbUpdateStep(Version original, Version target, FbScriptCommand scriptCommand)
            : base(original, target)
        {
            // The command passed in replaces the one from the field initializer, so the caller's
            // script is the one OnUpdate runs.
            this._scriptCommand = scriptCommand;
        }

        internal FbUpdateStep(Version original,
                              Version target,
                              ReadVersionCommand readVersionCommand,
                              ChangeVersionCommand changeVersionCommand,
                              FbScriptCommand scriptCommand)
            : base(original, target, readVersionCommand, changeVersionCommand)
        {
            this._scriptCommand = scriptCommand;
        }

        /// <summary>Gets or sets the fb connection.</summary>
        /// <value>The fb connection.</value>
        protected internal override IDbConnection Connection => FbConnection;

        public FbConnection FbConnection { get; set; }


        protected internal override void OnUpdate()
        {
            try
            {
                // The connection is assigned just before execution, so FbConnection must be set on
                // the step before OnUpdate is called.
                this._scriptCommand.Connection = FbConnection;
                this._scriptCommand.Execute();
            }
            catch (FbException exception)
            {
                throw new ProjectUpgradeException(ComposeScriptResourcePostName(Original, Target), exception);
            }
        }
    }
}
