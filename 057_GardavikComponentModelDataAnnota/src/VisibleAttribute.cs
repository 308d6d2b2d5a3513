/*
 * Attribute for classes, methods and properties holding two visibility flags, Visible and
 * VisibleInOutput, each optionally paired with the name of a method that decides it. All four
 * values are fixed by the constructor. Where a constructor takes a method name, it also sets the
 * matching flag to true. Several overloads differ only by bool or string arguments, so the
 * argument types pick which fields get set.
 */
using System;

namespace Gardavik.ComponentModel.DataAnnotations
{
    /// <summary>
    /// Specifies whether the attributable member is visible
    /// </summary>
    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Class )]
    public sealed class VisibleAttribute : Attribute
    {
        /// <summary>
        /// A single bool sets both flags, so Visible(false) hides the member for input and in
        /// output. A lone bool argument binds here rather than to the constructors with optional
        /// parameters, because C# prefers the overload that needs no default values.
        /// </summary>
        public VisibleAttribute( bool visible )
            : this( visible, visible ) { }

        /// <summary>
        /// Visible(false, true) hides the member on input but keeps it in output.
        /// </summary>
        public VisibleAttribute( bool visible, bool visibleInOutput )
        {
            Visible = visible;
            VisibleInOutput = visibleInOutput;
        }

        /// <summary>
        /// VisibleInOutput is false here, whereas the single-bool constructor sets both flags to
        /// the same value.
        /// </summary>
        public VisibleAttribute( string visibleMethodName )
            : this( visibleMethodName, false ) { }

        public VisibleAttribute( string visibleMethodName, bool visibleInOutput )
        {
            Visible = true;
            VisibleInOutput = visibleInOutput;
            VisibleMethodName = visibleMethodName;
        }

        public VisibleAttribute( bool visible, string visibleInOutputMethodName )
        {
            Visible = visible;
            VisibleInOutput = true;
            VisibleInOutputMethodName = visibleInOutputMethodName;
        }

        public VisibleAttribute( string visibleMethodName, string visibleInOutputMethodName )
        {
            Visible = true;
            VisibleInOutput = true;
            VisibleMethodName = visibleMethodName;
            VisibleInOutputMethodName = visibleInOutputMethodName;
        }

        /// <summary>
        /// Visible needs all four first flags true. VisibleInOutput holds when isVisible and
        /// isDefaultVisible are both true or either read-only flag is set, because &amp;&amp; binds
        /// tighter than ||. For example, (false, true, true, true, true) gives Visible false and
        /// VisibleInOutput true.
        /// </summary>
        public VisibleAttribute( bool isVisible = true, bool isDefaultVisible = true, bool visibleInEditor = true, bool visibleOnScreen = true, bool isReadOnly = false, bool isViennaReadOnly = false )
        {
            Visible = isVisible && isDefaultVisible && visibleInEditor && visibleOnScreen;
            // isReadOnly or isViennaReadOnly shows a member hidden from input in the output, as Visible(false, true) does.
            VisibleInOutput = isVisible && isDefaultVisible || isReadOnly || isViennaReadOnly;
        }

        /// <summary>
        /// A non-null visiblePropertyName forces Visible to true and is stored as
        /// VisibleMethodName, while VisibleInOutput keeps the visible argument. For example,
        /// (false, visiblePropertyName: "M") gives Visible true and VisibleInOutput false.
        /// </summary>
        public VisibleAttribute( bool visible, bool groups = true, bool fixedValue = false, string visiblePropertyName = null )
            : this( visible )
        {
            if( visiblePropertyName != null )
            {
                Visible = true;
                VisibleMethodName = visiblePropertyName;
            }
        }

        public string VisibleMethodName { get; }

        public string VisibleInOutputMethodName { get; }

        public bool Visible { get; }

        public bool VisibleInOutput { get; }
    }
}
