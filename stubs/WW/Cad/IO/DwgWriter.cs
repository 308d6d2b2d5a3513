// Stand-in for WW.Cad.IO.DwgWriter of the WW.Cad library, which can't be had: the binary DWG format is not written here.
using System.IO;
using WW.Cad.Model;

namespace WW.Cad.IO
{
    public static class DwgWriter
    {
        public static void Write(string fileName, DxfModel model)
        {
            throw new IOException("DWG drawings can't be written here; save the drawing as DXF.");
        }
    }
}
