namespace Gardavik.NuoGui.DomainModel.Interfaces.Modules
{
    internal enum LoginResultCode
    {
        //Values of the exit codes of the login server
        ExitCodeSuccess = 0,
        /// <summary>
        /// Numbers mirror the login server's exit codes and must not be renumbered.
        /// </summary>
        ExitCodeError = 1,
        ExitCodeConnectionRefused = 2,
        ExitCodeLogin = 3
    }
}
