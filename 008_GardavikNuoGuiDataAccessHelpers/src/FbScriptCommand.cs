using System;
using System.Collections.Generic;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using log4net;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
	/// <summary>
	/// Executes the provided statements.
	/// </summary>
	public class FbScriptCommand : DbCommandBase<FbConnection>
	{
		/// <summary>The logger type instance used for logging execution.</summary>
		private static readonly ILog Logger = LogManager.GetLogger(typeof(FbScriptCommand));

		/// <summary>The internal store for the statements.</summary>
		private readonly List<string> _statements = new List<string>();

		/// <summary>Gets or sets the script.</summary>
		/// <value>The script.</value>
		/// <remarks>Setting the script clears all executable statements. (<see cref="Statements"/>)</remarks>
		public virtual string Script
		{
			// Backing value for the script. Statements are derived from it on demand.
			get { return _script; }
			set
			{
				// Assigning the same text keeps the parsed statements, so they are not parsed
				// again.
				if (_script != value)
				{
					_script = value;
					// Clearing makes the next read of Statements reparse the new script.
					Statements.Clear();
				}
			}
		}
        private string _script;

		/// <summary>Gets the statements.</summary>
		/// <value>The statements.</value>
		/// <remarks> Any set <see cref="Script"/> is automatically parsed using <see cref="FbScript"/>. </remarks>
		public virtual ICollection<string> Statements
		{
			get
			{
				// Parses lazily, once, on the first access. A null or empty script leaves the list
				// empty, and Execute then throws.
				if (_statements.Count == 0 && !string.IsNullOrEmpty(Script))
				{
					FbScript script = new FbScript(Script);
					script.Parse();
					_statements.AddRange(script.Results.Select(x => x.Text));
				}
				return _statements;
			}
		}

		/// <summary>
		/// Executes all registered statements.
		/// </summary>
        internal virtual void Execute()
        {
            ValidateConnection();

            // An empty script is treated as an error rather than a no-op update.
            if (Statements == null || !Statements.Any())
                throw new InvalidOperationException(Properties.Resources.Exception_NoStatementsFound);

            foreach (var statement in Statements)
            {
                // Statements run one after another in script order. A failure stops the loop, and
                // the statements already run stay applied.
                this.RunCommand(statement);
                Logger.DebugFormat("Executed statement [{0}]", statement);
            }
        }
    }
}
