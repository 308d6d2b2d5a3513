/*
 * Base for SQLite update steps. It holds an SQLiteScriptCommand and exposes SQLiteConnection,
 * which DbUpdateStepBase also sees as Connection. Subclasses call ExecuteScript, which binds the
 * command to the current connection just before running the given script. SQLiteConnection must
 * therefore be assigned before the update runs.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public abstract class SQLiteUpdateStepBase : DbUpdateStepBase
    {
        /// <summary>Internal set command.</summary>
        private readonly SQLiteScriptCommand _scriptCommand;


        protected SQLiteUpdateStepBase(Version original, Version target)
            : base(original, target)
        {
            // This constructor creates its own script command; the longer one takes an injected
            // command along with the read and change commands.
            _scriptCommand = new SQLiteScriptCommand();
        }


        protected SQLiteUpdateStepBase(Version original,
                                       Version target,
                                       ReadVersionCommand readVersionCommand,
                                       ChangeVersionCommand changeVersionCommand,
                                       SQLiteScriptCommand scriptCommand)
            : base(original, target, readVersionCommand, changeVersionCommand)
        {
            _scriptCommand = scriptCommand;
        }

        /// <summary>Gets or sets the connection.</summary>
        /// <value>The connection.</value>
        protected internal override IDbConnection Connection => SQLiteConnection;
        public SQLiteConnection SQLiteConnection { get; set; }

        protected void ExecuteScript(string sqliteScript)
        {
            _scriptCommand.Connection = SQLiteConnection;
            _scriptCommand.Execute(sqliteScript);
        }
    }
}
