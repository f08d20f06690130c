using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.MsOffice.FindParse.OfficeCommon;
using TALVEVEX.DorsaLin.Log;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml
{
    /// <summary>
    /// 从对宜的xml里找指定值。
    /// </summary>
    public class ExcelParseParamOfParaFindXml: AbstractExcelParseParamOfParaFind
    {
        private ILogger log = LoggerClient.GetLogger("ExcelParseParamOfParaFindXml");
        /// <summary>
        /// 获取知识点的答案。
        /// </summary>
        /// <param name="obj">困难显示性拓息而自定义的对宜。</param>
        /// <param name="scoringResourcePath">答卷的解压缩根目录。</param>
        /// <returns>答案的文本与描述。</returns>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            SpreadsheetDocument package = obj as SpreadsheetDocument;
            if (null == package)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfParaFindXml", "不是要求的SpreadsheetDocument类型");
            }
            ExcelParaFindEnum proType;
            try
            {
                proType = (ExcelParaFindEnum)Enum.Parse(typeof(ExcelParaFindEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                proType = ExcelParaFindEnum.NotSupport;
            }

            KsAnswerOfString answer = new KsAnswerOfString();
            if (ExcelParaFindEnum.NotSupport == proType)
            {
                answer.ErrInfo = "不支持的属性类型！";
                return answer;
            }

            //Read the workbook part.
            WorkbookPart workbookPart = package.WorkbookPart;

            //Search for Sheet1 in the workbook for position. Get the corresponding sheet.
            //先使用名称查找，再使用别名查找
            Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == SheetName).FirstOrDefault();
            if (null == sheet)
            {
                sheet = workbookPart.Workbook.Descendants<Sheet>().Where(s => s.Id == "rId" + SheetNameAlias).FirstOrDefault();
                if (null == sheet)
                {
                    answer.ErrInfo = "不存在'" + SheetName + "'Sheet";
                    return answer;
                }
            }

            if (ExcelParaFindEnum.FindContent == proType)
            {
                answer.KsAnswerTxt = GetCellValue(workbookPart, sheet, Row);
            }
            else if (ExcelParaFindEnum.IsBackgroundPic == proType)
            {
                //Get to the worksheet part from that sheet.
                WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);

                Picture bp = worksheetPart.Worksheet.Descendants<Picture>().FirstOrDefault();
                //Get image part and content through RELS file.
                if (null != bp)
                {
                    var parts = worksheetPart.ImageParts.FirstOrDefault();
                    if(null != parts)
                    {
                        answer.KsAnswerTxt = "true";
                    }
                }
                else
                {
                    answer.KsAnswerTxt = "false";
                }
            }
            else if (ExcelParaFindEnum.Hyperlinks == proType)
            {
                //Get to the worksheet part from that sheet.
                WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);

                List<string> links = new List<string>();

                if (null != worksheetPart.DrawingsPart)
                {
                    foreach (var v in worksheetPart.DrawingsPart.DiagramDataParts)
                    {
                        foreach (HyperlinkRelationship hr in v.HyperlinkRelationships)
                        {
                            links.Add(hr.Uri.ToString());
                        }
                    }
                }

                //如果需要下面进行特殊处理
                if (!string.IsNullOrEmpty(this.Define1))
                {
                    List<string> results = new List<string>();
                    string[] finds = this.Define1.Split('|');
                    foreach (string f in finds)
                    {
                        foreach (string ln in links)
                        {
                            if (ln.ToUpper().Replace(" ", "").Contains(f.ToUpper().Replace(" ", "")))
                            {
                                results.Add(ln);
                                links.Remove(ln);
                                break;
                            }
                        }
                    }

                    if (links.Count > 0)
                    {
                        results.AddRange(links);
                    }
                    answer.KsAnswerTxt = string.Join(";", results);
                }
                else
                { //如果需要默认处理逻辑
                    answer.KsAnswerTxt = string.Join(";", links);
                }
            }            

            return answer;
        }

        private string GetCellValue(WorkbookPart wbPart, Sheet sheet, string addressName)
        {
            string value = null;

            WorksheetPart worksheetPart = (WorksheetPart)wbPart.GetPartById(sheet.Id);

            // Use its Worksheet property to get a reference to the cell 
            // whose address matches the address you've supplied.
            Cell theCell = worksheetPart.Worksheet.Descendants<Cell>().Where(c => c.CellReference == addressName).FirstOrDefault();

            // If the cell does not exist, return null.
            if (null != theCell)
            {
                value = theCell.InnerText;

                // If the cell represents an integer number, you're 
                // done. For dates, this code returns the serialized value 
                // that represents the date. The code handles strings and 
                // Booleans individually. For shared strings, the code 
                // looks up the corresponding value in the shared string table.
                // For Booleans, the code converts the value into the words 
                // TRUE or FALSE.
                if (theCell.DataType != null)
                {
                    switch (theCell.DataType.Value)
                    {
                        case CellValues.SharedString:
                            // For shared strings, look up the value in the shared 
                            // strings table.
                            var stringTable = wbPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();

                            // If the shared string table is missing, something 
                            // is wrong. Just return the index that you found in 
                            // the cell. Otherwise look up the correct text in 
                            // the table.
                            if (null != stringTable)
                            {
                                value = stringTable.SharedStringTable.ElementAt(int.Parse(value)).InnerText;
                            }
                            break;

                        case CellValues.Boolean:
                            switch (value)
                            {
                                case "0":
                                    value = "FALSE";
                                    break;
                                default:
                                    value = "TRUE";
                                    break;
                            }
                            break;
                    }
                }
            }
            return value;
        }

    }
}
