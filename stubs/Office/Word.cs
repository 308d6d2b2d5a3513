// Stand-in for the Microsoft Word interop library (no COM or Word here): a plain in-memory host holding each document's text.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdUnderline { wdUnderlineNone, wdUnderlineSingle }
    public enum WdColor { }
    public enum WdColorIndex { }
    public enum WdParagraphAlignment { wdAlignParagraphLeft, wdAlignParagraphCenter, wdAlignParagraphRight, wdAlignParagraphJustify }
    public enum WdUnits { wdCharacter, wdWord, wdLine, wdStory }
    public enum WdFindWrap { wdFindContinue }
    public enum WdMovementType { wdMove, wdExtend }
    public enum WdReplace { wdReplaceNone, wdReplaceOne, wdReplaceAll }
    public enum WdGoToItem { wdGoToPage }
    public enum WdGoToDirection { wdGoToNext }
    public enum WdWordDialog { wdDialogFilePrint }
    public enum WdDefaultTableBehavior { wdWord9TableBehavior }
    public enum WdAutoFitBehavior { wdAutoFitFixed, wdAutoFitContent }
    public enum WdBreakType { wdPageBreak }
    public enum WdCaptionLabelID { wdCaptionFigure, wdCaptionTable }
    public enum WdPasteDataType { wdPasteOLEObject }

    public class Application
    {
        internal static string Clipboard = "";

        public Application()
        {
            Documents = new Documents(this);
            Selection = new Selection(this);
        }

        public bool Visible { get; set; }
        public Documents Documents { get; }
        public Selection Selection { get; }
        public Options Options { get; } = new Options();
        public Dialogs Dialogs { get; } = new Dialogs();
        public Document ActiveDocument => Documents.Active ?? throw new InvalidOperationException("No document is open.");
    }

    public class Options
    {
        public bool ReplaceSelection { get; set; } = true;
        public bool AutoWordSelection { get; set; } = true;
    }

    public class Dialogs
    {
        public Dialog Item(WdWordDialog Index) => new Dialog();
    }

    public class Dialog
    {
        public int Show(ref object TimeOut) => 0;
    }

    public class Documents
    {
        private readonly Application _app;
        private readonly List<Document> _open = new List<Document>();

        internal Documents(Application app) { _app = app; }

        internal Document Active => _open.Count == 0 ? null : _open[_open.Count - 1];

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            return Open(new Document(_app, Template is string file ? File.ReadAllText(file) : ""));
        }

        public Document OpenOld(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format)
        {
            return Open(new Document(_app, File.ReadAllText((string)FileName)));
        }

        private Document Open(Document doc)
        {
            _open.Add(doc);
            _app.Selection.SetRange(0, 0);
            return doc;
        }

        internal void Remove(Document doc) => _open.Remove(doc);
    }

    public class Document
    {
        internal readonly Application App;
        internal string Text;
        private bool _closed;

        internal Document(Application app, string text) { App = app; Text = text; }

        public Range[] StoryRanges => new[] { new Range(Live, 0, Text.Length) };
        public TablesOfContents TablesOfContents { get; } = new TablesOfContents();

        private Document Live => _closed ? throw new InvalidOperationException("The document is closed.") : this;

        public Range Range(ref object Start, ref object End) => new Range(Live, Convert.ToInt32(Start), Convert.ToInt32(End));

        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
        {
            File.WriteAllText((string)FileName, Live.Text);
        }

        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            App.Documents.Remove(Live);
            _closed = true;
        }
    }

    public class Range
    {
        private readonly Document _doc;

        internal Range(Document doc, int start, int end) { _doc = doc; Start = start; End = end; }

        internal virtual Document Doc => _doc;
        public int Start { get; set; }
        public int End { get; set; }
        public WdColorIndex HighlightColorIndex { get; set; }
        public Range Duplicate => new Range(Doc, Start, End);
        public Range NextStoryRange => null;
        public Find Find => new Find(this);

        public string Text
        {
            get { Clamp(); return Doc.Text.Substring(Start, End - Start); }
            set { Clamp(); Doc.Text = Doc.Text.Remove(Start, End - Start).Insert(Start, value); End = Start + value.Length; }
        }

        public void Select() => Doc.App.Selection.SetRange(Start, End);

        internal void SetRange(int start, int end) { Start = start; End = end; }

        protected void Clamp()
        {
            int length = Doc.Text.Length;
            Start = Math.Max(0, Math.Min(Start, length));
            End = Math.Max(Start, Math.Min(End, length));
        }
    }

    public class Find
    {
        private readonly Range _range;

        internal Find(Range range) { _range = range; }

        public bool ExecuteOld(ref object FindText, ref object MatchCase, ref object MatchWholeWord, ref object MatchWildcards,
            ref object MatchSoundsLike, ref object MatchAllWordForms, ref object Forward, ref object Wrap, ref object Format,
            ref object ReplaceWith, ref object Replace)
        {
            string find = (string)FindText;
            string text = _range.Text;
            int at = text.IndexOf(find, StringComparison.CurrentCultureIgnoreCase);
            if (find.Length == 0 || at < 0)
                return false;
            if (Replace is WdReplace mode && mode != WdReplace.wdReplaceNone)
            {
                string with = (string)ReplaceWith;
                do
                {
                    text = text.Remove(at, find.Length).Insert(at, with);
                    at = text.IndexOf(find, at + with.Length, StringComparison.CurrentCultureIgnoreCase);
                } while (mode == WdReplace.wdReplaceAll && at >= 0);
                _range.Text = text;
            }
            else
            {
                _range.SetRange(_range.Start + at, _range.Start + at + find.Length);
            }
            return true;
        }
    }

    public class Selection : Range
    {
        private readonly Application _app;

        internal Selection(Application app) : base(null, 0, 0) { _app = app; }

        internal override Document Doc => _app.ActiveDocument;
        public Range Range => new Range(Doc, Start, End);
        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public InlineShapes InlineShapes { get; } = new InlineShapes();
        public Hyperlinks Hyperlinks { get; } = new Hyperlinks();
        public Tables Tables { get; } = new Tables();
        public Cells Cells { get; } = new Cells();

        public void TypeText(string Text)
        {
            this.Text = Text;
            Start = End;
        }

        public void TypeParagraph() => TypeText("\r");

        public void TypeBackspace()
        {
            Clamp();
            if (Start == End && Start > 0)
                Start--;
            Text = "";
        }

        public void InsertBreak(ref object Type) => TypeText("\f");

        public void InsertCaption(ref object Label, ref object Title, ref object TitleAutoText, ref object Position) { }

        public void InsertRowsBelow(ref object NumRows) { }

        public void Copy()
        {
            Application.Clipboard = Text;
        }

        public void Paste() => TypeText(Application.Clipboard);

        public void PasteSpecial(ref object IconIndex, ref object Link, ref object Placement, ref object DisplayAsIcon,
            ref object DataType, ref object IconFileName, ref object IconLabel) => Paste();

        public int HomeKey(ref object Unit, ref object Extend) => Move(-Doc.Text.Length, null);

        public int EndKey(ref object Unit, ref object Extend) => Move(Doc.Text.Length, null);

        public int MoveLeft(ref object Unit, ref object Count, ref object Extend) => Move(-Convert.ToInt32(Count), Extend);

        public int MoveRight(ref object Unit, ref object Count, ref object Extend) => Move(Convert.ToInt32(Count), Extend);

        public int MoveUp(ref object Unit, ref object Count, ref object Extend) => 0;

        public int MoveDown(ref object Unit, ref object Count, ref object Extend) => 0;

        public Range GoTo(ref object What, ref object Which, ref object Count, ref object Name) => Range;

        private int Move(int count, object extend)
        {
            Clamp();
            int end = Math.Max(0, Math.Min(End + count, Doc.Text.Length));
            if (extend is WdMovementType.wdExtend)
                End = Math.Max(Start, end);
            else
                Start = End = end;
            return count;
        }
    }

    public class Font
    {
        public float Size { get; set; }
        public string Name { get; set; }
        public int Bold { get; set; }
        public int Italic { get; set; }
        public WdUnderline Underline { get; set; }
        public WdColor Color { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }

    public class InlineShapes
    {
        public void AddPicture(string FileName, ref object LinkToFile, ref object SaveWithDocument, ref object Range)
        {
            if (!File.Exists(FileName))
                throw new FileNotFoundException("The picture was not found.", FileName);
        }
    }

    public class Hyperlinks
    {
        public void _Add(object Anchor, ref object Address, ref object SubAddress) { }
    }

    public class Tables
    {
        public void Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior) { }
    }

    public class Cells
    {
        public Shading Shading { get; } = new Shading();
    }

    public class Shading
    {
        public WdColor BackgroundPatternColor { get; set; }
    }

    public class TablesOfContents
    {
        private readonly List<TableOfContents> _items = new List<TableOfContents>();

        public TableOfContents Add(Range Range, ref object UseHeadingStyles, ref object UpperHeadingLevel, ref object LowerHeadingLevel,
            ref object UseFields, ref object TableID, ref object RightAlignPageNumbers, ref object IncludePageNumbers,
            ref object AddedStyles, ref object UseHyperlinks, ref object HidePageNumbersInWeb)
        {
            var toc = new TableOfContents();
            _items.Add(toc);
            return toc;
        }

        public TableOfContents Item(int Index) => _items[Index - 1];
    }

    public class TableOfContents
    {
        public void Update() { }
    }
}
