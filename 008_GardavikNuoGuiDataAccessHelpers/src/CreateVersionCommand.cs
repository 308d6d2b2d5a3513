/*
 * Creates the Version table through the shared command runner, so Connection must already be set
 * and open. The four version parts and Actual are non-null integers, while ProductID may be null.
 */
using System.Data;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public class CreateVersionCommand : DbCommandBase<IDbConnection>
    {
        private const string CreateVersionStatement = "CREATE TABLE Version(\r\n"
                                                      + "                    Major INT not null,\r\n"
                                                      + "                    Minor INT not null,\r\n"
                                                      + "                    Build INT not null,\r\n"
                                                      + "                    Revision INT not null,\r\n"
                                                      + "                    ProductID VARCHAR(50),\r\n"
                                                      + "                    Actual INT not null)";

        /// <summary>
        /// Runs the CREATE TABLE statement as given, so a second call against the same database
        /// fails in the engine because the table already exists, and that provider error propagates
        /// unchanged.
        /// </summary>
        public virtual void Create()
        {
            RunCommand(CreateVersionStatement);
        }
    }
}
