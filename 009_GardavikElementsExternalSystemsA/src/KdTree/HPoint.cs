/*
 * Point type with exact equality and distance helpers.
 */
namespace Gardavik.Elements.ExternalSystems.AutoCad.KdTree
{
	/*
	 * A point of the k-d tree: its coordinates, with the distances the tree searches with.
	 */
	class HPoint
	{
		public double[] coord;

		public HPoint(int n)
		{
			coord = new double[n];
		}

		public HPoint(double[] x)
		{
			// Cloning keeps later changes to the caller's array from moving the point.
			coord = (double[])x.Clone();
		}

		public object clone()
		{
			return new HPoint(coord);
		}

		public bool equals(HPoint p)
		{
			// Compares as many coordinates as this point has, so p must have at least as many.
			for(int i = 0; i < coord.Length; ++i)
				if(coord[i] != p.coord[i])
					return false;
			return true;
		}

		public static double sqrdist(HPoint x, HPoint y)
		{
			// Sums the squared differences over x's dimensions; the points (0,0) and (3,4) give
			// 25, and eucdist returns 5.
			double dist = 0;
			for(int i = 0; i < x.coord.Length; ++i)
			{
				double diff = x.coord[i] - y.coord[i];
				dist += diff * diff;
			}
			return dist;
		}

		public static double eucdist(HPoint x, HPoint y)
		{
			return System.Math.Sqrt(sqrdist(x, y));
		}

		public override string ToString()
		{
			return string.Join(" ", coord);
		}
	}
}
