/*
 * Marks a version as the active one in the Version table. Inside one transaction it first clears
 * the actual flag on every row that has it, then inserts a row for the given version with the flag
 * set. The two writes are meant to commit together, so at most the new row is left flagged.
 */
using System;
using System.Data;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class ChangeVersionCommand : DbCommandBase<IDbConnection>
    {
        public virtual void SetActive(Version activeVersion, string description = null)
        {
            if (activeVersion == null)
                throw new ArgumentNullException(nameof(activeVersion));

            ValidateConnection();

            const string deactivateCommandText = "UPDATE version SET actual = 0 WHERE actual = 1";
            // Both commands join this transaction. If either ExecuteNonQuery throws, the using
            // block disposes the transaction without reaching Commit, so the earlier UPDATE is not
            // committed.
            using (var transaction = Connection.BeginTransaction())
            {
                using (var deactivateCommand = Connection.CreateCommand())
                {
                    deactivateCommand.Transaction = transaction;
                    deactivateCommand.CommandText = deactivateCommandText;
                    deactivateCommand.ExecuteNonQuery();
                }

                using (var command = Connection.CreateCommand())
                {
                    command.Transaction = transaction;
                    command.CommandText = "INSERT INTO Version (Major, Minor,Build,Revision, ProductID,Actual) VALUES (@mayor, @minor, @build, @revision, @productId, 1);";

                    ExtendCommandWithParameter(command, "@mayor", activeVersion.Major);
                    ExtendCommandWithParameter(command, "@minor", activeVersion.Minor);
                    ExtendCommandWithParameter(command, "@build", activeVersion.Build);
                    ExtendCommandWithParameter(command, "@revision", activeVersion.Revision);
                    // The optional description, or null when it is omitted, is bound to @productId
                    // and so lands in the ProductID column.
                    ExtendCommandWithParameter(command, "@productId", description);

                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
        }
    }
}
