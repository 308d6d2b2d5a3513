// Stand-in for WW.Cad.Model.DxfVersion of the WW.Cad library, which can't be had: the drawing version a model is written as.
namespace WW.Cad.Model
{
    public enum DxfVersion
    {
        AutoCad2000
    }
}
