/*
 * Plain value type pairing two doubles that give a sun position.
 */
namespace ShadingCalcClr
{
	public struct SunPosition
	{
		public double azimuth;

		public double heightAngle;
	}
}
