/*
 * Exposes an optional weight and notifies listeners when it changes.
 */
using System;

namespace Gardavik.Elements.Views.Plugin
{
    internal interface IOrbitingKpiControl
    {
        double? Weight { get; }
        event EventHandler WeightChanged;
    }
}
