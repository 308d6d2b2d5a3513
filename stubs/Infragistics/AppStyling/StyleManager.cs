// Stand-in for the Infragistics application styling manager: a style library cannot be applied here, so loading one leaves the controls' own look.
namespace Infragistics.Win.AppStyling
{
    public static class StyleManager
    {
        public static bool Load(string fileName)
        {
            return false;
        }
    }
}
