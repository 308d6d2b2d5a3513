// Stand-in for WW.Cad.Drawing.GraphicsConfig of the WW.Cad library, which can't be had.
namespace WW.Cad.Drawing
{
    public class GraphicsConfig
    {
    }
}
