using System.ComponentModel;
using System.Globalization;
using Infragistics.Win;
using Gardavik.NuoGui.DomainModel.Library.DomainValueType;

namespace Gardavik.NuoGui.Views.Library.TemperatureGrid
{
    /// <summary>
    /// Editor data filter that shows the number of a domain value type and turns entered text back
    /// into that type; text that is no number is left to the editor.
    /// </summary>
    public class DoubleConverterDataFilter<T> : IEditorDataFilter where T : IDomainValueType<double>
    {
        object IEditorDataFilter.Convert(EditorDataFilterConvertArgs args)
        {
            switch (args.Direction)
            {
                case ConversionDirection.EditorToDisplay:
                    if (args.Value is T domainValue)
                    {
                        args.Handled = true;
                        return domainValue.Value;
                    }
                    break;
                case ConversionDirection.DisplayToEditor:
                    if (double.TryParse(System.Convert.ToString(args.Value, CultureInfo.CurrentCulture), NumberStyles.Float, CultureInfo.CurrentCulture, out var value))
                    {
                        args.Handled = true;
                        return TypeDescriptor.GetConverter(typeof(T)).ConvertFrom(value);
                    }
                    break;
            }
            return args.Value;
        }
    }
}
