/*
 * Reconciles the indices whose names start with "IX_FK_" in a SQLite database with the foreign
 * keys declared on its tables. Update binds the one connection to all four commands, reads the
 * table names, and per table collects the existing IX_FK_ index names and the foreign-key
 * references. It then drops indices no longer expected and creates expected ones that are absent.
 * Passing removeAllForeignKeyIndices makes the expected set empty, so every IX_FK_ index is
 * dropped and none is created.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
  public class ForeignKeyIndexUpdater
  {
    /// <summary>
    /// The commands are held for the object's lifetime, and their Connection is rebound at the
    /// start of each Update.
    /// </summary>
    private readonly ReadTableNamesCommand _readTableNamesCommand;
    private readonly ReadForeignKeyCommand _readForeignKeyCommand;
    private readonly ReadIndexNamesCommand _readIndexNamesCommand;
    private readonly SQLiteScriptCommand _scriptCommand;

    /// <summary>
    /// The placeholders are index name, table name and column name, inserted into the SQL as given.
    /// </summary>
    internal const string CreateIndexFormat = "create index {0} on {1} ({2})";
    internal const string DropIndexFormat = "drop index {0}";

    public ForeignKeyIndexUpdater()
    {
      _readTableNamesCommand = new ReadTableNamesCommand();
      _readForeignKeyCommand = new ReadForeignKeyCommand();
      _readIndexNamesCommand = new ReadIndexNamesCommand();
      _scriptCommand = new SQLiteScriptCommand();
    }

    internal ForeignKeyIndexUpdater(ReadTableNamesCommand readTableNamesCommand,
      ReadForeignKeyCommand readForeignKeyCommand, 
      ReadIndexNamesCommand readIndexNamesCommand,
      SQLiteScriptCommand scriptCommand)
    {
      _readTableNamesCommand = readTableNamesCommand;
      _readForeignKeyCommand = readForeignKeyCommand;
      _readIndexNamesCommand = readIndexNamesCommand;
      _scriptCommand = scriptCommand;
    }

    public void Update(SQLiteConnection connection, bool removeAllForeignKeyIndices)
    {
      ApplyConnection(connection);

      IList<string> tableNames = _readTableNamesCommand.Read();
      IList<string> currentFkBaseIndexNames = ReadNamesOfForeignKeyBasedIndices(tableNames);
      IList<ForeignKeyReference> allFkReferences = ReadAllForeignKeyReferences(tableNames);
      // Reconciliation is by index name only. An existing index whose name is expected is kept
      // even if it covers a different column.
      var expectedFkIndexNames = removeAllForeignKeyIndices ?
        Array.Empty<string>() : allFkReferences.Select(x => x.IndexName).ToArray();

      // Example: current {IX_FK_A, IX_FK_B} and expected {IX_FK_B, IX_FK_C} drop IX_FK_A, leave
      // IX_FK_B, then create IX_FK_C.
      RemoveOutdatedForeignKeyBasedIndices(currentFkBaseIndexNames, expectedFkIndexNames);
      CreateMissingForeignKeyBasedIndices(expectedFkIndexNames, currentFkBaseIndexNames, allFkReferences);
    }

    private void ApplyConnection(SQLiteConnection connection)
    {
      _readTableNamesCommand.Connection = connection;
      _readForeignKeyCommand.Connection = connection;
      _readIndexNamesCommand.Connection = connection;
      _scriptCommand.Connection = connection;
    }

    private IList<string> ReadNamesOfForeignKeyBasedIndices(IEnumerable<string> tableNames)
    {
      // Tables are read one after another, as they share one connection.
      return tableNames
        .SelectMany(_readIndexNamesCommand.Read)
        .Where(n => n.StartsWith("IX_FK_", StringComparison.InvariantCulture))
        .ToArray();
    }

    private IList<ForeignKeyReference> ReadAllForeignKeyReferences(IEnumerable<string> tableNames)
    {
      return tableNames
        .SelectMany(_readForeignKeyCommand.Read)
        .ToArray();
    }

    private void RemoveOutdatedForeignKeyBasedIndices(
      IEnumerable<string> currentFkBaseIndexNames, IEnumerable<string> expectedFkIndexNames)
    {
      // Except compares with case-sensitive string equality and yields each name once, even if it
      // is listed twice.
      foreach (var dropIndex in currentFkBaseIndexNames.Except(expectedFkIndexNames)
        .Select(x => string.Format(CultureInfo.InvariantCulture, DropIndexFormat, x)))
      {
        _scriptCommand.Execute(dropIndex);
      }
    }

    private void CreateMissingForeignKeyBasedIndices(IEnumerable<string> expectedFkIndexNames, IEnumerable<string> currentFkBaseIndexNames,
      IEnumerable<ForeignKeyReference> allFkReferences)
    {
      var missingFkIndexNames = expectedFkIndexNames.Except(currentFkBaseIndexNames).ToArray();
      // Creation follows the order of the foreign-key references as read, table by table.
      var createIndices = allFkReferences
        .Where(x => missingFkIndexNames.Contains(x.IndexName))
        .Select(fkRef =>
          string.Format(CultureInfo.InvariantCulture, CreateIndexFormat, fkRef.IndexName, fkRef.TableName, fkRef.ColumnName));

      foreach (var createIndex in createIndices)
      {
        _scriptCommand.Execute(createIndex);
      }
    }
  }

}
