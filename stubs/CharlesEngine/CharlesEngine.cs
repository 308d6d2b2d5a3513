// Stand-in for the CharlesEngine library: its callers import the namespace and use no member of it.
namespace CharlesEngine
{
    internal static class Engine
    {
    }
}
