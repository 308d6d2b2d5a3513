/*
 * Fills a values grid from a 3D column visualization item. The item's data container values are
 * passed to the base SetData together with the coupling level, caption, unit, format string and
 * null display text of the item's member definition.
 */
using System;

namespace Gardavik.Elements.Presenters.Plugin;

public class DataValuesGridPresenter : ValuesGridPresenter
{
    public DataValuesGridPresenter(IValuesGridView view)
        : base(view)
    {
    }

    public virtual void SetData(Column3DVisualizationItem item)
    {
        if (item == null)
        {
            throw new ArgumentNullException(nameof(item));
        }

        var values = item.PropertyValues.DataContainerValues;
        var memberDefinition = item.Definition;
        SetData(values, memberDefinition.DataDefinition.CouplingSpecification.CouplingLevel, memberDefinition.Caption, memberDefinition.UnitOfMeasurement, memberDefinition.DataFormatString, memberDefinition.NullDisplayText);
    }
}
