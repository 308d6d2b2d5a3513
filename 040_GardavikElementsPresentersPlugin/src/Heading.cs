/*
 * Immutable value holding a heading's level, text and line number, all set once by the
 * constructor.
 */
namespace Gardavik.Elements.Presenters.Plugin
{
    public class Heading
    {
        public Heading(int level, string text, int lineNumber)
        {
            Level = level;
            Text = text;
            LineNumber = lineNumber;
        }

        public int Level { get; }

        public string Text { get; }

        public int LineNumber { get; }
    }
}
