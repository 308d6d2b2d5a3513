/*
 * SQLite version of the script-based update step. Create validates the two versions, requires the
 * original to be below the target, and reads the script resource named after them, keeping the raw
 * text. OnUpdate passes that text to the base class's ExecuteScript. An SQLiteException during
 * execution is rethrown as a ProjectUpgradeException naming the script resource. Unlike the
 * Firebird step, the script is not split into statements at creation.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using log4net;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    /// <summary>
    /// Updates an old project.
    /// </summary>
    public class SQLiteUpdateStep : SQLiteUpdateStepBase
    {
        /// <summary>Logger instance.</summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(SQLiteUpdateStep));
        private readonly string _script;

        public static SQLiteUpdateStep Create(Version original, Version target)
        {
            ValidateVersion(original);
            ValidateVersion(target);

            if (original >= target)
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.UpdateStepException_OriginalGreaterThanOrEqualsTarget, original, target));

            // Load script
            var key = ComposeScriptResourcePostName(original, target);
            var content = ReadEmbeddedResource(key);

            // The count is just the number of ';' characters, so "a; b;" logs 2, and semicolons
            // inside literals also count.
            Logger.DebugFormat("SQLite script from resource [{0}] contains approximately {1} statements.", key, content.ToCharArray().Where(x => x == ';').Count());
            return new SQLiteUpdateStep(original, target, content);
        }

        /// <summary>
        /// Both constructors are protected, so outside subclasses a step is built through Create.
        /// </summary>
        protected SQLiteUpdateStep(Version original, Version target, string script)
            : base(original, target)
        {
            _script = script;
        }

        protected SQLiteUpdateStep(Version original, Version target, ReadVersionCommand readVersionCommand, ChangeVersionCommand changeVersionCommand, SQLiteScriptCommand scriptCommand, string script)
            : base(original, target, readVersionCommand, changeVersionCommand, scriptCommand)
        {
            _script = script;
        }

        protected internal override void OnUpdate()
        {
            try
            {
                ExecuteScript(_script);
            }
            catch (System.Data.SQLite.SQLiteException exception)
            {
                throw new ProjectUpgradeException(ComposeScriptResourcePostName(Original, Target), exception);
            }
        }
    }
}
