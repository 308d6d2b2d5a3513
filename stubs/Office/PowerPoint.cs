// Stand-in for the Microsoft PowerPoint interop library (no COM or PowerPoint here): plain presentations of text shapes.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
    public enum PpSaveAsFileType { ppSaveAsPresentation }

    public class Application
    {
        public MsoTriState Visible { get; set; }
        public Presentations Presentations { get; } = new Presentations();
    }

    public class Presentations
    {
        public Presentation Add(MsoTriState WithWindow) => new Presentation();

        public Presentation Open(string FileName, MsoTriState ReadOnly, MsoTriState Untitled, MsoTriState WithWindow)
        {
            if (!File.Exists(FileName))
                throw new FileNotFoundException("The presentation was not found.", FileName);
            return new Presentation();
        }
    }

    public class Presentation
    {
        public List<Slide> Slides { get; } = new List<Slide>();

        public void SaveAs(string FileName, PpSaveAsFileType FileFormat, MsoTriState EmbedTrueTypeFonts)
        {
            var lines = new List<string>();
            foreach (Slide slide in Slides)
                foreach (Shape shape in slide.Shapes)
                    lines.Add(shape.TextFrame.TextRange.Text);
            File.WriteAllLines(FileName, lines);
        }

        public void Close() { }
    }

    public class Slide
    {
        public Shapes Shapes { get; } = new Shapes();
    }

    public class Shapes : List<Shape>
    {
        public ShapeRange Paste() => new ShapeRange();
    }

    public class Shape
    {
        public TextFrame TextFrame { get; } = new TextFrame();
    }

    public class TextFrame
    {
        internal string Text = "";

        public TextRange TextRange => new TextRange(this, 1, Text.Length);
    }

    public class TextRange
    {
        private readonly TextFrame _frame;
        private int _length;

        internal TextRange(TextFrame frame, int start, int length) { _frame = frame; Start = start; _length = length; }

        public int Start { get; }

        public int Length => _length;

        public string Text
        {
            get { return _frame.Text.Substring(Start - 1, _length); }
            set { _frame.Text = _frame.Text.Remove(Start - 1, _length).Insert(Start - 1, value); _length = value.Length; }
        }

        public TextRange Find(string FindWhat, int After, MsoTriState MatchCase, MsoTriState WholeWords)
        {
            int at = Text.IndexOf(FindWhat, After, MatchCase == MsoTriState.msoTrue ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
            return at < 0 ? null : new TextRange(_frame, Start + at, FindWhat.Length);
        }

        public TextRange Characters(int Start, int Length)
        {
            int from = Math.Min(Start, _length + 1), count = Math.Min(Length, _length + 1 - from);
            return new TextRange(_frame, this.Start + from - 1, count);
        }
    }

    public class ShapeRange
    {
        public void Align(MsoAlignCmd AlignCmd, MsoTriState RelativeTo) { }
        public void IncrementLeft(float Increment) { }
        public void IncrementTop(float Increment) { }
        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale) { }
        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale) { }
    }
}
