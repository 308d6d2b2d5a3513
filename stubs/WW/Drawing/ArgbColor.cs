// Stand-in for WW.Drawing.ArgbColor of the WW.Cad library, which can't be had: a colour as its packed ARGB value.
namespace WW.Drawing
{
    public struct ArgbColor
    {
        public ArgbColor(int argb)
        {
            Argb = argb;
        }

        public int Argb { get; }

        public byte R => (byte)(Argb >> 16);

        public byte G => (byte)(Argb >> 8);

        public byte B => (byte)Argb;
    }
}
