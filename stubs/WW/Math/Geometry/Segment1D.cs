// Stand-in for WW.Math.Geometry.Segment1D of the WW.Cad library, which can't be had.
namespace WW.Math.Geometry
{
    public struct Segment1D
    {
        public double Start;
        public double End;

        public Segment1D(double start, double end)
        {
            Start = start;
            End = end;
        }

        public bool OverlapsInclusive(Segment1D other)
        {
            return System.Math.Min(Start, End) <= System.Math.Max(other.Start, other.End)
                   && System.Math.Min(other.Start, other.End) <= System.Math.Max(Start, End);
        }
    }
}
