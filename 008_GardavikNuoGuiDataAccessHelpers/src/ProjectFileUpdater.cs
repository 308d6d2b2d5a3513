/*
 * Brings a zipped project file's database up to the current version. Update checks that the file
 * exists and is writable, extracts it unless the caller already has, opens the database, and reads
 * its version. It then validates that version and runs the configured steps from the one starting
 * at that version. A Firebird-to-SQLite migration step replaces the open connection, so later
 * steps receive the SQLite one. Afterwards all IX_FK_ indices are dropped, the SQLite file path is
 * stored on the zipper, the connection is disposed, and the file is re-zipped only if this method
 * extracted it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using Gardavik.Elements.Common;
using Gardavik.Elements.Config;
using Gardavik.Elements.Diagnostics;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
  public class ProjectFileUpdater
  {
    /// <summary>
    /// Steps run in enumeration order, starting at the first whose Original equals the database
    /// version. Each step's own version check then enforces an unbroken chain.
    /// </summary>
    internal readonly ICollection<DbUpdateStepBase> UpdateSteps;
    private readonly ReadVersionCommand _readVersionCommand = new ReadVersionCommand();

    public ProjectFileUpdater(ICollection<DbUpdateStepBase> updateSteps)
    {
      if (updateSteps == null) { throw new ArgumentNullException("updateSteps"); }
      UpdateSteps = updateSteps;
    }

    private static ApplicationSettings ApplicationSettings
    {
      // Resolved from the service container on every access.
      get { return ServiceLocator.Container.Resolve<ApplicationSettings>(); }
    }

    public void Update(ProjectFileZipper zipper)
    {
      if (zipper == null) { throw new ArgumentNullException("zipper"); }

      ValidateProjectFile(zipper.FilePath);

      // When the caller has already extracted the files, re-zipping and cleanup are left to the
      // caller.
      var hasAlreadyExtracted = zipper.HasExtracted;
      if (!hasAlreadyExtracted)
      {
        var workingDirectory = ApplicationSettings.TempLocation;
        zipper.Extract(workingDirectory);
      }

      // UpdateDatabaseWithStep may swap this variable through ref, and the finally block disposes
      // whichever connection is current at that point.
      IDbConnection connection = zipper.OpenDbConnection();
      try
      {
        Version initialVersion;
        _readVersionCommand.Connection = connection;
        if (!_readVersionCommand.TryRead(out initialVersion))
        {
          initialVersion = ProjectFileUpdaterFactory.OldestVersion;
        }
        ValidateVersion(initialVersion);

        // Example: with steps 1.0→1.1, 1.1→1.2 and 1.2→1.3 and an initial version of 1.1, only the
        // last two run. ValidateVersion has already ensured that at least one step matches.
        foreach (var updateStep in UpdateSteps.SkipWhile(x => x.Original != initialVersion))
        {
          UpdateDatabaseWithStep(updateStep, ref connection);
        }

        // After the steps, the connection must be SQLite, otherwise this cast throws
        // InvalidCastException.
        var sqLiteConnection = (SQLiteConnection)connection;
        var updater = new ForeignKeyIndexUpdater();
        updater.Update(sqLiteConnection, removeAllForeignKeyIndices: true);

        // Read from the connection string before the finally block disposes the connection.
        zipper.SQLiteDbFilePath = ReadSQLiteDatabaseFilePath(sqLiteConnection);
      }
      finally
      {
        if (connection != null) { connection.Dispose(); }
      }

      if (!hasAlreadyExtracted)
      {
        zipper.Zip();
        zipper.RemoveExtractedFiles();
      }
    }

    private static void ValidateProjectFile(string projectFileName)
    {
      ProjectFileInfo.ValidateFileName(projectFileName);

      if (!File.Exists(projectFileName))
      {
        throw new FileNotFoundException(Properties.Resources.FileNotFoundException_Default, projectFileName);
      }

      // A read-only file is rejected before any extraction happens.
      if (File.GetAttributes(projectFileName).HasFlag(FileAttributes.ReadOnly))
      {
        throw new DiagnosticException(ErrorKey.Core_FileOperationNotPermitted, new[] { projectFileName }, new FileInfo(projectFileName));
      }
    }

    private void ValidateVersion(Version databaseVersion)
    {
      // The accepted range is OldestSupportedVersion ≤ version < CurrentVersion. A database
      // already at the current version is therefore also rejected with ProjectVersionException.
      if (databaseVersion < ProjectFileUpdaterFactory.OldestSupportedVersion)
      {
        throw new ProjectVersionException(databaseVersion, ProjectFileUpdaterFactory.OldestSupportedVersion);
      }

      if (databaseVersion >= ProjectFileUpdaterFactory.CurrentVersion)
      {
        throw new ProjectVersionException(databaseVersion, ProjectFileUpdaterFactory.CurrentVersion);
      }

      if (UpdateSteps.All(x => x.Original != databaseVersion))
      {
        throw new ElementsException(
          string.Format(CultureInfo.CurrentCulture, Properties.Resources.UpdateException_NoStepFound, databaseVersion));
      }
    }

    /// <summary>
    /// Dispatches on the pairing of step type and connection type. Any other pairing, such as a
    /// SQLite step on a Firebird connection, throws InvalidOperationException.
    /// </summary>
    private static void UpdateDatabaseWithStep(DbUpdateStepBase updateStep, ref IDbConnection connection)
    {
      var fbStep = updateStep as FbUpdateStep;
      var fbMigrationStep = updateStep as V16.FbToSqliteMigrationStep;
      var sqLiteStep = updateStep as SQLiteUpdateStepBase;

      var fbConnection = connection as FirebirdSql.Data.FirebirdClient.FbConnection;
      var sqLiteConnection = connection as SQLiteConnection;

      if (fbStep != null && fbConnection != null)
      {
        fbStep.FbConnection = fbConnection;
        fbStep.Update();
        return;
      }

      if (fbMigrationStep != null && fbConnection != null)
      {
        fbMigrationStep.FbConnection = fbConnection;
        try
        {
          fbMigrationStep.Update();
        }
        catch (Exception)
        {
          // If migration fails, the SQLite connection it may have opened is disposed here, while
          // the Firebird connection is still disposed by the caller's finally block.
          fbMigrationStep.SQLiteConnection?.Dispose();
          throw;
        }
        // From here on, later steps and the caller's finally block use the migrated SQLite
        // connection.
        connection = fbMigrationStep.SQLiteConnection;
        return;
      }

      if (sqLiteStep != null && sqLiteConnection != null)
      {
        sqLiteStep.SQLiteConnection = sqLiteConnection;
        sqLiteStep.Update();
        return;
      }

      throw new InvalidOperationException(string.Format(
        CultureInfo.CurrentCulture, Elements.Diagnostics.Properties.Resources.Exception_ValueNotHandled, updateStep));
    }

    private static string ReadSQLiteDatabaseFilePath(SQLiteConnection sqLiteConnection)
    {
      var connectionStringBuilder = new SQLiteConnectionStringBuilder { ConnectionString = sqLiteConnection.ConnectionString };
      // DataSource holds the database file path given in the connection string.
      return connectionStringBuilder.DataSource;
    }
  }
}
