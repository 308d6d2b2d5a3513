/*
 * Drives a PowerPoint instance through COM interop to create or open a presentation, fill text
 * markers, paste clipboard content in place of a marker, adjust the pasted shapes, and save or
 * close. A constructor starts the application, and OpenNew or OpenAsReadOnly must then succeed,
 * because every search, replace, save and close method works on _powerPresentation. FindAndPaste
 * stores what it pasted in _objPasteRange, and the move and resize methods act only on that range.
 * Exceptions are caught, their message kept for LastErrorMSG, and false returned.
 */
using System;
using Microsoft.Office.Core;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
// 本类用于处理PPT文档的读取和写入
// 采用C#开发
// 依赖"using Microsoft.Office.Interop.PowerPoint;"
// 其中引用的组件是本机的PPT软件的安装类库
// Office类库是通用的,可以用在Word/PPT/Excel/Outlook等
// PowerPoint类库只能用在PPT文档的处理上
namespace OFFICE
{
    public class win_powerpoint
    {
        //---- 函数类实现 Begin
        readonly static System.Object _objMissing = System.Reflection.Missing.Value;
        readonly static System.Object _objFalse = false;
        readonly static System.Object _objTrue = true;
        //---- 变量对象定义 Begin
        private PowerPoint.Application _powerApp;
        /// <summary>
        /// Set only by OpenNew or OpenAsReadOnly and null before that, so earlier calls end in the
        /// catch blocks and return false.
        /// </summary>
        private PowerPoint.Presentation _powerPresentation;
        /// <summary>
        /// Shapes from the most recent successful FindAndPaste; each paste replaces it, and
        /// CloseFile does not clear it.
        /// </summary>
        private PowerPoint.ShapeRange _objPasteRange;
        // 是否显示PPT主界面
        private bool _objAppVisible;
        //被打开的文件名
        private System.Object _objFilename;
        //---- 变量对象定义 End
        //---- 内部变量定义 Begin
        string _csLastErrorMSG = "";
        //---- 内部变量定义 End
//---- 函数共用部分配置定义 Begin
// *****************************************
// 方法-初始化
// *****************************************
        public win_powerpoint()
        {
            // _objAppVisible keeps its default of false here, so PowerPoint stays hidden; the
            // result of _StartPowerPoint is ignored, so a visibility failure shows only through
            // LastErrorMSG.
            _StartPowerPoint();
        }
        public bool OpenNew()
        {
            try
            {
                // msoTrue asks for the new presentation to get a window; a presentation opened
                // earlier is not closed, only its reference is replaced.
                _powerPresentation = _powerApp.Presentations.Add(Microsoft.Office.Core.MsoTriState.msoTrue);
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }

        public win_powerpoint(bool bVisible)
        {
            // Must be set before _StartPowerPoint, which reads this flag to choose visibility.
            _objAppVisible = bVisible;
            _StartPowerPoint();
        }

        public string LastErrorMSG()
        {
            // Not cleared on success, so this can describe an earlier failure.
            return _csLastErrorMSG;
        }

        public bool OpenAsReadOnly(string sFileName)
        {
            // Stored before the attempt, so it holds the name even when opening fails.
            _objFilename = sFileName;
            try
            {
                if (_objAppVisible)
                {
                    // The arguments after the name are ReadOnly, Untitled and WithWindow: the file
                    // opens read-only as an untitled copy, with a window only when the application
                    // is visible.
                    _powerPresentation = _powerApp.Presentations.Open(sFileName, Microsoft.Office.Core.MsoTriState.msoTrue,
                    Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoTrue);
                }
                else
                {
                    _powerPresentation = _powerApp.Presentations.Open(sFileName, Microsoft.Office.Core.MsoTriState.msoTrue,
                     Microsoft.Office.Core.MsoTriState.msoTrue, Microsoft.Office.Core.MsoTriState.msoFalse);
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }




        //---- 函数类实现 End
        //---- 函数共用部分配置定义 End

        public bool SaveFile(string sFileName)
        {
            try
            {
                // SaveAs writes to a new name, which a read-only untitled copy needs; the fixed
                // format is a standard presentation, and msoFalse leaves TrueType fonts
                // unembedded.
                _powerPresentation.SaveAs(sFileName, PowerPoint.PpSaveAsFileType.ppSaveAsPresentation,
                MsoTriState.msoFalse);
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }

        public bool CloseFile()
        {
            try
            {
                // Closes only the presentation, not the application; _powerPresentation still
                // refers to the closed object, so later calls fail until a file is opened again.
                _powerPresentation.Close();
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }

        private bool _StartPowerPoint()
        {
            // An existing application object is reused; creation happens outside the try, so if
            // PowerPoint cannot start, the exception leaves the constructor.
            if (_powerApp == null)
            {
                _powerApp = new PowerPoint.Application();
            }
            try
            {
                if (_objAppVisible)
                {
                    _powerApp.Visible = MsoTriState.msoTrue;
                }
                else
                {
                    _powerApp.Visible = MsoTriState.msoFalse;
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }


        //******************************************************
        // 在PPT文档中,
        // 用查找-回填常规代码的方式,查找常规代码
        // 返回值是获得的常规代码值
        //******************************************************
        public bool FindAndReturnCode(string sFind, ref string sReturn)
        {
            try
            {
                PowerPoint.TextRange textrange;
                textrange = null;

                // 记得引用Microsoft.Office.Interop.PowerPoint.dll
                foreach (PowerPoint.Slide slide in _powerPresentation.Slides)
                {
                    // 注意Slide、Shape、TextRange的区别
                    foreach (PowerPoint.Shape shape in slide.Shapes)
                    {
                        // Find searches from the start of the shape text, ignoring case and word
                        // boundaries; an exception from any shape stops the whole search and
                        // returns false.
                        textrange = shape.TextFrame.TextRange.Find(sFind, 0,
                        MsoTriState.msoFalse, MsoTriState.msoFalse);
                        if (textrange != null)
                        {
                            int i;
                            int iStart;
                            // Start is the 1-based position of the match, so the code is read from
                            // the match itself. Example: in "ID ABC123 x", finding "abc" gives
                            // Start 4, and the loop collects "ABC123" and stops at the space.
                            iStart = textrange.Start;
                            string sThisChar;
                            sThisChar = "";
                            sReturn = "";
                            // If no space appears within 50 characters, the loop ends without
                            // returning, the partial text stays in sReturn, and the search moves
                            // on to later shapes.
                            for (i = 0; i < 50; i++)
                            {
                                sThisChar = shape.TextFrame.TextRange.Characters(iStart, 1).Text;
                                // 如果读到空格,则不必再继续读后面的字符
                                if (sThisChar == " ")
                                {
                                    return true;
                                }
                                sReturn += sThisChar;
                                iStart++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            // Reached when no match was followed by a space, even if sReturn was partly filled.
            return false;
        }

        public bool FindAndPaste(string sFind)
        {
            try
            {
                PowerPoint.TextRange textrange;
                textrange = null;

                // 记得引用Microsoft.Office.Interop.PowerPoint.dll
                foreach (PowerPoint.Slide slide in _powerPresentation.Slides)
                {
                    // 注意Slide、Shape、TextRange的区别
                    foreach (PowerPoint.Shape shape in slide.Shapes)
                    {
                        textrange = shape.TextFrame.TextRange.Find(sFind, 0,
                        MsoTriState.msoFalse, MsoTriState.msoFalse);
                        if (textrange != null)
                        {
                            // Find ignores case, but this check requires the exact case; a match
                            // that differs only in case is skipped, and only the first match in
                            // each shape is examined.
                            if (textrange.Text == sFind)
                            {
                                // The marker is cleared first; Paste then puts the current
                                // clipboard content on the same slide, and an empty clipboard ends
                                // in the catch block.
                                textrange.Text = "";
                                _objPasteRange = slide.Shapes.Paste();
                                // msoTrue aligns relative to the slide, so the pasted object is
                                // centred on the slide, not at the marker's position.
                                _objPasteRange.Align(MsoAlignCmd.msoAlignMiddles, MsoTriState.msoTrue);
                                _objPasteRange.Align(MsoAlignCmd.msoAlignCenters, MsoTriState.msoTrue);
                                // Only the first exact match in the presentation gets the paste.
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return false;
        }

        public bool Replace(string sFind, string sReplace)
        {
            try
            {
                PowerPoint.TextRange textrange;
                textrange = null;

                // 记得引用Microsoft.Office.Interop.PowerPoint.dll
                foreach (PowerPoint.Slide slide in _powerPresentation.Slides)
                {
                    // 注意Slide、Shape、TextRange的区别
                    foreach (PowerPoint.Shape shape in slide.Shapes)
                    {
                        textrange = shape.TextFrame.TextRange.Find(sFind, 0,
                        MsoTriState.msoFalse, MsoTriState.msoFalse);
                        if (textrange != null)
                        {
                            if (textrange.Text == sFind)
                            {
                                // Only the first exact match in the whole presentation is
                                // replaced.
                                textrange.Text = sReplace;
                                return true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return false;
        }



        public bool ReplaceAll(string sFind, string sReplace)
        {
            bool bFind = false; //记录是否至少有1个被查到并进行了回填
            try
            {
                PowerPoint.TextRange textrange;
                textrange = null;

                // 记得引用Microsoft.Office.Interop.PowerPoint.dll
                foreach (PowerPoint.Slide slide in _powerPresentation.Slides)
                {
                    // 注意Slide、Shape、TextRange的区别
                    foreach (PowerPoint.Shape shape in slide.Shapes)
                    {
                        // Find returns one occurrence at a time, so the search is repeated after
                        // each match until no more are found in the shape.
                        textrange = shape.TextFrame.TextRange.Find(sFind, 0,
                        MsoTriState.msoFalse, MsoTriState.msoFalse);
                        while (textrange != null)
                        {
                            int iStartPos = textrange.Start;
                            // After is the position of the match's last character, and Find
                            // resumes just past it. Example: "XX" found at 2 gives 3, so the next
                            // search starts at 4.
                            int iAfter = iStartPos + textrange.Length - 1;
                            if (textrange.Text == sFind)
                            {
                                textrange.Text = sReplace;
                                // Recomputed from the replacement length because the text after
                                // the match has shifted. Example: "{n}" at 5 replaced by "12"
                                // gives 6; an empty replacement gives 4. Since searching resumes
                                // after the inserted text, a replacement that contains sFind is
                                // not matched again.
                                iAfter = iStartPos + sReplace.Length - 1;
                                bFind = true;
                            }
                            textrange = shape.TextFrame.TextRange.Find(sFind, iAfter,
                            MsoTriState.msoFalse, MsoTriState.msoFalse);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            // True only if at least one exact-case replacement was made; an exception returns
            // false even after earlier replacements.
            return bFind;
        }

        public bool MoveLastPastedObjectHorizontally(float fXaxis)
        {
            try
            {
                // With nothing pasted yet, nothing moves and true is still returned.
                if (_objPasteRange != null)
                {
                    // 使对象水平移动
                    _objPasteRange.IncrementLeft(fXaxis);
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }

        public bool MoveLastPastedObjectVertically(float fYaxis)
        {
            try
            {
                if (_objPasteRange != null)
                {
                    // 使对象垂直移动
                    _objPasteRange.IncrementTop(fYaxis);
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }

        public bool ResizeWidthLastPastedObject(float fXaxis)
        {
            try
            {
                // ScaleWidth with msoFalse scales the current size, not the original, keeping the
                // centre fixed; 0.5 halves the current width, and repeated calls compound.
                if (_objPasteRange != null)
                {
                    //对象X方向收缩比例
                    _objPasteRange.ScaleWidth(fXaxis, MsoTriState.msoFalse,
                   MsoScaleFrom.msoScaleFromMiddle);
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }

        public bool ResizeHeightLastPastedObject(float fYaxis)
        {
            try
            {
                // Same rules as the width method: the factor applies to the current height around
                // the centre, and no pasted range means no change but a true result.
                if (_objPasteRange != null)
                {
                    //对象Y方向收缩比例
                    _objPasteRange.ScaleHeight(fYaxis, MsoTriState.msoFalse,
                   MsoScaleFrom.msoScaleFromMiddle);
                }
            }
            catch (Exception ex)
            {
                _csLastErrorMSG = ex.Message;
                return false;
            }
            return true;
        }


    }
    //==============win_powerpoint类定义 End
}
