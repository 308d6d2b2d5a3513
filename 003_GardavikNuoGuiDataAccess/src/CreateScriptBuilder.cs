using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using NHibernate.Tool.hbm2ddl;
using Gardavik.Elements.Diagnostics.Properties;

namespace Gardavik.NuoGui.DataAccess
{
    /// <summary>
    /// Creates sql script to <see cref="Create"/> the database.
    /// </summary>
    public class CreateScriptBuilder
    {
        /// <summary>
        /// Gets or sets the schema export that will be used to extract the create statements.
        /// </summary>
        public SchemaExport SchemaExport { get; set; }

        /// <summary>
        /// Builds this instance.
        /// </summary>
        /// <returns>Collected create statements.</returns>
        public string Build()
        {
            // The writer uses the invariant culture so numbers and literals in the generated
            // script do not depend on the machine's regional settings.
            var stringBuilder = new StringBuilder();
            using (var stringWriter = new StringWriter(stringBuilder, CultureInfo.InvariantCulture))
            {
                Write(stringWriter);
                stringWriter.Flush();
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Writes the script to the given TextWriter.
        /// </summary>
        /// <param name="writer">Stream that will receive the script.</param>
        public void Write(TextWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            if (SchemaExport == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, Resources.Exception_PropertyIsNullFormat, "SchemaExport"));
            }

            // Statements are collected before writing, so a failure in SchemaExport leaves the
            // writer untouched.
            var statements = GetStatementsInExecutionOrder();

            writer.NewLine = Environment.NewLine;
            foreach (var statement in statements)
            {
                writer.Write(statement);
                // Each statement is terminated with a semicolon and a platform newline so the
                // script can be run as a whole.
                writer.WriteLine(';');
            }
        }

        /// <summary>
        /// Gets the statements in execution order.
        /// </summary>
        private IEnumerable<string> GetStatementsInExecutionOrder()
        {
            var createStatements = new List<string>();

            SchemaExport.Create(sql => GroupSqlByExecutionOrder(sql, createStatements), false);
            return createStatements;
        }

        /// <summary>
        /// Groups the sql statement by there execution order by appending statements to <paramref name="createStatements"/>.
        /// </summary>
        private static void GroupSqlByExecutionOrder(string sqlStatement, IList<string> createStatements)
        {
            if (sqlStatement == null || sqlStatement.Contains(" drop constraint ") || sqlStatement.Contains("drop table ") || sqlStatement.Contains("drop generator ") || sqlStatement.Contains("PRAGMA foreign_keys "))
            {
                return;
            }

            // Normalises CRLF, lone CR and LF to Environment.NewLine, so that "a\r\nb" and "a\rb"
            // both become "a" + NewLine + "b", with no doubled breaks.
            sqlStatement = new StringBuilder(sqlStatement).Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", Environment.NewLine).ToString();

            createStatements.Add(sqlStatement);
        }
    }
}
