/*
 * Subface dialog view built like the shading one, passing SubfaceParameters to both SetParameters
 * and GetParameters.
 */
namespace Gardavik.NuoGui.Presenters.Library.OgreCadDialogs
{
    public interface ISubfaceParameterDialog : Gardavik.Elements.Presenters.IView
    {
        bool AskUser();
        SubfaceParameterPresenter GetPresenter();

        void SetParameters(SubfaceParameters parameters);
        void GetParameters(SubfaceParameters parameters);
    }
}
