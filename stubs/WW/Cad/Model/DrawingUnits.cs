// Stand-in for WW.Cad.Model.DrawingUnits of the WW.Cad library, which can't be had: the drawing's $INSUNITS codes.
namespace WW.Cad.Model
{
    public enum DrawingUnits
    {
        Unknown = 0,
        Inches = 1,
        Feet = 2,
        Miles = 3,
        Millimeters = 4,
        Centimeters = 5,
        Meters = 6,
        Kilometers = 7,
        Yards = 10,
        Decimeters = 14,
        Dekameters = 15,
        Hectometers = 16
    }
}
