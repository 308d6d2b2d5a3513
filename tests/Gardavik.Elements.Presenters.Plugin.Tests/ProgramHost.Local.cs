namespace Gardavik.Tests
{
    /// <summary>
    /// PluginMock1's module one licensed and active.
    /// </summary>
    public sealed partial class ProgramHost
    {
        partial void Opened() => Modules.ActivateModule(ModuleOneId);
    }
}
