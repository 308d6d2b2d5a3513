/*
 * Paints material symbols with GDI+ hatch brushes, using two static colours that every caller
 * shares. Draw lays out a swatch and an optional caption, then hands the fill to FillSymbol.
 * FillSymbol asks GetHatchStyle for a pattern and falls back to a solid fill when there is none.
 * Because the colours are static, callers set them right before drawing, and their values persist
 * for every later call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Gardavik.NuoGui.DomainModel.ProjectModel.ArchitecturalModel;

namespace Gardavik.NuoGui.Views.Library.Materials
{
    /// <summary>
    /// Draws the hatch symbol of a material: a swatch with the symbol's pattern and, when the
    /// bounds are wide enough, the symbol's name beside it.
    /// </summary>
    public static class DrawMaterial
    {
        /// <summary>
        /// Shared by all callers and never reset here; a Transparent value is painted as white.
        /// </summary>
        public static Color BackColor { get; set; } = Color.White;

        /// <summary>
        /// Colour of the hatch lines, the swatch outline and the caption text; shared like
        /// BackColor.
        /// </summary>
        public static Color ForeColor { get; set; } = Color.Black;

        public static void Draw(Graphics graphics, MaterialSymbol materialSymbol, Rectangle bounds)
        {
            // Wide bounds get a swatch at the left, twice as wide as tall. For example, bounds of
            // 100x20 at the origin give a swatch at (1,1) sized 40x17. Otherwise the swatch fills
            // the bounds less one pixel, because DrawRectangle's outline reaches one pixel past
            // the width and height.
            var swatch = bounds.Width > 3 * bounds.Height ? new Rectangle(bounds.X + 1, bounds.Y + 1, 2 * bounds.Height, bounds.Height - 3) : new Rectangle(bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            FillSymbol(graphics, materialSymbol, swatch);
            using (var pen = new Pen(ForeColor))
            {
                graphics.DrawRectangle(pen, swatch);
            }

            if (swatch.Width < bounds.Width)
            {
                // The caption starts four pixels right of the swatch and runs to the right edge of
                // the bounds; in the example above, x is 45 and the width is 100 - 41 - 4 = 55.
                var textBounds = new Rectangle(swatch.Right + 4, bounds.Y, bounds.Right - swatch.Right - 4, bounds.Height);
                // The text comes from the TypeConverter registered for MaterialSymbol, so that
                // converter decides the wording shown.
                string text = TypeDescriptor.GetConverter(typeof(MaterialSymbol)).ConvertToString(materialSymbol);
                using (var brush = new SolidBrush(ForeColor))
                using (var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap })
                {
                    graphics.DrawString(text, SystemFonts.DefaultFont, brush, textBounds, format);
                }
            }
        }

        /// <summary>Fills the bounds with the pattern of the symbol; None and Air stay plain.</summary>
        public static void FillSymbol(Graphics graphics, MaterialSymbol materialSymbol, Rectangle bounds)
        {
            HatchStyle? hatchStyle = GetHatchStyle(materialSymbol);
            Color backColor = BackColor == Color.Transparent ? Color.White : BackColor;
            // The brush is disposed after the single fill; a hatch brush draws ForeColor lines
            // over the background colour.
            using (Brush brush = hatchStyle.HasValue ? (Brush)new HatchBrush(hatchStyle.Value, ForeColor, backColor) : new SolidBrush(backColor))
            {
                graphics.FillRectangle(brush, bounds);
            }
        }

        /// <summary>
        /// Several symbols share a pattern, such as Brickwork and WindowSillBrick, so their
        /// swatches look alike.
        /// </summary>
        private static HatchStyle? GetHatchStyle(MaterialSymbol materialSymbol)
        {
            switch (materialSymbol)
            {
                case MaterialSymbol.Brickwork:
                case MaterialSymbol.WindowSillBrick:
                    return HatchStyle.BackwardDiagonal;
                case MaterialSymbol.LightBrick:
                    return HatchStyle.WideUpwardDiagonal;
                case MaterialSymbol.Concrete:
                    return HatchStyle.Percent20;
                case MaterialSymbol.ReinforcedConcrete:
                    return HatchStyle.DiagonalCross;
                case MaterialSymbol.Plaster:
                case MaterialSymbol.PlasterReinforcement:
                    return HatchStyle.Percent10;
                case MaterialSymbol.Screed:
                    return HatchStyle.SmallConfetti;
                case MaterialSymbol.Sealant:
                    return HatchStyle.SolidDiamond;
                case MaterialSymbol.Felt:
                    return HatchStyle.Weave;
                case MaterialSymbol.CrossSectionWood:
                    return HatchStyle.Cross;
                case MaterialSymbol.LongitudinalSectionWood:
                    return HatchStyle.Wave;
                case MaterialSymbol.Plywood:
                    return HatchStyle.Horizontal;
                case MaterialSymbol.RigidFoam:
                    return HatchStyle.LargeCheckerBoard;
                case MaterialSymbol.MineralWool:
                    return HatchStyle.ZigZag;
                case MaterialSymbol.WaterProofingMembrane:
                    return HatchStyle.DarkHorizontal;
                case MaterialSymbol.VapourBarrierMembrane:
                    return HatchStyle.DashedHorizontal;
                case MaterialSymbol.WaterProofingVapourPermeableMembrane:
                    return HatchStyle.NarrowHorizontal;
                case MaterialSymbol.Other:
                    return HatchStyle.DottedGrid;
                // Any symbol not listed here yields null, so FillSymbol paints it with a solid
                // fill.
                default:
                    return null;
            }
        }
    }
}
