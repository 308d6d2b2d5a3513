/*
 * Two empty marker attributes carrying no data, one allowed only on methods and one only on
 * parameters.
 */
using System;

namespace Gardavik.NuoGui.Presenters.Library.Annotations
{
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : Attribute
    { }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : Attribute
    { }
}
