/*
 * Extends the standard DisplayFormatAttribute with column settings for a member: horizontal
 * alignment, a column-width method name, and a width number plus its unit. ColumnTypographyWidth
 * joins the width and unit into a new TypographyWidth on each read.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Gardavik.ComponentModel.DataAnnotations
{
    public enum HorizontalAlign
    {
        Default,
        Left,
        Center,
        Right
    }

    [AttributeUsage( AttributeTargets.Method | AttributeTargets.Property )]
    public sealed class MemberDisplayFormatAttribute : DisplayFormatAttribute
    {
        public MemberDisplayFormatAttribute()
            : base()
        {
            HorizontalAlign = HorizontalAlign.Default;
            // With Auto, TypographyWidth.TryGetValueInPoint returns false, so ColumnWidth has no
            // effect on a converted width until another unit is chosen.
            ColumnWidthUnit = TypographyWidthUnit.Auto;
        }

        public HorizontalAlign HorizontalAlign { get; set; }

        public string ColumnWidthMethodName { get; set; }

        public double ColumnWidth { get; set; }

        public TypographyWidthUnit ColumnWidthUnit { get; set; }

        public TypographyWidth ColumnTypographyWidth
        {
            get
            {
                return new TypographyWidth( ColumnWidth, ColumnWidthUnit );
            }
        }
    }
}
