using System;
using Gardavik.Elements.ExternalSystems.AutoCad.KdTree;

namespace KdTree
{
	class HRect
	{
		public HPoint min, max; // defines the boundaries of the hyperrectangle

		// defines an N-dimensional space
		protected HRect(int ndims)
		{
			min = new HPoint(ndims);
			max = new HPoint(ndims);
		}

		// defines a hyperrectangle
		protected HRect(HPoint vmin, HPoint vmax)
		{
			min = (HPoint)vmin.clone();
			max = (HPoint)vmax.clone();
		}

		// returns a copy of this hyperrectangle
		public Object clone()
		{
			return new HRect(min, max);
		}

		// given a point, answers the closest point on the hyperrectangle
		// The closest point is just the clamped copy of the point.
		public HPoint closest(HPoint t)
		{
			// The point must have as many coordinates as the rectangle. A point inside is returned
			// unchanged.
			HPoint p = new HPoint(t.coord.Length);
			for(int i = 0; i < t.coord.Length; ++i)
				if(t.coord[i] <= min.coord[i])
					p.coord[i] = min.coord[i];
				else if(t.coord[i] >= max.coord[i])
					p.coord[i] = max.coord[i];
				else
					p.coord[i] = t.coord[i];

			return p;

		}

		// computes a hyperrectangle that extends from negative infinity to 
		// positive infinity in d dimensions
		public static HRect infiniteHRect(int d)
		{
			HPoint vmin = new HPoint(d);
			HPoint vmax = new HPoint(d);
			// With infinite bounds, closest returns any point unchanged, and an intersection
			// returns the other rectangle's bounds.
			for(int i = 0; i < d; ++i)
			{
				vmin.coord[i] = Double.NegativeInfinity;
				vmax.coord[i] = Double.PositiveInfinity;
			}
			return new HRect(vmin, vmax);
		}

		// computes the intersection of this hyperrectangle and a 2nd hyperrectangle.
		// If the intersection is empty, answers null
		protected HRect intersection(HRect r)
		{
			HPoint vmin = new HPoint(min.coord.Length);
			HPoint vmax = new HPoint(min.coord.Length);
			for(int i = 0; i < min.coord.Length; ++i)
			{
				vmin.coord[i] = Math.Max(min.coord[i], r.min.coord[i]);
				vmax.coord[i] = Math.Min(max.coord[i], r.max.coord[i]);
				// Rectangles that only touch have zero width in that dimension, so they count as
				// disjoint and give null.
				if(vmin.coord[i] >= vmax.coord[i])
					return null;
			}
			return new HRect(vmin, vmax);
		}

		// computes the area of a hyperrectangle
		protected double area()
		{
			double s = 1;
			for(int i = 0; i < min.coord.Length; ++i)
				s *= max.coord[i]-min.coord[i];
			return s;
		}

		//Human-readable Hyperrectangle print
		public string toString()
		{
			// A null bound prints as an empty line.
			return min?.ToString() + "\n" + max?.ToString() + "\n";
		}

	} // Class Hrect
}
