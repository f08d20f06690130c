/*
 * Reads a table- or OLE-related property from a PowerPoint presentation opened through COM and
 * returns it as a string answer for marking. GetKsAnswer parses the configured property key into
 * PptTableEnum and validates the slide number. It then dispatches to a branch that finds the
 * TableNum-th table or a matching OLE object on that slide, and writes KsAnswerTxt,
 * KsAnswerDescription or ErrInfo on one KsAnswerOfString. The private helpers handle cell text,
 * cell font and border properties, shapes inside an embedded presentation, and the table list for
 * the Cell_Props branch. All branches read their selectors from base-class members (SlideNum,
 * TableNum, Row, Col, CellsType, Count, LinkedExcelName and Define1 to Define3), so these must be
 * set before the call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswerType;
using TALVEVEX.DorsaLin.MsOffice.MsOfficeCommon;
using Microsoft.Office.Interop.PowerPoint;

using Microsoft.Office.Core;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.PowerPoint.Com
{
    /// <summary>
    /// Binds the table-parameter base class to the PowerPoint COM object model; slides, shapes,
    /// rows and columns are all addressed with 1-based COM indices.
    /// </summary>
    public class PptParseParamOfTableCom : PptParseParam.AbstractPptParseParamOfTable
    {
        /// <summary>
        /// Expects obj to be a live presentation; any other type throws instead of returning an
        /// error answer, and scoringResourcePath is not read. Checks run in a fixed order: property
        /// key, then slide count, then TableNum against the total shape count. The first failure
        /// returns with only ErrInfo set.
        /// </summary>
        public override DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            MSPowerPoint._Presentation pres = obj as MSPowerPoint._Presentation;
            if (pres == null)
            {
                throw new IllegalMarkParamException("PptParseParamOfTableCom", "不是要求的MSPowerPoint._Presentation类型！");
            }
            PptTableEnum tableType = PptTableEnum.NotSupport;
            try
            {
                // Parsing ignores case, so a key such as "hastable" still selects HasTable.
                tableType = (PptTableEnum)Enum.Parse(typeof(PptTableEnum), this.OpvbKey.PropKey, true);  //指定的属性
            }
            catch (Exception)
            {
                // A missing or unknown key makes Enum.Parse throw; the catch turns that into
                // NotSupport, so the caller receives an error answer instead of an exception.
                tableType = PptTableEnum.NotSupport;
            }

            // One answer object serves every branch; each branch fills its text, description or
            // error, and most return it as soon as they have a result.
            KsAnswerOfString answer = new KsAnswerOfString();
            if (tableType == PptTableEnum.NotSupport)
            {
                answer.ErrInfo = "不支持的属性类型！";
                return answer;
            }
            else if (pres.Slides.Count < this.SlideNum)
            {
                // SlideNum is 1-based: with three slides, SlideNum 3 passes this check and 4 stops
                // here.
                answer.ErrInfo = "考生幻灯片个数小于指定的参数！";
                return answer;
            }

            Slide slide = pres.Slides[this.SlideNum];
            int shSum = slide.Shapes.Count; //当前Slide中所有图形的个数
            //如果指定的表格数大于总表格数
            if (this.TableNum > shSum)
            {

                // TableNum is compared with the number of all shapes, not only tables, so this is
                // only a coarse bound. A TableNum of -1 always passes it, and the linked-object
                // and table-property branches below rely on that.
                answer.ErrInfo = "未在指定的位置找到表格！";

                return answer;
            }


            string msg = string.Empty;
            // Cell, HasTable, TableHeight and TableWidth share this entry. Cell is handed to
            // findPptTableCellContent, while the other three search the slide here.
            if (tableType == PptTableEnum.Cell || tableType == PptTableEnum.HasTable
                || tableType == PptTableEnum.TableHeight || tableType == PptTableEnum.TableWidth
                )
            {
                if (tableType != PptTableEnum.Cell)
                {// 与word不同，图形没有rang 概念无法位置
                    // Only shapes whose HasTable is true are counted, so TableNum is a position
                    // among tables, not among shapes. On a slide holding title, table, picture,
                    // table, TableNum 2 stops at shape 4.
                    int tblCount = 0; //Ppt中的图形个数是所有Slide上的，需要压入与判断
                    for (int j = 1; j <= shSum; j++)//图形从1开始
                    {
                        if (slide.Shapes[j].HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                        {
                            tblCount++;
                            if (tblCount == TableNum)
                            {
                                Microsoft.Office.Interop.PowerPoint.Table tbl = slide.Shapes[j].Table;

                                if (tableType == PptTableEnum.HasTable)
                                {
                                    // Row and Col act here as minimum sizes. A 3x4 table gives
                                    // "true" for Row 2 and Col 4, and "false" for Row 5, with the
                                    // actual size written into the description either way.
                                    int rowNnum = tbl.Rows.Count; //表格行区
                                    int colNum = tbl.Columns.Count; //表格列数

                                    //与94标准库中word和wps结果一致
                                    if (this.Row <= rowNnum && this.Col <= colNum)
                                    {
                                        answer.KsAnswerDescription = "找到表格,表格行列数为:'" + rowNnum + "*" + colNum + "'。";
                                        answer.KsAnswerTxt = "true";
                                    }
                                    else
                                    {
                                        answer.KsAnswerDescription = "找到表格但不符合要求,表格行列数为:'" + rowNnum + "*" + colNum + "'。";
                                        answer.KsAnswerTxt = "false";
                                    }

                                }
                                else if (tableType == PptTableEnum.TableHeight)
                                {
                                    // Height and width come from the shape that holds the table,
                                    // not from the Table object, in points as COM reports them.
                                    answer.KsAnswerTxt = slide.Shapes[j].Height.ToString();
                                }
                                else if (tableType == PptTableEnum.TableWidth)
                                {
                                    answer.KsAnswerTxt = slide.Shapes[j].Width.ToString();
                                }

                                return answer;
                            }
                        }
                    }

                    // Reached only when fewer than TableNum shapes on the slide contain tables.
                    answer.ErrInfo = "未在指定的位置找到表格！";

                }
                else
                {
                    // The helper repeats the slide and shape-count checks itself. Its text is
                    // empty when the table or cell is not found, and msg is set only by those two
                    // checks.
                    string cellTxt = findPptTableCellContent(pres, SlideNum, TableNum, Row, Col, out msg);

                    answer.KsAnswerTxt = cellTxt;
                    answer.KsAnswerDescription = msg;

                }

            }
            else if (tableType == PptTableEnum.Cell_LineStyleVisible)
            {
                int tblCount = 0; //Ppt中的图形个数是所有Slide上的，需要压入与判断
                for (int j = 1; j <= shSum; j++)//图形从1开始
                {
                    if (slide.Shapes[j].HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                    {
                        tblCount++;
                        if (tblCount == TableNum)
                        {
                            Microsoft.Office.Interop.PowerPoint.Table tbl = slide.Shapes[j].Table;

                            // The chosen border of cell (Row, Col) is read late-bound. Visible is
                            // multiplied by -1, so a Visible of -1 is reported as "1" and 0 as
                            // "0".
                            answer.KsAnswerTxt = ((tbl.Cell(Row, Col).Borders[this.CellsType] as dynamic).Visible * -1).ToString();

                            return answer;
                        }
                    }
                }

                answer.ErrInfo = "未找到指定表格!";
            }
            else if (tableType == PptTableEnum.Cell_LineProps)
            {
                int tblCount = 0; //Ppt中的图形个数是所有Slide上的，需要压入与判断
                for (int j = 1; j <= shSum; j++)//图形从1开始
                {
                    if (slide.Shapes[j].HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                    {
                        tblCount++;
                        if (tblCount == TableNum)
                        {
                            Microsoft.Office.Interop.PowerPoint.Table tbl = slide.Shapes[j].Table;

                            // The border object is passed on untyped; GetCellLineProps reads it
                            // late-bound and formats only the parts named in Define1.
                            object borderLinePpt = tbl.Cell(Row, Col).Borders[this.CellsType];
                            answer.KsAnswerTxt = GetCellLineProps(borderLinePpt);

                            return answer;
                        }
                    }
                }
                answer.ErrInfo = "未找到指定表格!";
            }
            else if (tableType == PptTableEnum.IsSameOfCellStyle_Bevel)
            {
                int tblCount = 0; //Ppt中的图形个数是所有Slide上的，需要压入与判断
                for (int j = 1; j <= shSum; j++)//图形从1开始
                {
                    if (slide.Shapes[j].HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                    {
                        tblCount++;
                        if (tblCount == TableNum)
                        {
                            Microsoft.Office.Interop.PowerPoint.Table tbl = slide.Shapes[j].Table;

                            int rowNum = tbl.Rows.Count; //表格行区
                            int colNum = tbl.Columns.Count; //表格列数
                            // cellNum counts every cell, while cells without a text frame are
                            // never counted, so one such cell makes a full match impossible.
                            int cellNum = rowNum * colNum;
                            int tmpNumOfBevelTop = 0;
                            int tmpNumOfBevelBottom = 0;

                            // Both reference bevels start as none but are replaced by the first
                            // cell with a text frame before any comparison happens.
                            MsoBevelType BevelBottom = MsoBevelType.msoBevelNone;
                            MsoBevelType BevelTop = MsoBevelType.msoBevelNone;

                            for (int i = 1; i <= rowNum; i++)
                            {
                                for (int j2 = 1; j2 <= colNum; j2++)
                                {
                                    Cell cell = tbl.Cell(i, j2);
                                    if (cell.Shape.HasTextFrame == MsoTriState.msoTrue)
                                    {


                                        // Both counters rise together in this branch, so only the
                                        // first cell with a text frame sets the reference bevels
                                        // and counts itself once. Every later cell is compared
                                        // with that reference.
                                        if (tmpNumOfBevelTop == 0 || tmpNumOfBevelBottom == 0)
                                        {
                                            BevelBottom = cell.Shape.TextFrame2.ThreeD.BevelBottomType; //下边缘
                                            BevelTop = cell.Shape.TextFrame2.ThreeD.BevelTopType; //上边缘
                                            tmpNumOfBevelTop++;
                                            tmpNumOfBevelBottom++;
                                        }
                                        else
                                        {
                                            //字符串为整数计数处理
                                            if (BevelTop.Equals(cell.Shape.TextFrame2.ThreeD.BevelTopType))
                                            {
                                                tmpNumOfBevelTop++;
                                            }
                                            if (BevelBottom.Equals(cell.Shape.TextFrame2.ThreeD.BevelBottomType))
                                            {
                                                tmpNumOfBevelBottom++;
                                            }

                                        }
                                    }
                                }
                            }

                            // The answer is "true" when either the bottom or the top bevel matched
                            // in all cells. In a 2x3 table cellNum is 6, so six equal top bevels
                            // are enough even when the bottom bevels differ.
                            if (tmpNumOfBevelBottom == cellNum || tmpNumOfBevelTop == cellNum)
                            {
                                answer.KsAnswerTxt = "true";
                            }
                            else
                            {
                                answer.KsAnswerTxt = "false";
                            }

                            return answer;
                        }
                    }
                }
                answer.ErrInfo = "未找到指定表格!";
            }
            else if (tableType == PptTableEnum.TableCellBevelBottomStyle
                || tableType == PptTableEnum.TableCellBevelTopStyle)
            {
                int tblCount = 0;  //Ppt中的图形个数是所有Slide上的，需要压入与判断
                for (int j = 1; j <= shSum; j++)//图形从1开始
                {
                    if (slide.Shapes[j].HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                    {
                        tblCount++;
                        if (tblCount == TableNum)
                        {
                            Microsoft.Office.Interop.PowerPoint.Table tbl = slide.Shapes[j].Table;

                            int rowNum = tbl.Rows.Count; //表格行区
                            int colNum = tbl.Columns.Count; //表格列数
                            // Unlike the property branches further down, this one checks Row and
                            // Col against the table size and puts the real size into the error
                            // text.
                            if (Row > rowNum || Col > colNum)
                            {
                                answer.ErrInfo = "未找到指定表格!表格行列数为:'" + rowNum + "*" + colNum + "'。";
                                return answer;
                            }
                            if (tbl.Cell(Row, Col).Shape.HasTextFrame == MsoTriState.msoTrue)
                            {
                                if (tableType == PptTableEnum.TableCellBevelBottomStyle)
                                {
                                    // Concatenating with an empty string turns the bevel enum into
                                    // its member name.
                                    answer.KsAnswerTxt = tbl.Cell(Row, Col).Shape.TextFrame2.ThreeD.BevelBottomType + "";
                                }
                                else if (tableType == PptTableEnum.TableCellBevelTopStyle)
                                {
                                    answer.KsAnswerTxt = tbl.Cell(Row, Col).Shape.TextFrame2.ThreeD.BevelTopType + "";
                                }

                            }
                            else
                            {
                                // A cell shape without a text frame has no 3-D text settings to
                                // read, so an error is returned instead.
                                answer.ErrInfo = "未得到单元格的凹凸效果值";
                            }
                            return answer;
                        }
                    }
                }
                answer.ErrInfo = "未找到指定表格!";
            }
            else if (tableType == PptTableEnum.IsExistsLinkedOleExcelTable)
            {
                //是否存在链接excel表格，其它
                for (int k = 1; k <= slide.Shapes.Count; k++)
                {
                    // Every shape on the slide is scanned and the first match wins. A linked OLE
                    // object counts when its source path contains LinkedExcelName.
                    if (slide.Shapes[k].Type == MsoShapeType.msoLinkedOLEObject)
                    {
                        if (slide.Shapes[k].LinkFormat != null)
                        {
                            if (slide.Shapes[k].LinkFormat.SourceFullName.Contains(this.LinkedExcelName))
                            {
                                answer.KsAnswerTxt = "true";
                                answer.KsAnswerDescription = "找到链接的OLE对象";
                                return answer;
                            }
                        }
                    }
                    else if (slide.Shapes[k].Type == MsoShapeType.msoEmbeddedOLEObject)
                    {//嵌入对象
                        if (slide.Shapes[k].OLEFormat != null && !string.IsNullOrEmpty(slide.Shapes[k].OLEFormat.ProgID))
                        {
                            // An embedded object counts when its ProgID contains Excel.Sheet; both
                            // sides are lowercased, so case is ignored. If no shape matches, this
                            // branch sets neither text nor error, and the shared return hands back
                            // the answer as created.
                            if (slide.Shapes[k].OLEFormat.ProgID.ToLower().Contains("Excel.Sheet".ToLower()))
                            {
                                answer.KsAnswerTxt = "true";
                                answer.KsAnswerDescription = "找到wdInlineShapeEmbeddedOLEObject类型的表格";
                                return answer;
                            }
                        }
                    }
                }


            }
            else if (tableType == PptTableEnum.IsExistsLinkedOleObject)
            {
                //是否存在链接或嵌入的对象
                for (int k = 1; k <= slide.Shapes.Count; k++)
                {
                    // Same scan as the Excel-table branch, except that an embedded object matches
                    // when its ProgID contains LinkedExcelName, compared case-sensitively, instead
                    // of a fixed Excel ProgID.
                    if (slide.Shapes[k].Type == MsoShapeType.msoLinkedOLEObject)
                    {
                        if (slide.Shapes[k].LinkFormat != null)
                        {
                            if (slide.Shapes[k].LinkFormat.SourceFullName.Contains(this.LinkedExcelName))
                            {
                                answer.KsAnswerTxt = "true";
                                answer.KsAnswerDescription = "找到链接的OLE对象";
                                return answer;
                            }
                        }
                    }
                    else if (slide.Shapes[k].Type == MsoShapeType.msoEmbeddedOLEObject)
                    {
                        if (slide.Shapes[k].OLEFormat != null && !string.IsNullOrEmpty(slide.Shapes[k].OLEFormat.ProgID))
                        {
                            if (slide.Shapes[k].OLEFormat.ProgID.Contains(this.LinkedExcelName))
                            {                                    //嵌入对象
                                answer.KsAnswerTxt = "true";
                                answer.KsAnswerDescription = "找到wdInlineShapeEmbeddedOLEObject类型的对象";
                                return answer;
                            }
                        }
                    }
                }
            }
            else if (tableType == PptTableEnum.GetPptOleObjectSildeSize)
            { //嵌入的ppt的幻灯片尺寸
                for (int k = 1; k <= slide.Shapes.Count; k++)
                {
                    // Only the first embedded object whose ProgID contains "PowerPoint" is used.
                    // If there is none, the branch sets no text or error.
                    if (slide.Shapes[k].Type == MsoShapeType.msoEmbeddedOLEObject)
                    {
                        if (slide.Shapes[k].OLEFormat != null && !string.IsNullOrEmpty(slide.Shapes[k].OLEFormat.ProgID))
                        {
                            if (slide.Shapes[k].OLEFormat.ProgID.Contains("PowerPoint"))
                            {
                                // OLEFormat.Object is read late-bound as the embedded
                                // presentation, and its PageSetup.SlideSize is returned as text.
                                answer.KsAnswerTxt = slide.Shapes[k].OLEFormat.Object.PageSetup.SlideSize.ToString();
                                answer.KsAnswerDescription = "嵌入的ppt的幻灯片尺寸";
                                return answer;
                            }
                        }
                    }
                }
            }

            else if (tableType == PptTableEnum.IsExistsPptOleObjectPics
                || tableType == PptTableEnum.PptOleObjectBgFillType || tableType == PptTableEnum.PptOleObjectBgFillForeColor
                || tableType == PptTableEnum.PptOleObjectShapeProps)
            {
                for (int k = 1; k <= slide.Shapes.Count; k++)
                {
                    // Only the first embedded PowerPoint object on the slide is examined: every
                    // path inside returns, so later embedded objects are never reached.
                    if (slide.Shapes[k].Type == MsoShapeType.msoEmbeddedOLEObject)
                    {
                        if (slide.Shapes[k].OLEFormat != null && !string.IsNullOrEmpty(slide.Shapes[k].OLEFormat.ProgID)
                            && slide.Shapes[k].OLEFormat.ProgID.Contains("PowerPoint"))
                        {
                            dynamic oleObject = slide.Shapes[k].OLEFormat.Object;

                            int nSlidesCountOfOleObj = oleObject.Slides.Count;
                            // Define1 picks the slide inside the embedded presentation and
                            // defaults to 1 when empty; a non-numeric Define1 makes
                            // Convert.ToInt32 throw. With two embedded slides, Define1 "3" returns
                            // the error below.
                            int specIndex = string.IsNullOrEmpty(Define1) ? 1 : Convert.ToInt32(Define1); //要求的幻灯片序号
                            if (specIndex > nSlidesCountOfOleObj)
                            {
                                answer.ErrInfo = "未找到指定参数下的嵌入Ppt对象";
                                return answer;
                            }

                            // Assigning the dynamic result to a typed Slide lets the branches
                            // below use the typed interop members.
                            MSPowerPoint.Slide sildeOfOleObj = oleObject.Slides[specIndex];

                            if (tableType == PptTableEnum.IsExistsPptOleObjectPics)
                            {
                                foreach (MSPowerPoint.Shape vshape in sildeOfOleObj.Shapes)
                                {
                                    // A shape counts as a picture when it is a picture or linked
                                    // picture, or a placeholder holding one. The first such shape
                                    // ends the search with "true".
                                    if (vshape.Type == MsoShapeType.msoPicture
                                        || vshape.Type == MsoShapeType.msoLinkedPicture
                                        || (vshape.Type == MsoShapeType.msoPlaceholder
                                        && (vshape.PlaceholderFormat.ContainedType == MsoShapeType.msoPicture
                                        || vshape.PlaceholderFormat.ContainedType == MsoShapeType.msoLinkedPicture)))
                                    {
                                        answer.KsAnswerTxt = "true";
                                        return answer;
                                    }
                                }
                                answer.ErrInfo = "未找到嵌入对象中指定幻灯片中的图片";
                            }
                            else if (tableType == PptTableEnum.PptOleObjectBgFillType)
                            {
                                // Fill type and foreground colour come from that slide's
                                // background and are turned into text by concatenation, the colour
                                // as its RGB integer.
                                answer.KsAnswerTxt = sildeOfOleObj.Background.Fill.Type + "";
                            }
                            else if (tableType == PptTableEnum.PptOleObjectBgFillForeColor)
                            {
                                answer.KsAnswerTxt = sildeOfOleObj.Background.Fill.ForeColor.RGB + "";
                            }
                            else if (tableType == PptTableEnum.PptOleObjectShapeProps)
                            {
                                // Shape properties are delegated entirely, so the helper's own
                                // answer is returned instead of the one built here.
                                return GetPptOleObjShpAttr(sildeOfOleObj);
                            }

                            return answer;
                        }
                    }
                }
                answer.ErrInfo = "未找到考生作答的嵌入对象！";
            }

            else if (tableType == PptTableEnum.GetLinkedOLEObjectName)
            {
                // -1 means unset here. The instance's TableNum is overwritten, so it stays 1 for
                // any later call on the same object.
                if (TableNum == -1)
                {
                    TableNum = 1; //没有时默认为1
                }
                int olCount = 0;
                for (int k = 1; k <= slide.Shapes.Count; k++)
                {
                    // Linked OLE objects are counted on their own, so TableNum is a position among
                    // linked objects, and the TableNum-th one returns its source path. With no
                    // match, or a null LinkFormat on that object, no text or error is set.
                    if (slide.Shapes[k].Type == MsoShapeType.msoLinkedOLEObject)
                    {
                        olCount++;
                        if (olCount != TableNum) continue;
                        if (slide.Shapes[k].LinkFormat != null)
                        {
                            answer.KsAnswerTxt = slide.Shapes[k].LinkFormat.SourceFullName;
                            return answer;
                        }
                    }
                }
            }
            else if (tableType == PptTableEnum.TableCellHorizontalAlign
              || tableType == PptTableEnum.TableCellVerticalAlign
              || tableType == PptTableEnum.TableStyle
              || tableType == PptTableEnum.TableStyleOptions_BandedRows
              || tableType == PptTableEnum.TableStyleOptions_BandedColumns
              || tableType == PptTableEnum.TableStyleOptions_HeaderRow
              || tableType == PptTableEnum.CellSize
              || tableType == PptTableEnum.RowHeight
              || tableType == PptTableEnum.TableBackgroundFillType
              || tableType == PptTableEnum.TblColumnWidth
              || tableType == PptTableEnum.CellFontProps
              )
            {
                // A TableNum of -1 selects the first table: the condition is already true at the
                // first HasTable shape, and every case below returns there.
                int tblCount = 0; //Ppt中的图形个数是所有Slide上的，需要判断是否是同一Slide上的
                for (int j = 1; j <= shSum; j++)//图形从1开始
                {
                    if (slide.Shapes[j].HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                    {
                        tblCount++;
                        if (tblCount == TableNum || TableNum == -1)
                        {
                            Microsoft.Office.Interop.PowerPoint.Table tbl = slide.Shapes[j].Table;

                            if (tableType == PptTableEnum.TableCellHorizontalAlign)
                            {
                                // Alignment and VerticalAnchor are enums, which concatenation
                                // turns into member names.
                                answer.KsAnswerTxt = tbl.Cell(Row, Col).Shape.TextFrame.TextRange.ParagraphFormat.Alignment + "";//水平对齐方式
                            }
                            else if (tableType == PptTableEnum.TableCellVerticalAlign)
                            {
                                answer.KsAnswerTxt = tbl.Cell(Row, Col).Shape.TextFrame.VerticalAnchor + "";//垂直对齐方式
                            }
                            else if (tableType == PptTableEnum.TableStyle)
                            {
                                answer.KsAnswerTxt = tbl.Style.Name;//表格样式
                            }
                            else if (tableType == PptTableEnum.CellSize)
                            {
                                answer.KsAnswerTxt = tbl.Cell(Row, Col).Shape.TextFrame.TextRange.Font.Size + "";//单元格字体大小  
                            }
                            else if (tableType == PptTableEnum.CellFontProps)
                            {
                                // Font properties go through GetCellFontProps, which returns its
                                // own answer object.
                                return GetCellFontProps(tbl.Cell(Row, Col));
                            }
                            else if (tableType == PptTableEnum.RowHeight)
                            {
                                // Row and Col index the Rows and Columns collections directly,
                                // both 1-based.
                                answer.KsAnswerTxt = tbl.Rows[Row].Height + "";//单元格行高
                            }
                            else if (tableType == PptTableEnum.TblColumnWidth)
                            {
                                answer.KsAnswerTxt = tbl.Columns[Col].Width + "";//单元格列宽
                            }

                            else if (tableType == PptTableEnum.TableStyleOptions_BandedRows)
                            {
                                answer.KsAnswerTxt = tbl.HorizBanding.ToString(); //是否隔行底纹
                            }
                            else if (tableType == PptTableEnum.TableStyleOptions_BandedColumns)
                            {
                                answer.KsAnswerTxt = tbl.VertBanding.ToString(); //是否是隔列底纹
                            }
                            else if (tableType == PptTableEnum.TableStyleOptions_HeaderRow)
                            {
                                answer.KsAnswerTxt = tbl.FirstRow.ToString(); //是否标题行
                            }
                            else if (tableType == PptTableEnum.TableBackgroundFillType)
                            {
                                // This is the background fill type of the whole table, converted
                                // to text by concatenation.
                                answer.KsAnswerTxt = tbl.Background.Fill.Type + ""; //表格填充色类型
                            }

                            return answer;
                        }
                    }
                }
                answer.ErrInfo = "未找到指定表格!";
            }
            else if (tableType == PptTableEnum.Cell_Props)
                {
                string ksMsg = "";
                string caption = "";
                string value = "";
                // GetTables yields one table for a positive TableNum, every table on the slide for
                // -1, and none when the slide has fewer tables than TableNum.
                IList<MSPowerPoint.Table> oleTables = GetTables(slide);
                if (oleTables.Count > 0)
                {
                    foreach (var ovTbl in oleTables)
                    {
                        Table oleTable = ovTbl;
                        //判断设定的单元格范围是否大于表格的实际单元格
                        if (IsExsitCell(oleTable))
                        {
                            MSPowerPoint.Cell oleCell = oleTable.Cell(Row, Col);
                            // The fill part is added whenever Define1 contains the fill keyword.
                            // Mixed, textured and picture fills become fixed labels; any other
                            // fill type gives its foreground RGB followed by '|'.
                            if (Define1.Contains("填充色"))
                            {
                                switch (oleCell.Shape.Fill.Type)
                                {
                                    case MsoFillType.msoFillMixed:
                                        ksMsg += "无填充";
                                        break;
                                    case MsoFillType.msoFillTextured:
                                        ksMsg += "纹理填充";
                                        break;
                                    case MsoFillType.msoFillPicture:
                                        ksMsg += "图片填充";
                                        break;
                                    default:
                                        ksMsg += string.Format("填充：{0}|", oleCell.Shape.Fill.ForeColor.RGB.ToString());
                                        break;
                                }
                            }

                            // At most one of the font name, bold and colour keywords is used,
                            // checked in that order. Its break leaves the foreach, so only the
                            // first table containing the cell adds font data. A Define1 with only
                            // the fill keyword keeps looping and collects fill text from every
                            // matching table.
                            if (Define1.Contains("字体"))
                            {
                                ksMsg += string.Format("字体：{0}|", oleCell.Shape.TextFrame.TextRange.Font.Name);
                                break;
                            }
                            else if (Define1.Contains("加粗"))
                            {
                                ksMsg += string.Format("加粗：{0}|", oleCell.Shape.TextFrame.TextRange.Font.Bold);
                                break;
                            }
                            else if (Define1.Contains("颜色"))
                            {
                                ksMsg += string.Format("颜色：{0}|", oleCell.Shape.TextFrame.TextRange.Font.Color.RGB);
                                break;
                            }
                        }
                    }
                    // Leading and trailing '|' are stripped. With Define1 asking for fill and
                    // font, an RGB of 255 and font Arial give "填充：255|字体：Arial".
                    answer.KsAnswerTxt = ksMsg.Trim('|');
                }
                else
                {
                    answer.ErrInfo = "未找到指定表格!";
                }
            }
            // This return is reached by the Cell branch and by any branch that found nothing
            // without returning early.
            return answer;
        }

        /// <summary>
        ///  根据参数返回单元格某个属性
        /// </summary>
        /// <param name="cell"></param>
        /// <returns></returns>
        private IKsAnswer GetCellFontProps(Microsoft.Office.Interop.PowerPoint.Cell cell)
        {
            KsAnswerOfString answer = new KsAnswerOfString();
            StringBuilder propMsg = new StringBuilder();
            // Define1 names the font property to read, so an empty or whitespace value is reported
            // as an error.
            if (string.IsNullOrWhiteSpace(Define1))
            {
                answer.ErrInfo = "Define1参数没有定义！";
                return answer;
            }

            var font = cell.Shape.TextFrame.TextRange.Font;
            string fontprop = "";//字体属性不能取：NameFarEast、NameComplexScript、NameOther、UnderlineColor、NameAscii

            //color类是个对象，RGB为值所有特殊处理
            if (Define1.ToLowerInvariant().Contains("Color".ToLowerInvariant()))
            {
                // Any Define1 that contains "color" in any case reads Font.Color.RGB, so "Color"
                // and "FontColor" both return the RGB integer as text.
                fontprop = font.Color.RGB + "";
            }
            else
            {
                // Every other name is passed with the font object to
                // OfficeParseUtils.GetObjPropValueByReflection, and its string result becomes the
                // answer unchanged.
                fontprop = OfficeParseUtils.GetObjPropValueByReflection(Define1, font);
            }
            answer.KsAnswerTxt = fontprop;
            return answer;
        }
       
        //得到表格集合
        private List<MSPowerPoint.Table> GetTables(MSPowerPoint.Slide slide)
        {
            List<MSPowerPoint.Table> pTable = new List<MSPowerPoint.Table>();
            int j = 0; //计数在同一Slide下的图形
            foreach (MSPowerPoint.Shape shape in slide.Shapes)
            {
                if (shape.HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                {
                    j++;
                    // The counter runs over table shapes only. TableNum -1 adds every table, a
                    // positive value adds at most the table at that position, and a TableNum
                    // beyond the table count yields an empty list.
                    if (j == TableNum || TableNum == -1)//Ppt里TableNum是从1开始
                    {
                        pTable.Add(shape.Table);
                    }
                }
            }
            return pTable;

        }

        private bool IsExsitCell(MSPowerPoint.Table tbl)
        {
            bool exsitCell = false;
            // The size check runs first. The Cell call is then attempted, and any exception it
            // throws is swallowed, leaving the result false.
            if (tbl.Rows.Count >= Row && tbl.Columns.Count >= Col)
            {
                try
                {
                    var cell = tbl.Cell(Row, Col);
                    exsitCell = true;
                }
                catch
                {

                }

            }
            return exsitCell;
        }
        /// <summary>
        /// 返回找到的内容
        /// </summary>
        /// <param name="objPres"></param>
        /// <param name="slideNum"></param>
        /// <param name="tableNum"></param>
        /// <param name="tblRow"></param>
        /// <param name="tblCol"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private string findPptTableCellContent(MSPowerPoint._Presentation objPres,int slideNum,int tableNum,int tblRow,int tblCol, out string msg)
        {
            // msg stays empty on success, and also when the table or cell is missing; only the
            // slide-count and shape-count checks set it.
            msg = string.Empty;
            string cellTxt = string.Empty;

            //如果指定的幻片尺数大于实际的总幻片数          
            if (objPres.Slides.Count < slideNum)
            {
                msg = "考生幻灯片个数小于给定参数，未找到表格";
                return cellTxt;
            }

            Slide slide = objPres.Slides[slideNum];
            int intCountF = slide.Shapes.Count; //当前Slide中所有图形的个数

            // As in GetKsAnswer, tableNum is compared with the number of all shapes, which is only
            // a coarse upper bound.
            if (tableNum > intCountF)
            {

                msg = "未在指定的位置找到表格";
                return cellTxt;
            }


            int j = 0; //计数在同一Slide下的图形
            for (int i = 1; i <= intCountF; i++)//图形从1开始
            {
                if (slide.Shapes[i].HasTable == MsoTriState.msoTrue) //必须HasTable =  True
                {
                    j++;
                    // Only the tableNum-th table among the slide's table shapes is inspected. A
                    // cell outside the table, or one without a text frame, falls through to the
                    // empty result.
                    if (j == tableNum)
                    {
                        Microsoft.Office.Interop.PowerPoint.Table tbl = slide.Shapes[i].Table;

                        int rowNnum = tbl.Rows.Count; //表格行区
                        int colNum = tbl.Columns.Count; //表格列数

                        if (tblRow <= rowNnum && tblCol <= colNum)
                        {
                            if (tbl.Cell(tblRow, tblCol).Shape.HasTextFrame == MsoTriState.msoTrue) //必须HasTextFrame =  True
                            {
                                // The cell's whole text frame text is returned.
                                return tbl.Cell(tblRow, tblCol).Shape.TextFrame.TextRange.Text;
                            }

                           
                        }
                    }
                }
            }

            return cellTxt;
        }

        private IKsAnswer GetPptOleObjShpAttr(Slide slide)
        {
            KsAnswerOfString answer = new KsAnswerOfString();

            int j = 0; //计数策定类型的形状
            // With Define2 empty, the wanted type stays msoShapeTypeMixed. Otherwise it is parsed
            // case-insensitively from a member name such as msoPicture, and an unknown name throws
            // from Enum.Parse.
            MsoShapeType specShpType = MsoShapeType.msoShapeTypeMixed ;
            if (!string.IsNullOrEmpty(this.Define2))
            {
                specShpType = (MsoShapeType)Enum.Parse(typeof(MsoShapeType),this.Define2,true);
            }
            foreach (MSPowerPoint.Shape shape in slide.Shapes)
            {
                // A placeholder also counts when its contained type matches, so a picture
                // placeholder is found when looking for msoPicture. Short-circuiting means
                // PlaceholderFormat is only read on placeholders.
                if (specShpType == shape.Type || (shape.Type == MsoShapeType.msoPlaceholder  && specShpType == shape.PlaceholderFormat.ContainedType))
                {
                    j++;
                    // Count is the position among matching shapes: with Count 2, the first match
                    // is skipped and the second is used.
                    if (j == Count)
                    {
                        // Define3 names the property, compared ignoring case. Colours come back as
                        // RGB integers, positions and sizes as numbers in text, and an
                        // unrecognised Define3 returns the answer without text.
                        if ("ForeColor".Equals(this.Define3, StringComparison.OrdinalIgnoreCase))
                        {
                            answer.KsAnswerTxt = shape.Fill.ForeColor.RGB + "";
                        }
                        else if ("BackColor".Equals(this.Define3, StringComparison.OrdinalIgnoreCase))
                        {
                            answer.KsAnswerTxt = shape.Fill.BackColor.RGB + "";
                        }
                        else if ("FillType".Equals(this.Define3, StringComparison.OrdinalIgnoreCase))
                        {
                            answer.KsAnswerTxt = shape.Fill.Type + "";
                        }
                        else if ("Left".Equals(this.Define3, StringComparison.OrdinalIgnoreCase))
                        {
                            answer.KsAnswerTxt = shape.Left + "";
                        }
                        else if ("Top".Equals(this.Define3, StringComparison.OrdinalIgnoreCase)
                             )
                        {
                            answer.KsAnswerTxt = shape.Top + "";
                        }
                        else if ("Width".Equals(this.Define3, StringComparison.OrdinalIgnoreCase)
                              )
                        {
                            answer.KsAnswerTxt = shape.Width + "";
                        }
                        else if ("Height".Equals(this.Define3, StringComparison.OrdinalIgnoreCase)
                              )
                        {
                            answer.KsAnswerTxt = shape.Height + "";
                        }
                        return answer;
                    }
                }
            }
            // Reached when fewer than Count shapes on the slide match the wanted type.
            answer.ErrInfo = "未找到指定的Shape";
            return answer;
        }

        private string GetCellLineProps( dynamic borderLine)
        {
            string props = "";
            // A Visible of -1 means the border is shown; only then are weight and colour read,
            // each one only when Define1 contains its keyword.
            if (borderLine.Visible == -1)
            {
                if (Define1.Contains("线宽"))
                {
                    props += string.Format("线宽：{0}|", borderLine.Weight);
                }
                if (Define1.Contains("颜色"))
                {
                    props += string.Format("颜色：{0}|", borderLine.ForeColor.RGB.ToString());
                }
                // Parts are joined with '|' and the trailing one is trimmed. With both keywords,
                // weight 2 and RGB 0 give "线宽：2|颜色：0".
                props = props.Trim('|');
            }
            else
            {
                // Any Visible other than -1 yields a fixed not-set message instead of border
                // properties.
                props = "未设置边框线";
            }
            return props;
        }
        
    }
}
