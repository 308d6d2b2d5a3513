/*
 * The three answers a user can give to a dialog.
 */
namespace Gardavik.NuoGui.Presenters.Library
{
    public enum DialogAnswer
    {
        Yes,
        No,
        Cancel, 
    }
}
