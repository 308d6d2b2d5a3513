// Stand-in for the Infragistics UI elements, draw filters and editor data filters: the hit-test and drawing hooks of the controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Builds a tree of screen parts: each UIElement joins its parent's child list when made and
    /// takes the parent's control unless given one. Context objects are stored by their runtime
    /// type, so a second value of the same type replaces the first, and lookups return a stored
    /// value whose type fits, walking up the parents when asked. Hit testing descends into the
    /// first child whose rectangle holds the point. Border widths come out as 2 for Inset or
    /// Raised, 0 for None and 1 otherwise, on each side named in the flags.
    /// </summary>
    [Flags]
    public enum DrawPhase { None = 0, BeforeDrawElement = 1, AfterDrawElement = 2, BeforeDrawBackColor = 4, AfterDrawBackColor = 8, BeforeDrawForeground = 16, AfterDrawForeground = 32 }

    [Flags]
    public enum Border3DSide { Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }

    public enum ValueListSortStyle { None, Ascending, Descending, AscendingByValue, DescendingByValue }

    public enum ConversionDirection { EditorToDisplay, DisplayToEditor, OwnerToEditor, EditorToOwner }

    /// <summary>A part of a control on screen: its rectangle, the element it lies in, and what it shows (a row, a cell).</summary>
    public class UIElement
    {
        private readonly List<UIElement> _children = new List<UIElement>();
        private readonly Dictionary<Type, object> _context = new Dictionary<Type, object>();

        public UIElement(UIElement parent, Rectangle rect, Control control)
        {
            Parent = parent;
            Rect = rect;
            ControlInternal = control ?? parent?.Control;
            parent?._children.Add(this);
        }

        private Control ControlInternal { get; }

        public UIElement Parent { get; }

        public Rectangle Rect { get; }

        public Control Control => ControlInternal;

        public UIElementBorderStyle BorderStyle { get; set; } = UIElementBorderStyle.Solid;

        public Border3DSide BorderSides { get; set; } = Border3DSide.All;

        internal void SetContext(object value)
        {
            if (value != null)
            {
                _context[value.GetType()] = value;
            }
        }

        public object GetContext(Type type, bool searchParentElements)
        {
            return searchParentElements ? GetContext(type) : _context.Where(x => type.IsAssignableFrom(x.Key)).Select(x => x.Value).FirstOrDefault();
        }

        public object GetContext(Type type)
        {
            for (UIElement element = this; element != null; element = element.Parent)
            {
                object value = element._context.Where(x => type.IsAssignableFrom(x.Key)).Select(x => x.Value).FirstOrDefault();
                if (value != null)
                {
                    return value;
                }
            }
            return null;
        }

        /// <summary>The first element of the type within this one, searched depth first; null when there is none.</summary>
        public UIElement GetDescendant(Type type)
        {
            foreach (UIElement child in _children)
            {
                UIElement found = type.IsInstanceOfType(child) ? child : child.GetDescendant(type);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>The innermost element under the point; this element when no child holds it, null when the point is outside.</summary>
        public UIElement ElementFromPoint(Point point)
        {
            if (!Rect.Contains(point))
            {
                return null;
            }
            return _children.Select(x => x.ElementFromPoint(point)).FirstOrDefault(x => x != null) ?? this;
        }
    }

    public class TextUIElement : UIElement
    {
        public TextUIElement(UIElement parent, Rectangle rect, string text) : base(parent, rect, null)
        {
            Text = text;
        }

        public string Text { get; }
    }

    public struct UIElementDrawParams
    {
        /// <summary>Glyph look of round option buttons.</summary>
        public static readonly object Office2007RadioButtonGlyphInfo = new object();

        public UIElementDrawParams(UIElement element, Graphics graphics, Font font, Brush textBrush)
        {
            Element = element;
            Graphics = graphics;
            Font = font;
            TextBrush = textBrush;
        }

        public UIElement Element { get; }

        public Graphics Graphics { get; }

        public Font Font { get; }

        public Brush TextBrush { get; }

        /// <summary>The element of the whole control the drawn element lies in.</summary>
        public UIElement ControlElement
        {
            get
            {
                UIElement element = Element;
                while (element?.Parent != null)
                {
                    element = element.Parent;
                }
                return element;
            }
        }

        public Rectangle InvalidRect => Element?.Rect ?? Rectangle.Empty;
    }

    public interface IUIElementDrawFilter
    {
        DrawPhase GetPhasesToFilter(ref UIElementDrawParams drawParams);

        bool DrawElement(DrawPhase drawPhase, ref UIElementDrawParams drawParams);
    }

    public class UIElementEventArgs : EventArgs
    {
        public UIElementEventArgs(UIElement element)
        {
            Element = element;
        }

        public UIElement Element { get; }
    }

    public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

    public static class DrawUtility
    {
        public static Padding CalculateBorderWidths(UIElementBorderStyle borderStyle, Border3DSide sides, UIElement element)
        {
            int width = borderStyle == UIElementBorderStyle.None ? 0 : borderStyle == UIElementBorderStyle.Inset || borderStyle == UIElementBorderStyle.Raised ? 2 : 1;
            return new Padding((sides & Border3DSide.Left) != 0 ? width : 0, (sides & Border3DSide.Top) != 0 ? width : 0, (sides & Border3DSide.Right) != 0 ? width : 0, (sides & Border3DSide.Bottom) != 0 ? width : 0);
        }
    }

    public class EditorDataFilterConvertArgs
    {
        public EditorDataFilterConvertArgs(ConversionDirection direction, object value)
        {
            Direction = direction;
            Value = value;
        }

        public ConversionDirection Direction { get; }

        public object Value { get; }

        public bool Handled { get; set; }
    }

    /// <summary>Converts a value between what the owner holds and what an editor shows.</summary>
    public interface IEditorDataFilter
    {
        object Convert(EditorDataFilterConvertArgs args);
    }
}
