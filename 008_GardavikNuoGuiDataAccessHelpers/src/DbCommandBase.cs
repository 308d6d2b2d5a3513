/*
 * Base for the command classes: it holds a connection of the chosen provider type and offers
 * guarded helpers that check that connection before SQL runs. Callers assign Connection and open
 * it themselves, and the base never opens, closes or disposes it. RunCommand creates and disposes
 * its own command object for each call.
 */
using System;
using System.Data;
using System.Globalization;
using Gardavik.NuoGui.DataAccess.Helpers.Properties;

namespace Gardavik.NuoGui.DataAccess.Helpers
{
    public abstract class DbCommandBase<TConnection>
        where TConnection : class, IDbConnection
    {
        public virtual TConnection Connection { get; set; }

        /// <summary>
        /// Throws InvalidOperationException when Connection is null or in any state other than
        /// Open, so a Closed, Connecting or Broken connection is rejected before any command is
        /// created.
        /// </summary>
        protected internal void ValidateConnection()
        {
            if (Connection == null)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_PropertyNotSetFormat, "Connection"));
            }

            if (Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, Resources.Exception_ConnectionInvalidState,
                    ConnectionState.Open, Connection.State));
            }
        }

        /// <summary>
        /// Adds one input parameter to a command the caller owns; name and value go to the provider
        /// as given, and only a null command is rejected here.
        /// </summary>
        protected void ExtendCommandWithParameter(IDbCommand command, string paramName, object paramValue)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }

            var parameter = command.CreateParameter();
            parameter.ParameterName = paramName;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = paramValue;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Checks the text before the connection, so empty or whitespace text raises
        /// ArgumentException even when no connection is set; the statement runs as a non-query and
        /// its affected-row count is discarded.
        /// </summary>
        protected void RunCommand(string commandText)
        {
            if (string.IsNullOrWhiteSpace(commandText))
            {
                throw new ArgumentException(Resources.Exception_NoStatementsFound, "commandText");
            }

            ValidateConnection();

            using (var command = Connection.CreateCommand())
            {
                command.CommandText = commandText;
                command.ExecuteNonQuery();
            }
        }
    }
}
