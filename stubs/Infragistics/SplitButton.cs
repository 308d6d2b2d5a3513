// Stand-in for the Infragistics drop-down (split) button, its button UI elements and the XP-themed toolbar button painter.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    [Flags]
    public enum UIElementButtonState { StateNone = 0, MouseDown = 1, MouseOver = 2, Hot = 4, Checked = 8 }

    /// <summary>A part of a control that acts as a button: pressed, under the mouse, or shown hot.</summary>
    public abstract class ButtonUIElementBase : UIElement
    {
        protected ButtonUIElementBase(UIElement parent, Rectangle rect) : base(parent, rect, null)
        {
        }

        public UIElementButtonState ButtonState { get; set; }

        public bool IsMouseOver => (ButtonState & UIElementButtonState.MouseOver) != 0;

        public bool IsMouseDown => (ButtonState & UIElementButtonState.MouseDown) != 0;
    }
}

namespace Infragistics.Win.Misc
{
    public enum SplitButtonDisplayStyle { Standard, Flat }

    /// <summary>The main part of a split button.</summary>
    public class SplitButtonUIElement : ButtonUIElementBase
    {
        public SplitButtonUIElement(UIElement parent, Rectangle rect) : base(parent, rect)
        {
        }
    }

    /// <summary>The arrow part of a split button that drops its menu down.</summary>
    public class SplitButtonDropDownUIElement : ButtonUIElementBase
    {
        public SplitButtonDropDownUIElement(UIElement parent, Rectangle rect) : base(parent, rect)
        {
        }
    }

    public class UltraDropDownButton : Button
    {
        public SplitButtonDisplayStyle Style { get; set; }

        public bool IsDroppedDown { get; set; }
    }
}

namespace Infragistics.Win.XPThemes
{
    public static class ToolBar
    {
        /// <summary>Paints a toolbar button in the given state within the invalid area: a hot or pressed button gets its back colour, and a border when asked.</summary>
        public static bool DrawToolbarButton(bool flat, bool drawBorder, UIElementButtonState state, ref UIElementDrawParams drawParams, Rectangle rect, Rectangle invalidRect)
        {
            var graphics = drawParams.Graphics;
            if (graphics == null) return false;

            var region = graphics.Clip;
            graphics.SetClip(invalidRect);
            var active = (state & (UIElementButtonState.Hot | UIElementButtonState.MouseDown | UIElementButtonState.Checked)) != 0;
            if (active || !flat)
            {
                var color = (state & UIElementButtonState.MouseDown) != 0 ? SystemColors.ControlDark : SystemColors.ControlLight;
                using (var brush = new SolidBrush(color))
                    graphics.FillRectangle(brush, rect);
            }
            if (drawBorder && (active || !flat))
                ControlPaint.DrawBorder(graphics, rect, SystemColors.ControlDarkDark, ButtonBorderStyle.Solid);
            graphics.Clip = region;
            return true;
        }
    }
}
