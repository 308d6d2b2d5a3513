using Gardavik.Elements.Config;

namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    /// <summary>
    /// The migration state the license server reports for a client, with the message to show the user.
    /// </summary>
    public class LicenseMigrationData
    {
        private readonly string _message;

        public LicenseMigrationData(LicenseMigrationState migrationState, string message, bool isPreviousState)
        {
            MigrationState = migrationState;
            _message = message;
            IsPreviousState = isPreviousState;
        }

        public LicenseMigrationState MigrationState { get; }

        /// <summary>
        /// True when the state is the one kept locally because the server gave none.
        /// </summary>
        public bool IsPreviousState { get; }

        public string GetMessage()
        {
            return _message;
        }
    }
}
