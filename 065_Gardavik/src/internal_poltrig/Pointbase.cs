using System.Runtime.InteropServices;

namespace internal_poltrig
{
    // Pointbase
    // -------------
    // Data structure(ish) holding x, y, alpha and s (spherical) data
    // for one vertex
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    internal struct Pointbase
    {
        public int vertex_id;      // -1 of no valid vertex_id
        public double x;
        public double y;
        public int alpha;
        /// <summary>
        /// Marshalled as one byte to match a native bool; with padding, the struct totals 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool s;             // if false project onto refplane
    }
}
