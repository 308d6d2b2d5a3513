/*
 * Immutable description of one flow for display: its type, color, caption, an optional numeric
 * value and its unit, all fixed by the constructor; a null value means no number is given.
 */
using System.Drawing;
using Gardavik.ComponentModel.DataAnnotations;

namespace Gardavik.Elements.Presenters.Plugin
{
    public class FlowData
    {
        public FlowData(FlowType flowType, Color color, string caption, double? value, string unit)
        {
            FlowType = flowType;
            Color = color;
            Caption = caption;
            Value = value;
            Unit = unit;
        }

        public FlowType FlowType { get; private set; }
        public Color Color { get; private set; }

        public string Caption { get; private set; }

        public double? Value { get; private set; }
        public string Unit { get; private set; }
    }
}
