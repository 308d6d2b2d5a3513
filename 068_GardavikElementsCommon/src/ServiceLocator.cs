namespace Gardavik.Elements.Common
{
    /// <summary>
    /// The one service container of the running program.
    /// </summary>
    public static class ServiceLocator
    {
        public static ServiceContainer Container { get; } = new ServiceContainer();
    }
}
