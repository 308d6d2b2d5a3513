using WW.Math;

namespace WW_ExtensionMethods
{
	public static class WW_Vector2D_Extensions
	{
		//compute the 2D euclidian distance between this and a given Vector2D
		public static double Distance(this Vector2D v1, Vector2D v2)
		{
			// This is the length of the difference vector, so the argument order gives the same
			// result.
			return (v1 - v2).GetLength();
		}
	}
}
