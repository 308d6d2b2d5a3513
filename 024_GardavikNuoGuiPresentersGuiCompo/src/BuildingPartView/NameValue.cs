/*
 * Mutable holder pairing a name string with a value of type T.
 */
namespace Gardavik.NuoGui.Presenters.GuiComponents.BuildingPartView
{
    public class NameValue<T>
    {
        public string Name { get; set; }

        public T Value { get; set; }
    }
}
