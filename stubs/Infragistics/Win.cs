// Stand-in for Infragistics.Win: appearances, shared enums and editors of the Infragistics controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    public abstract class UltraControlBase : Control
    {
    }

    public enum DefaultableBoolean { Default, True, False }

    public enum ToolTipImage { Default, None, Error, Info, Warning, Custom }

    public enum UIElementButtonStyle { Default, Button, Button3D, Flat, Borderless, FlatBorderless, Office2003ToolbarButton, WindowsVistaButton }

    public enum ButtonDisplayStyle { Always, Never, OnMouseEnter, OnMouseEnterOrFocus, OnRowActivate, OnCellActivate }

    public enum UIElementBorderStyle { Default, None, Dotted, Dashed, Solid, Inset, Raised, InsetSoft, RaisedSoft, Etched, Rounded1, Rounded4, TwoColor, WindowsVista }

    public enum GradientStyle { Default, None, Vertical, Horizontal, BackwardDiagonal, ForwardDiagonal, Elliptical, Rectangular, Circular, VerticalBump, HorizontalBump, GlassTop37, GlassTop50, VerticalWrapAround }

    public enum GradientAlignment { Default, Element, Client, Container, Form }

    public enum TextTrimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }

    public enum HeaderStyle { Default, Standard, XPThemed, WindowsXPCommand, WindowsVista }

    /// <summary>Look of a part of a control; the owner applies what it can show whenever a value changes.</summary>
    public partial class Appearance
    {
        private Color _backColor;
        private Color _foreColor;

        internal event EventHandler Changed;

        public Color BackColor
        {
            get => _backColor;
            set { _backColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color ForeColor
        {
            get => _foreColor;
            set { _foreColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// From here on the values raise no Changed, so an owner never applies a later gradient,
        /// border, font or image, unlike Infragistics, which redraws for any appearance change.
        /// </summary>
        public Color BackColor2 { get; set; }

        public Color BorderColor { get; set; }

        public GradientStyle BackGradientStyle { get; set; }

        public GradientAlignment BackGradientAlignment { get; set; }

        public TextTrimming TextTrimming { get; set; }

        /// <summary>An Image, or the key of an image in the owner's image list.</summary>
        public object Image { get; set; }

        public FontData FontData { get; } = new FontData();

        public string ForceApplyResources { get; set; }

        public void ResetForeColor()
        {
            ForeColor = Color.Empty;
        }
    }

    public class FontData
    {
        public float SizeInPoints { get; set; }

        public string Name { get; set; }

        public DefaultableBoolean Bold { get; set; }

        public DefaultableBoolean Italic { get; set; }

        public DefaultableBoolean Underline { get; set; }

        public DefaultableBoolean Strikeout { get; set; }

        public string BoldAsString { get => Bold.ToString(); set => Bold = ParseBoolean(value); }

        public string ItalicAsString { get => Italic.ToString(); set => Italic = ParseBoolean(value); }

        public string UnderlineAsString { get => Underline.ToString(); set => Underline = ParseBoolean(value); }

        public string StrikeoutAsString { get => Strikeout.ToString(); set => Strikeout = ParseBoolean(value); }

        private static DefaultableBoolean ParseBoolean(string value) => Enum.TryParse(value, true, out DefaultableBoolean result) ? result : DefaultableBoolean.Default;
    }

    public interface IProvidesEmbeddableEditor
    {
    }

    public class DefaultEditorOwnerSettings
    {
        public string MaskInput { get; set; }
    }

    public class DefaultEditorOwner
    {
        /// <summary>
        /// The settings are dropped, so MaskInput shapes no editor here, unlike Infragistics, where
        /// the owner's mask governs the editor's input.
        /// </summary>
        public DefaultEditorOwner(DefaultEditorOwnerSettings settings)
        {
        }
    }

    public abstract partial class EmbeddableEditorBase
    {
        protected EmbeddableEditorBase(DefaultEditorOwner defaultOwner)
        {
        }
    }

    public partial class EditorWithMask : EmbeddableEditorBase
    {
        public EditorWithMask(DefaultEditorOwner defaultOwner) : base(defaultOwner)
        {
        }
    }
}
