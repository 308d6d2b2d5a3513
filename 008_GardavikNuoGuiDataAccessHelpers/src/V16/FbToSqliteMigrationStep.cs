/*
 * Converts a Firebird project database into a new SQLite file next to it. OnUpdate reads the
 * Firebird file path from FbConnection's connection string, creates a .sqlite3 file at the same
 * base path, opens SQLiteConnection on it and runs the embedded create-tables script plus the
 * version command. It then copies every table's rows from Firebird into SQLite inside one
 * transaction, closes the Firebird connection and deletes the Firebird file. FbConnection must be
 * set and open before OnUpdate runs, and Connection returns whichever of the two connections is
 * open.
 */
namespace Gardavik.NuoGui.DataAccess.Helpers.V16
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SQLite;
	using System.Globalization;
	using System.IO;
	using FirebirdSql.Data.FirebirdClient;

	/// <summary>
	/// Migrates a Firebird project database to a new SQLite database.
	/// </summary>
	public class FbToSqliteMigrationStep : SQLiteUpdateStepBase
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="FbToSqliteMigrationStep"/> class.
		/// </summary>
		public FbToSqliteMigrationStep()
			: base(ProjectFileUpdaterFactory.LastFbVersion, ProjectFileUpdaterFactory.FirstSqliteVersion)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FbToSqliteMigrationStep" /> class.
		/// </summary>
		/// <param name="readVersionCommand">The read version command.</param>
		/// <param name="changeVersionCommand">The change version command.</param>
		/// <param name="scriptCommand">The script command.</param>
		public FbToSqliteMigrationStep(
			ReadVersionCommand readVersionCommand,
			ChangeVersionCommand changeVersionCommand,
			SQLiteScriptCommand scriptCommand)
			: base(ProjectFileUpdaterFactory.LastFbVersion, ProjectFileUpdaterFactory.FirstSqliteVersion, readVersionCommand,
				changeVersionCommand, scriptCommand)
		{
		}

		/// <summary>
		/// Gets the connection.
		/// </summary>
		/// <value>The connection.</value>
		protected internal override IDbConnection Connection
		{
			get
			{
				// Firebird is checked first, so while both connections are open during the copy
				// this returns the Firebird connection.
				if (this.FbConnection != null && this.FbConnection.State == ConnectionState.Open)
				{
					return this.FbConnection;
				}

				if (this.SQLiteConnection != null && this.SQLiteConnection.State == ConnectionState.Open)
				{
					return this.SQLiteConnection;
				}

				return null;
			}
		}

		/// <summary>
		/// Gets or sets the fb connection.
		/// </summary>
		/// <value>The fb connection.</value>
		public FbConnection FbConnection { get; set; }

		/// <summary>
		/// Called when [update].
		/// </summary>
		protected internal override void OnUpdate()
		{
			this.SQLiteConnection = null;
			var firebirdProjectPath = ReadFbDatabaseFilePath();
			var newSqlitePath = CreateNewSqliteDbFile(firebirdProjectPath);
			this.SQLiteConnection = Helpers.SQLiteFactory.CreateConnection(newSqlitePath);
			this.SQLiteConnection.Open();
			CreateEmptyTablesOnSQLite();
			CopyDataOfAllTables();
			// The connection is closed before the delete so the file is no longer held open; if
			// any earlier step throws, the Firebird file is left in place.
			this.FbConnection.Close();
			File.Delete(firebirdProjectPath);
		}

		private string ReadFbDatabaseFilePath()
		{
			var csb = new FbConnectionStringBuilder
			{
				ConnectionString = this.FbConnection.ConnectionString
			};
			return csb.Database;
		}

		private static string CreateNewSqliteDbFile(string firebirdDbFilePath)
		{
			// Only the extension changes, so for example "proj.fdb" becomes "proj.sqlite3" in the
			// same folder.
			var newSqlitePath = Path.ChangeExtension(firebirdDbFilePath, ".sqlite3");
			SQLiteConnection.CreateFile(newSqlitePath);
			return newSqlitePath;
		}

		private void CreateEmptyTablesOnSQLite()
		{
			var scriptResourceText = ReadEmbeddedResource(this.ComposeScriptResourcePostName("CreateTables"));
			this.ExecuteScript(scriptResourceText);
			var createVersionCommand = new CreateVersionCommand { Connection = this.SQLiteConnection };
			createVersionCommand.Create();
		}

		private void CopyDataOfAllTables()
		{
			using (var transaction = this.SQLiteConnection.BeginTransaction(IsolationLevel.ReadCommitted))
			{
				// Deferring foreign key checks until commit lets tables be filled in alphabetical
				// order even when a row refers to a row in a table copied later.
				this.ExecuteScript("PRAGMA defer_foreign_keys = ON");
				// Table names come from the freshly created SQLite schema, so each of them must
				// also exist in the Firebird database or the SELECT fails.
				foreach (var tableName in GetTableNamesFromSQLiteDb())
				{
					CopyDataOfTable(tableName, this.FbConnection, this.SQLiteConnection);
				}

				transaction.Commit();
			}
		}

		private IEnumerable<string> GetTableNamesFromSQLiteDb()
		{
			var result = new List<string>();
			using (var cmd = this.SQLiteConnection.CreateCommand())
			{
				cmd.CommandText = "SELECT name   FROM sqlite_master   WHERE type='table'   ORDER BY name;";
				using (var reader = cmd.ExecuteReader())
				{
					while (reader.Read())
					{
						result.Add(reader.GetString(0).TrimEnd(' '));
					}
				}
			}

			result.Sort(StringComparer.InvariantCulture);
			return result;
		}

		private static void CopyDataOfTable(string tableName, FbConnection source, SQLiteConnection target)
		{
			DataTable dataTable = null;
			try
			{
				// One SELECT serves both adapters: Firebird runs it to read rows, while the SQLite
				// adapter needs it only so the command builder can derive an INSERT from the
				// target table.
				var sourceSql = "SELECT * FROM " + tableName;
				using (var da = new FbDataAdapter(sourceSql, source))
				{
					// Rows stay in the Added state, which is what makes Update issue one INSERT
					// per row; accepted rows would count as unchanged and nothing would be
					// written.
					da.AcceptChangesDuringFill = false;
					dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };
					da.Fill(dataTable);
				}

				using (var da = new SQLiteDataAdapter(sourceSql, target))
				{
					using (var cb = new SQLiteCommandBuilder(da))
					{
						cb.DataAdapter = da;
						da.InsertCommand = cb.GetInsertCommand();
						da.Update(dataTable);
					}
				}
			}
			finally
			{
				dataTable?.Dispose();
			}
		}
	}
}
