/*
 * Shading dialog view contract: AskUser returns a bool, and GetParameters takes a caller-supplied
 * object instead of returning one.
 */
namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public interface IShadingParameterDialog : Gardavik.Elements.Presenters.IView
    {
        bool AskUser();
        ShadingParameterPresenter GetPresenter();

        void SetParameters(ShadingParameters parameters);
        void GetParameters(ShadingParameters parameters);
    }
}
