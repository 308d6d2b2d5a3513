/*
 * Attribute for methods and properties that records a flow type and a color. The color is stored
 * as one packed ARGB integer, and the Color property converts it to a System.Drawing color each
 * time it is read.
 */
using System;
using System.Drawing;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// Describes a the color and direction of a flow
    /// </summary>
    public enum FlowType
    {
        UnidirectionalSource,
        UnidirectionalSink,
        Bidirectional,
        UnidirectionalSourceWithBeginAccent,
        UnidirectionalSourceWithEndAccent,
        UnidirectionalSinkWithBeginAccent,
        UnidirectionalSinkWithEndAccent
    }

    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class FlowVisualizationAttribute : Attribute
    {
        public FlowType FlowType { get; set; }
        public int ArgbColorValue { get; set; }

        public Color Color
        {
            get
            {
                // Color.FromArgb(int) reads the bytes from high to low as alpha, red, green and
                // blue, so an unset value of zero gives fully transparent black.
                return Color.FromArgb( ArgbColorValue );
            }
        }
    }
}
