/*
 * Carries a list's filter state as a single string value.
 */
namespace Gardavik.NuoGui.Views.Library.List
{
    public struct ListState
    {
        public string FilterState;
    }
}
