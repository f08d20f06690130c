/*
 * Reads text formatting from PowerPoint shapes through COM interop for a search string.
 * GetShapeTextProp walks group shapes depth-first and hands each leaf shape to
 * GetSimpleShapeTextProp. That method looks first in the shape's own text frame and then in its
 * table cells for text containing the search string, ignoring case. It returns the property
 * selected by PptSlideFindEnum as a string. The first non-empty result wins, and an empty string
 * means nothing matched.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml;
using System;
using System.Text;

namespace TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon
{
    [Obsolete]
    public class MsOfficePptFind
    {

        /// <summary>
        /// Collects the text of the shape's own frame and then every table cell row by row, one
        /// line for each frame that has text.
        /// </summary>
        public static void GetShapeText(Shape shape)
        {
            StringBuilder sbText = new StringBuilder();//包括自选图形里的文本
            // HasTextFrame and HasText are MsoTriState values, so they are compared with msoTrue
            // instead of being used as booleans.
            if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    sbText.AppendLine(shape.TextFrame.TextRange.Text);
                }

            }
            if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                int columnCount = shape.Table.Columns.Count;
                int rowCount = shape.Table.Rows.Count;

                // Interop table indices start at 1, so both loops run from 1 up to the counts
                // inclusive.
                for (int tabRow = 1; tabRow <= rowCount; tabRow++)
                {
                    for (int tabCol = 1; tabCol <= columnCount; tabCol++)
                    {
                        // Each cell is reached through its own Shape, which carries that cell's
                        // text frame.
                        if (shape.Table.Cell(tabRow, tabCol).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            if (shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                            {
                                string shapeText = shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Text;
                                sbText.AppendLine(shapeText);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Group members are searched in GroupItems order, recursing into nested groups, and the
        /// first member that yields a non-empty string decides the result. Any other shape goes
        /// straight to the single-shape lookup.
        /// </summary>
        public static string GetShapeTextProp(Shape shape, string findText, PptSlideFindEnum pptEnu)
        {
            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoGroup)
            {
                string resSh;
                foreach (Shape shapeChild in shape.GroupItems)
                {
                    resSh = GetShapeTextProp(shapeChild, findText, pptEnu);
                    if (!string.IsNullOrEmpty(resSh))
                    {
                        return resSh;
                    }
                }
                // Reached when every member returned an empty string, which includes a group with
                // no members.
                return string.Empty;
            }
            else
            {
                return GetSimpleShapeTextProp(shape, findText, pptEnu);
            }
        }

        /// <summary>
        /// Returns the requested property of the first text found to contain findText, checking the
        /// shape's own text frame before its table cells. If the frame text matches but pptEnu has
        /// no branch, control falls through to the table check. string.Empty means no match. A null
        /// findText throws at the first ToLower call made on it.
        /// </summary>
        private static string GetSimpleShapeTextProp(Shape shape, string findText, PptSlideFindEnum pptEnu)
        {
            if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                if (shape.TextFrame.HasText == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    // Containment is tested on lower-cased copies, so findText "Title" matches
                    // frame text "my title here".
                    if (shape.TextFrame.TextRange.Text.ToLower().Contains(findText.ToLower()))
                    {
                        // The plain variants read the font of the whole text range. The Part
                        // variants call Find(findText, 0, msoFalse, msoFalse), which searches from
                        // the start without matching case or whole words, and read the property of
                        // the found range only. Each Bold, Underline or Shadow state other than
                        // msoTrue, a mixed state included, becomes "false". Color.RGB comes back
                        // as an integer string, and Spacing is read through TextFrame2. Example:
                        // for frame text "Score: 90", findText "score" and SlidePartFontBold, the
                        // result is "true" only when the found word's Bold state is msoTrue.
                        if (pptEnu == PptSlideFindEnum.SlideFontSize)
                            return shape.TextFrame.TextRange.Font.Size.ToString();
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontSize)
                            return shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Size.ToString();
                        else if (pptEnu == PptSlideFindEnum.SlideFontName)
                            return shape.TextFrame.TextRange.Font.Name;
                        else if (pptEnu == PptSlideFindEnum.Spacing)
                            return shape.TextFrame2.TextRange.Font.Spacing.ToString();
                        else if (pptEnu == PptSlideFindEnum.SlideFontName_FarEast)
                            return shape.TextFrame.TextRange.Font.NameFarEast;
                        else if (pptEnu == PptSlideFindEnum.FontOrientation)
                            return shape.TextFrame.Orientation.ToString();
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontName)
                            return shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Name;
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontName_FarEast)
                            return shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.NameFarEast;
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontUnderline)
                            return shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Underline == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontShadow)
                            return shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Shadow == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontBold)
                            return shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Bold.Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                        else if (pptEnu == PptSlideFindEnum.SlideFontColor)
                            return shape.TextFrame.TextRange.Font.Color.RGB.ToString();
                        else if (pptEnu == PptSlideFindEnum.SlidePartFontColor)
                            return shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Color.RGB.ToString();
                        else if (pptEnu == PptSlideFindEnum.SlideParaAlignment)
                            return shape.TextFrame.TextRange.Find(findText.ToLower(), 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.Alignment.ToString();
                        else if (pptEnu == PptSlideFindEnum.SlideFontBold)
                            return shape.TextFrame.TextRange.Font.Bold.Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                        else if (pptEnu == PptSlideFindEnum.SlideParaIndentLevel)
                            return shape.TextFrame.TextRange.Find(findText.ToLower(), 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Paragraphs(-1, -1).IndentLevel.ToString();
                    }
                }
            }
            // Reached when the frame has no text, its text lacks findText, or pptEnu had no branch
            // above.
            if (shape.HasTable == Microsoft.Office.Core.MsoTriState.msoTrue)//是否包含表
            {
                int columnCount = shape.Table.Columns.Count;
                int rowCount = shape.Table.Rows.Count;
                // Cells are visited row by row from index 1, and the first cell whose text
                // contains findText decides the result even when a later cell would also match.
                for (int tabRow = 1; tabRow <= rowCount; tabRow++)
                {
                    for (int tabCol = 1; tabCol <= columnCount; tabCol++)
                    {
                        // Unlike the frame path there is no HasText check here, so an empty cell
                        // fails the containment test unless findText is itself empty.
                        if (shape.Table.Cell(tabRow, tabCol).Shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                        {
                            string shapeText = shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Text;
                            if (shapeText.ToLower().Contains(findText.ToLower()))
                            {
                                // Applies the same property mapping as the frame path, to the
                                // matched cell's text range.
                                if (pptEnu == PptSlideFindEnum.SlideFontSize)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Font.Size.ToString();
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontSize)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Size.ToString();
                                else if (pptEnu == PptSlideFindEnum.SlideFontName)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Font.Name;
                                else if (pptEnu == PptSlideFindEnum.Spacing)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame2.TextRange.Font.Spacing.ToString();
                                else if (pptEnu == PptSlideFindEnum.SlideFontName_FarEast)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Font.NameFarEast;
                                else if (pptEnu == PptSlideFindEnum.FontOrientation)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.Orientation.ToString();
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontName)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Name;
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontName_FarEast)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.NameFarEast;
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontUnderline)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Underline == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontShadow)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Shadow == Microsoft.Office.Core.MsoTriState.msoTrue ? "true" : "false";
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontBold)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Bold.Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                                else if (pptEnu == PptSlideFindEnum.SlideFontColor)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Font.Color.RGB.ToString();
                                else if (pptEnu == PptSlideFindEnum.SlidePartFontColor)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText, 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Font.Color.RGB.ToString();
                                else if (pptEnu == PptSlideFindEnum.SlideParaAlignment)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText.ToLower(), 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).ParagraphFormat.Alignment.ToString();
                                else if (pptEnu == PptSlideFindEnum.SlideFontBold)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Font.Bold.Equals(Microsoft.Office.Core.MsoTriState.msoTrue) ? "true" : "false";
                                else if (pptEnu == PptSlideFindEnum.SlideParaIndentLevel)
                                    return shape.Table.Cell(tabRow, tabCol).Shape.TextFrame.TextRange.Find(findText.ToLower(), 0, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoFalse).Paragraphs(-1, -1).IndentLevel.ToString();
                            }
                        }
                    }
                }

            }
            // No text frame or table cell matched, or pptEnu had no branch for the matched text.
            return string.Empty;
        }

    }
}
