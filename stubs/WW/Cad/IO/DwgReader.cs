// Stand-in for WW.Cad.IO.DwgReader of the WW.Cad library, which can't be had: the binary DWG format is not read here.
using System;
using System.IO;
using WW.Cad.Model;

namespace WW.Cad.IO
{
    public static class DwgReader
    {
        public static DxfModel Read(Stream stream)
        {
            throw new NotSupportedException("DWG drawings can't be read here; save the drawing as DXF.");
        }
    }
}
