/*
 * Exit codes the console program reports; zero means success, others failure.
 */
namespace Gardavik.Elements.Main.ElementsConsole
{
    internal enum ExitCode
    {
        Success = 0,
        Failed = 1,
        NoArguments = 2,
        InvalidArguments = 3,
        FileNotExists = 4,
        AlreadyStarted = 5
    }
}
