using System;
using System.Reflection;
using System.Drawing;
using System.Windows.Forms;

using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Office = Microsoft.Office.Core;

namespace OFFICE
{
    /// <summary>
    /// 
    /// This CLASS makes calls to MS WORD an easy matter for moderate formatted documents
    /// 
    /// *****
    /// IMPORTANT: You need to add a "reference" to the "Microsoft Word < REV > Object Library" &
    /// "Microsoft Office <REV> Object Library" in the PROJECT menu of C# express.
    /// <REV> depends on the version of Word running on the system.
    /// *****
    /// 
    /// This code uses several functions to reduce the complexity of automating Microsoft word.
    /// 
    /// </summary>
    /// <example>
    /// 
    /// accessing and using this class
    /// 
    ///  private void btnShow_Click(object sender, EventArgs e)
    ///  {
    ///      
    ///      // -- Replace the text in a Word Document with new text
    ///      // -- this code opens a word document, replaces text, saves and then
    ///      // -- closes the document and word object down
    ///      //
    ///      
    ///      string sReturn = "";
    ///      
    ///      win_word clsWordApp = new win_word();
    ///      
    ///      if ( clsWordApp.OpenNew() == false )
    ///          return;
    ///      
    ///      if ( clsWordApp.AddText("Testing Word Interface") == false )
    ///          return;
    ///          
    ///      if ( clsWordApp.SaveFile("word_file.doc") == false )
    ///          return;
    ///      
    ///      if ( clsWordApp.CloseFile() == false )
    ///          return;
    ///          
    ///          
    ///      clsWordApp.OpenDocument("my_document.doc");
    ///      
    ///      clsWordApp.ReplaceAll("[REPLACE_THIS]", "THIS IS THE NEW TEXT");
    ///      
    ///      clsWordApp.SaveFile("my_new_document.doc");
    ///      
    ///      clsWordApp.CloseFile();
    ///  }
    /// 
    /// </example>
    
    public class win_word
    {
        
        /// <summary>
        /// The Word instance this object drives; created once by StartWord and never quit here, so
        /// the process outlives this object unless closed elsewhere.
        /// </summary>
        private Word.Application _wordApp;
        /// <summary>
        /// The document every find, replace, save and close acts on; set only by OpenNew,
        /// OpenDocument, OpenAsReadOnly and OpenInNew, so those must run first or these calls fail
        /// and return false.
        /// </summary>
        private Word.Document _wordDocument;
        
        /// <summary>
        /// Holds the message of the most recent failure only; a later success does not clear it, so
        /// read it right after a call returns false.
        /// </summary>
        private string _csLastErrorMSG = "";
        
        private bool _objAppVisible;

        /// <summary>
        /// Passed by ref for every optional COM argument so Word applies its own default; static
        /// and shared by all instances.
        /// </summary>
        private static Object _objMissing = Missing.Value;     
        /// <summary>
        /// Shared boxed flags passed by ref to interop calls; nothing here assigns through them,
        /// but a callee that wrote back would change them for every later call.
        /// </summary>
        private static Object _objFalse = false;
        private static Object _objTrue = true;
        /// <summary>
        /// Kept as a field because the open calls take the file name by ref as an object.
        /// </summary>
        private Object _objFilename;
        
        // this is the color constants for the highlight color function;
        // default color wdAuto could be substituted with the numeral 0;
        
        public enum WdColorIndex : int
        {
	        /// <summary>
	        /// Values mirror Word's highlight index so FontHighlightColor can cast straight across;
	        /// wdAuto and wdNoHighlight share 0.
	        /// </summary>
	        wdByAuthor = -1,
	        wdAuto = 0,
	        wdNoHighlight = 0,
	        wdBlack = 1,
	        wdBlue = 2,
	        wdTurquoise = 3,
	        wdBrightGreen = 4,
	        wdPink = 5,
	        wdRed = 6,
	        wdYellow = 7,
	        wdWhite = 8,
	        wdDarkBlue = 9,
	        wdTeal = 10,
	        wdGreen = 11,
	        wdViolet = 12,
	        wdDarkRed = 13,
	        wdDarkYellow = 14,
	        wdGray50 = 15,
	        wdGray25 = 16
        }
        
#region "Picture command, image SHOULD be located in the same folder as the executable"

        //
        //  PICTURE command, needs the filename and the location of the file.
        //  ** Image SHOULD be located in the same folder as the executable!
        // 
        
        public bool AddPicture(string sFile)
        {
            try
            {
                // Inserted inline at the cursor; a relative path is resolved by Word, not by this
                // process, which is why the file is expected beside the executable.
                _wordApp.Selection.InlineShapes.AddPicture(sFile, ref _objMissing, ref _objMissing, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Text Functions"

        //
        //  String parameter being passed
        //  
        
        public bool AddText(string sText)
        {
            try
            {
                // Typed at the cursor; if text is selected, whether it is replaced depends on
                // OptionReplaceSelection.
                _wordApp.Selection.TypeText(sText);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            } 

            return true;
        }

        //
        //  Passing an integer as a string to Word text engine
        //  
        
        public bool AddText(int iText)
        {
            // Uses the current culture, so the typed digits follow the machine's number format.
            string sText = iText.ToString();

            try
            {
                _wordApp.Selection.TypeText(sText);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Passing a floating point integer as a string to Word text engine
        //  
        
        public bool AddText(float fText)
        {
            // Culture-dependent, e.g. 1.5f types as "1,5" under a culture with a comma decimal
            // separator.
            string sText = fText.ToString();

            try
            {
                _wordApp.Selection.TypeText(sText);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Passing a boolean as a string to Word text engine
        //  
        
        public bool AddText(bool bText)
        {
            // Types "True" or "False".
            string sText = bText.ToString();

            try
            {
                _wordApp.Selection.TypeText(sText);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Hyperlink functions"

        //
        // This functions adds an clickable URL to the text,
        // the FIRST parameter is the text seen by the reader,
        // the SECOND parameter is the actual url
        //

        public bool AddTextHyperlink(string sText, string sLink)
        {
            // Boxed once so the same objects can be passed by ref to Find and Hyperlinks.
            Object hyperlinkDisplay = sText;
            Object hyperlinkAddress = sLink;

            // if the visible text <> hyperlinked text, add the visible text
            // and then highlight it

            if (sText != "")
            {
                try
                {
                    // The text is typed first and then searched for so that the selection covers
                    // it and the link is attached to those characters.
                    _wordApp.Selection.TypeText(sText);
                }
                catch (Exception Err)
                {
                    _csLastErrorMSG = Err.Message.ToString();
                    return false;
                }

                try
                {
                    // Positional find flags all false, so the first match of the display text
                    // becomes the selection; if that text occurs earlier in the document, the link
                    // may land there instead.
                    _wordApp.Selection.Find.ExecuteOld(ref hyperlinkDisplay, ref _objFalse, ref _objFalse, ref _objFalse,
                                            ref _objFalse, ref _objFalse, ref _objFalse, ref _objFalse, ref _objFalse,
                                            ref _objFalse, ref _objFalse);
                }
                catch (Exception Err)
                {
                    _csLastErrorMSG = Err.Message.ToString();
                    return false;
                }
            }

            // add the actual hyperlink

            object objRange = _wordApp.Selection.Range;

            try
            {
                // With an empty display text nothing is typed, so the link is added over whatever
                // is currently selected.
                _wordApp.Selection.Hyperlinks._Add(objRange, ref hyperlinkAddress, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Font attributes: size, type, bold, italic, underline"

        //
        //  Set font size using an interger passed to the function
        // 

        // DOCUMENTATION NOTES FONT COLOR 0 == BLACK, SEE http://msdn.microsoft.com/en-us/library/aa213916(office.11).aspx#odc_pttrnstyl4_color_wdcolor

        public bool FontSize(int iFontSize)
        {
            try
            {
                _wordApp.Selection.Font.Size = iFontSize;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG =Err.Message.ToString();
                return false;
            }

            return true;
        }


        //
        //  Set font type/name using a string to passed the desired name
        // 

        public bool FontType(string sFontName)
        {
            try
            {
                _wordApp.Selection.Font.Name = sFontName;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Set font bold property
        // 

        public bool FontBold(bool bBold)
        {
            try
            {
                // Word takes 1 and 0 for on and off rather than a bool.
                if (bBold == true)
                    _wordApp.Selection.Font.Bold = 1;
                else
                    _wordApp.Selection.Font.Bold = 0;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }


        //
        //  Set font italic property
        // 

        public bool FontItalic(bool bItalic)
        {
            try
            {
                if (bItalic == true)
                    _wordApp.Selection.Font.Italic = 1;
                else
                    _wordApp.Selection.Font.Italic = 0;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }


        //
        //  Set font underline property
        // 

        public bool FontUnderline(bool bUnderline)
        {
            try
            {
                if (bUnderline == true)
                    _wordApp.Selection.Font.Underline = Word.WdUnderline.wdUnderlineSingle;
                else
                    _wordApp.Selection.Font.Underline = Word.WdUnderline.wdUnderlineNone;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Set font color using the Word wd*** color constant, 'Black' is the default
        // 

        public bool FontColor(int iWordColor)
        {
            // Any int is accepted; Word decides whether the value is valid and throws if not,
            // which lands in the catch.
            Word.WdColor FontColor = (Word.WdColor)iWordColor;

            try
            {
                _wordApp.Selection.Font.Color = FontColor;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Set font color using an RGB color mix
        // 

        public bool FontColor(int r, int g, int b)
        {
            // FromArgb throws if any channel is outside 0 to 255; that happens before the try, so
            // the exception reaches the caller instead of returning false.
            System.Drawing.Color netColor = System.Drawing.Color.FromArgb(r, g, b);
            // ToOle packs colour in BGR order, e.g. (255, 0, 0) becomes 0x0000FF = 255, which is
            // the form Word's colour property expects.
            int iRGB_Color = System.Drawing.ColorTranslator.ToOle(netColor);

            Word.WdColor FontColor = (Word.WdColor)iRGB_Color;

            try
            {
                _wordApp.Selection.Font.Color = FontColor;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Font Highlight"

        //
        //  Font Highlight/Shading, needs the color constants
        // 

        public bool FontHighlightColor(WdColorIndex objColor)
        {
            try
            {
                // Applies to the selected range only; with a collapsed selection nothing visible
                // changes.
                _wordApp.Selection.Range.HighlightColorIndex = (Word.WdColorIndex)objColor;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion
        
#region "Alignment"

        //
        //  Nice and simple, aligns text to the left
        // 

        public bool AlignLeft()
        {
            try
            {
                _wordApp.Selection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Nice and simple, aligns text to the center
        // 

        public bool AlignCenter()
        {
            try
            {
                _wordApp.Selection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Nice and simple, aligns text to the right
        // 

        public bool AlignRight()
        {
            try
            {
                _wordApp.Selection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphRight;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Nice and simple, justifyies text
        // 

        public bool AlignJustify()
        {
            try
            {
                _wordApp.Selection.ParagraphFormat.Alignment = Word.WdParagraphAlignment.wdAlignParagraphJustify;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion
        
#region "Find Text and return code"

        //
        // Find and return code function.  This function allows you to specify the text
        // that you want to find, and the number of words after this piece of text
        // that you want to return.
        // 

        public bool FindAndReturnCode(string sFind, int iCodeLengthWords, ref string sReturn)
        {
            // Boxed for by-ref passing; objCount sets how many words MoveRight extends past the
            // match.
            object sFindText = sFind;
            object objWdUnits = Word.WdUnits.wdWord;
            object objWrapFind = Word.WdFindWrap.wdFindContinue;
            object objCount = iCodeLengthWords;
            object objWdExtend = Word.WdMovementType.wdExtend;

            try
            {
                // Walks every story (main text, headers, footers and so on), and within each story
                // follows NextStoryRange until it returns null.
                foreach (Word.Range objWordRange in _wordDocument.StoryRanges)
                {
                    Word.Range objDup = objWordRange.Duplicate;

                    Word.Range rLoop;

                    do
                    {
                        // Searched on a copy so the find collapses the copy onto the match without
                        // moving the story range used for NextStoryRange.
                        rLoop = objDup.Duplicate;

                        if (rLoop.Find.ExecuteOld(ref sFindText, ref _objFalse, ref _objFalse, ref _objFalse,
                                                     ref _objFalse, ref _objFalse, ref _objTrue, ref objWrapFind, ref _objFalse,
                                                     ref _objFalse, ref _objFalse) == true)
                        {
                            rLoop.Select();

                            // Extends the selection from the start of the match, so the returned
                            // text includes the search text itself plus the following words.
                            _wordApp.Selection.MoveRight(ref objWdUnits, ref objCount, ref objWdExtend);

                            sReturn = _wordApp.Selection.Text.ToString();

                            // Moves the cursor back to page 1 after reading, so callers should not
                            // rely on the selection afterwards.
                            GoToPage(1);

                            return true;
                        }

                        objDup = rLoop.NextStoryRange;

                    } while (objDup != null);
                }
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            // Reached when no story contains the text; sReturn is left unchanged in that case.
            return false;
        }

#endregion

#region "Find And Select"

        //
        //  Find (and select) any given sentence within the word document
        // 

        public bool FindAndSelect(string sFind)
        {
            Object WrapFind = Word.WdFindWrap.wdFindContinue;
            Object sFindText = sFind;

            try
            {
                foreach (Word.Range objWordRange in _wordDocument.StoryRanges)
                {
                    Word.Range objDup = objWordRange.Duplicate;

                    Word.Range rLoop;

                    do
                    {
                        rLoop = objDup.Duplicate;

                        // Seventh flag true is MatchWildcards, so characters such as ?, * and
                        // brackets in the search text act as patterns.
                        if (rLoop.Find.ExecuteOld(ref sFindText, ref _objFalse, ref _objFalse, ref _objFalse,
                                             ref _objFalse, ref _objFalse, ref _objTrue, ref WrapFind, ref _objFalse,
                                             ref _objFalse, ref _objFalse) == true)
                        {
                            // Only the first match in story order is selected; later matches are
                            // ignored.
                            rLoop.Select();
                            return true;
                        }

                        objDup = rLoop.NextStoryRange;
                    } while (objDup != null);
                }
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return false;
        }

#endregion

#region "Find And Replace Functions"

        //
        // find and replace one time, for one page or the whole document.  If a found string
        // is encountered and replaced, this will stop the execution (i.e. TRUE)
        //
        // FALSE is only returned when an error occurs
        // 
        // NOTE: You have to specify the method call... i.e. rLoop.Find.ExecuteOld

        public bool Replace(string sFind, string sReplace)
        {
            Object sFindText = sFind;
            Object sReplaceText = sReplace;
            Object WrapFind = Word.WdFindWrap.wdFindContinue;
            // wdReplaceOne stops after the first hit in the story being searched.
            Object ReplaceOne = Word.WdReplace.wdReplaceOne;  // word action constant

            // pass in with false

            try
            {
                foreach (Word.Range objWordRange in _wordDocument.StoryRanges)
                {
                    Word.Range objDup = objWordRange.Duplicate;

                    Word.Range rLoop;

                    do
                    {
                        rLoop = objDup.Duplicate;

                        if (rLoop.Find.ExecuteOld(ref sFindText, ref _objFalse, ref _objFalse, ref _objFalse,
                                             ref _objFalse, ref _objFalse, ref _objTrue, ref WrapFind, ref _objFalse,
                                             ref sReplaceText, ref ReplaceOne) == true)
                        {
                            // Returns after the first story with a match, so at most one
                            // replacement happens overall.
                            return true;
                        }

                        objDup = rLoop.NextStoryRange;
                    } while (objDup != null);
                }
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            // True also when nothing matched; only an exception gives false.
            return true;
        }

        //
        // Same as Replace() except this proc Replace All found.
        // 
        // NOTE: You have to specify the method call... i.e. rLoop.Find.ExecuteOld

        public bool ReplaceAll(string sFind, string sReplace)
        {
            Object sFindText = sFind;
            Object sReplaceText = sReplace;
            Object WrapFind = Word.WdFindWrap.wdFindContinue;
            Object ReplaceAll = Word.WdReplace.wdReplaceAll;  // word action constant

            // pass in with false

            try
            {
                foreach (Word.Range objWordRange in _wordDocument.StoryRanges)
                {
                    Word.Range objDup = objWordRange.Duplicate;

                    Word.Range rLoop;

                    do
                    {
                        rLoop = objDup.Duplicate;

                        // Result ignored, every story is processed whether or not it contained a
                        // match; wildcards are on here too.
                        rLoop.Find.ExecuteOld(ref sFindText, ref _objFalse, ref _objFalse, ref _objFalse, ref _objFalse,
                                             ref _objFalse, ref _objTrue, ref WrapFind, ref _objFalse, ref sReplaceText,
                                             ref ReplaceAll);

                        objDup = rLoop.NextStoryRange;
                    } while (objDup != null);
                }
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Copy/Paste Functions"

        //
        //  Copy data from MS WORD to the clipboard
        // 

        public bool CopyFromDoc()
        {
            try
            {
                _wordApp.Selection.Copy();
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Paste a block of data into MS WORD, this will paste whatever is available from the
        //  clip-board
        // 

        public bool PasteToDoc()
        {
            try
            {
                _wordApp.Selection.Paste();
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }
            
            return true;
        }

        //
        //  Paste an Excel Chart into a Word document, assuming the clip-board holds
        //  the chart object
        // 

        public bool PasteExcelChart()
        {
            try
            {
                // Pasting as an OLE object keeps the chart linked to its data; it fails if the
                // clipboard holds no such object.
                Object objOrigFormat = Word.WdPasteDataType.wdPasteOLEObject;
                _wordApp.Selection.PasteSpecial(ref _objMissing, ref _objMissing, ref _objMissing, ref _objMissing,
                                                ref objOrigFormat, ref _objMissing, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }
#endregion
        
#region "Simple last error return"

        public string LastErrorMSG()
        {
            return _csLastErrorMSG;
        }

#endregion
        
#region "Load/Close Word Application"

        /// <summary>
        /// Starts Word at once; the window stays hidden because _objAppVisible defaults to false.
        /// </summary>
        public win_word()
        {
            StartWord();
        }
        
        public win_word(bool bVisible)
        {
            _objAppVisible = bVisible;
            StartWord();
        }
        
        //
        // Start the Word Application
        //
        
        private bool StartWord()
        {
            // Reuses an existing instance so calling StartWord again does not launch a second
            // Word.
            if (_wordApp == null)
                _wordApp = new Word.Application();

            // make the Word app window visible/invisable (set in new)
            
            try
            {
                // A failure here is only recorded, since the constructors ignore StartWord's
                // result.
                _wordApp.Visible = _objAppVisible;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Options / Selection controls"

        //
        // Replace the selection if you key-in something when text is highlighted
        // 

        public bool OptionReplaceSelection
        {
            get
            {
                // These properties are not wrapped in try blocks, so COM errors reach the caller
                // directly.
                return _wordApp.Options.ReplaceSelection;
            }
            set
            {
                _wordApp.Options.ReplaceSelection = value;
            }
        }

        //
        // Automatically select the WHOLE word when in word selection selection mode
        // 

        public bool OptionAutoWordSelection
        {
            get
            {
                return _wordApp.Options.AutoWordSelection;
            }
            set
            {
                _wordApp.Options.AutoWordSelection = value;
            }
        }

#endregion

#region "Cursor Navigation control"

        //
        // Go to the first character of the document.
        //
        
        public bool GoToBeginning()
        {
            // wdStory moves to the start of the whole current story.
            Object objWdUnits = Word.WdUnits.wdStory;

            try
            {
                _wordApp.Selection.HomeKey(ref objWdUnits, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Go to the last character of document.
        //
        
        public bool GoToEnd()
        {
            Object objWdUnits = Word.WdUnits.wdStory;

            try
            {
                _wordApp.Selection.EndKey(ref objWdUnits, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Go to a specific page, you can use wdNumberOfPagesInActiveDoc for a total doc page count
        //
        
        public bool GoToPage(int sPageNumber)
        {
            Object objWdGoToItem = Word.WdGoToItem.wdGoToPage;
            // With wdGoToNext and a page number as the name argument, Word jumps to that absolute
            // page.
            Object objGoToDirect = Word.WdGoToDirection.wdGoToNext;
            Object objPageNumber = sPageNumber;

            try
            {
                _wordApp.Selection.GoTo(ref objWdGoToItem, ref objGoToDirect, ref _objMissing, ref objPageNumber);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // go left, within the bounds of the text
        // 

        public bool GoToLeft()
        {
            // Moves one character; at the document edge Word simply does not move and no error is
            // raised.
            Object objWdUnits = Word.WdUnits.wdCharacter;
            Object objCount = 1;

            try
            {
                _wordApp.Selection.MoveLeft(ref objWdUnits, ref objCount, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // go right, within the bounds of the text
        // 

        public bool GoToRight()
        {
            Object objWdUnits = Word.WdUnits.wdCharacter;
            Object objCount = 1;

            try
            {
                _wordApp.Selection.MoveRight(ref objWdUnits, ref objCount, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // go up
        //
        
        public bool GoToUp()
        {
            Object objWdUnits = Word.WdUnits.wdLine;
            Object objCount = 1;

            try
            {
                _wordApp.Selection.MoveUp(ref objWdUnits, ref objCount, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // go down
        // 

        public bool GoToDown()
        {
            Object objWdUnits = Word.WdUnits.wdLine;
            Object objCount = 1;

            try
            {
                _wordApp.Selection.MoveDown(ref objWdUnits, ref objCount, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Character Key Commands"

        //
        //  Backspace...
        // 
        
        public bool Backspace()
        {
            try
            {
                _wordApp.Selection.TypeBackspace();
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Document File handling functions"

        //
        // Open a new document (blank)
        // 

        public bool OpenNew()
        {
            try
            {
                // Last argument true makes the new document visible.
                _wordDocument = _wordApp.Documents.Add(ref _objMissing, ref _objMissing, ref _objMissing, ref _objTrue);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Open existing document, you can pass it a string and it assigned to an Object
        // save execution time
        // 

        public bool OpenDocument(string sFileName)
        {
            _objFilename = sFileName;

            try
            {
                // The third argument false opens it editable; compare OpenAsReadOnly which passes
                // true.
                _wordDocument = _wordApp.Documents.OpenOld(ref _objFilename, 
                                    ref _objMissing, ref _objFalse, 
                                    ref _objMissing, ref _objMissing, 
                                    ref _objMissing, ref _objMissing, 
                                    ref _objMissing, ref _objMissing, 
                                    ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Open existing as readonly document, 
        // you can pass it a string and it assigned to an Object
        // save execution time
        // 

        public bool OpenAsReadOnly(string sFileName)
        {
            _objFilename = sFileName;

            try
            {
                _wordDocument = _wordApp.Documents.OpenOld(ref _objFilename, 
                                    ref _objMissing, ref _objTrue, 
                                    ref _objMissing, ref _objMissing, 
                                    ref _objMissing, ref _objMissing, 
                                    ref _objMissing, ref _objMissing, 
                                    ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Open existing as document within another Word Document
        // you can pass it a string and it assigned to an Object
        // save execution time
        //
        
        public bool OpenInNew(string sFileName)
        {
            _objFilename = sFileName;

            try
            {
                // Creates a new document using the file as its template, so the original file is
                // not the one saved later.
                _wordDocument = _wordApp.Documents.Add(ref _objFilename, ref _objMissing, ref _objMissing, ref _objTrue);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Save the active document
        // 

        public bool SaveFile(string sFileName)
        {
            object objFileNameToSaveAs = sFileName;

            try
            {
                // Saves under the given name in Word's default format for that name; the document
                // then takes that path.
                _wordDocument.SaveAs(ref objFileNameToSaveAs, ref _objMissing, ref _objMissing, ref _objMissing,
                                     ref _objMissing, ref _objMissing, ref _objMissing, ref _objMissing, ref _objMissing,
                                     ref _objMissing, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Close Word Document
        // 

        public bool CloseFile()
        {
            try
            {
                // false discards unsaved changes without prompting, so call SaveFile first;
                // _wordDocument is left pointing at the closed document.
                _wordDocument.Close(ref _objFalse, ref _objMissing, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Launch the Printer dialog box
        //

        public bool PrinterDialogBox()
        {
            try
            {
                _wordApp.Dialogs.Item(Word.WdWordDialog.wdDialogFilePrint).Show(ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }
#endregion

#region "Table functions"

        //
        // Table Add
        // 

        public bool TableAdd(int iRows, int iColumns, bool bToggleFitContent)
        {
            Object oBehavior = Word.WdDefaultTableBehavior.wdWord9TableBehavior;
            Object oAutoFitBehavior = Word.WdAutoFitBehavior.wdAutoFitContent;

            // false gives fixed column widths, true lets columns size to their content.
            if (bToggleFitContent == false)
                oAutoFitBehavior = Word.WdAutoFitBehavior.wdAutoFitFixed;
            else
                oAutoFitBehavior = Word.WdAutoFitBehavior.wdAutoFitContent;

            try
            {
                Word.Range wrdRng = _wordApp.Selection.Range;

                // The table replaces the current selection range.
                _wordApp.Selection.Tables.Add(wrdRng, iRows, iColumns, ref oBehavior, ref oAutoFitBehavior);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Table Next Cell (formerly Table_NextRow)
        // 

        public bool TableNextCell()
        {
            // Moving right by one character stands in for moving to the next cell, so it needs the
            // cursor at a cell's end to cross into the next one.
            if (GoToRight() == false)
                return false;

            return true;
        }

        //
        // Table Insert Row 
        // 

        public bool TableInsertRow()
        {
            Object oCount = 1;

            try
            {
                _wordApp.Selection.InsertRowsBelow(ref oCount);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Set Table Cell Color using the Word wd*** color constant
        // 

        public bool TableCellColor(int iWordColor)
        {
            Word.WdColor FontColor = (Word.WdColor)iWordColor;

            try
            {
                _wordApp.Selection.Cells.Shading.BackgroundPatternColor = FontColor;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        //  Set Table Cell Color using an RGB color mix
        // 

        public bool TableCellColor(int r, int g, int b)
        {
            System.Drawing.Color netColor = System.Drawing.Color.FromArgb(r, g, b);
            int iRGB_Color = System.Drawing.ColorTranslator.ToOle(netColor);

            Word.WdColor FontColor = (Word.WdColor)iRGB_Color;

            try
            {
                _wordApp.Selection.Cells.Shading.BackgroundPatternColor = FontColor;
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

#endregion

#region "Add Page Functions"

        //
        // Add new Paragraph in word (WORD RETURN)
        // 

        public bool AddParagraph()
        {
            try
            {
                _wordApp.Selection.TypeParagraph();
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }
            
            return true;
        }

        //
        // Add 2 Paragraphs together for a space.  Used primarily called
        // outside of the assembly
        //
        
        public bool AddLine()
        {
            if (AddParagraph() == false)
                return false;
            
            if (AddParagraph() == false)
                return false;
            
            return true;
        }

        //
        // Add the specified number of Paragraphs together to make extra space.
        // Used primarily called outside of the assembly
        //
        
        public bool AddLine(int iTotalLines)
        {
            if (AddParagraph() == false)
                return false;

            // Runs iTotalLines plus one paragraphs in total, e.g. 3 gives 4 returns; 0 or negative
            // still adds one.
            for (int i=0; i<iTotalLines; i++)
            {
                if (AddParagraph() == false)
                    return false;
            }

            return true;
        }

        //
        // Insert a page break
        // 

        public bool AddNewPage()
        {
            try
            {
                Object wdPageBreak = Word.WdBreakType.wdPageBreak;
                _wordApp.Selection.InsertBreak(ref wdPageBreak);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Insert an index for all three levels
        //
        
        public bool AddIndex()
        {
            try
            {
                // A zero-length range at position 0, so the table of contents goes at the very
                // start of the document.
                object zero = 0;
                object omiss = 0;

                Word.Range index_range = _wordApp.ActiveDocument.Range(ref zero, ref omiss);

                // Positional arguments after UseHeadingStyles: 1 and 3 are the upper and lower
                // heading levels, so headings 1 to 3 are listed.
                object use_hyper = 1;
                object use_tabs = 3;

                _wordApp.ActiveDocument.TablesOfContents.Add(index_range, ref _objTrue, ref use_hyper, ref use_tabs, ref _objFalse,
                                                       ref _objMissing, ref _objMissing, ref _objMissing, ref _objMissing,
                                                       ref _objMissing, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }

        //
        // Update the index (i.e rebuild)
        // 

        public bool UpdateIndex()
        {
            try
            {
                // Updates only the first table of contents; throws, and returns false, if the
                // document has none.
                _wordApp.ActiveDocument.TablesOfContents.Item(1).Update();
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }
            
            return true;
        }

        //
        // Add extra text below a figure (pasted in from Excel say)
        // 

        public bool AddCaptionFigure()
        {
            try
            {
                // Inserts a numbered figure caption at the selection using Word's default
                // position.
                Object wCap = Word.WdCaptionLabelID.wdCaptionFigure;  // word action constant
                _wordApp.Selection.InsertCaption(ref wCap, ref _objMissing, ref _objMissing, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }
        
        //
        // Add extra text above a table (pasted in from Excel say)
        // 
        
        public bool AddCaptionTable()
        {
            try
            {
                Object wCap = Word.WdCaptionLabelID.wdCaptionTable;  // word action constant
                _wordApp.Selection.InsertCaption(ref wCap, ref _objMissing, ref _objMissing, ref _objMissing);
            }
            catch (Exception Err)
            {
                _csLastErrorMSG = Err.Message.ToString();
                return false;
            }

            return true;
        }
#endregion
    }
}
