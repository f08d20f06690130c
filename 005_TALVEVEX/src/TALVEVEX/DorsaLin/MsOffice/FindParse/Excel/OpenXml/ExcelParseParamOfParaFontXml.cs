/*
 * Reads one workbook-level setting from a SpreadsheetDocument and returns it as a string answer,
 * either the AutoFilter range or the advanced-filter criteria range, depending on the configured
 * property key. GetKsAnswer parses the key, locates the target sheet by name or by relationship
 * id, then scans the workbook's defined names for the matching built-in name. The workbook part
 * and worksheet part are kept in fields while the call runs.
 */
using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Data;
using System.Linq;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml
{
    /// <summary>
    /// 解析语法 之 Excel段落字体
    /// </summary>
    public class ExcelParseParamOfParaFontXml : FindParse.Excel.ExcelParseParam.AbstracExcelParamOfParaFont
    {
        /// <summary>
        /// Every failure except a wrong document type is reported through ErrInfo on the returned
        /// answer rather than thrown. Only the FilterDatabaseRange and CriteriaRange keys produce
        /// answer text; any other supported key returns an empty answer object.
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            SpreadsheetDocument doc = obj as SpreadsheetDocument;
            if (doc == null)
            {
                // A wrong argument type is the only case that throws; every later problem is
                // returned as answer data.
                throw new IllegalMarkParamException("ExcelParseParamOfParaFontXml", "不是要求的SpreadsheetDocument类型");
            }
            //取得 配置项 扩展属性Key
            QuestPropKey.ExcelParaFontEnu skey = QuestPropKey.ExcelParaFontEnu.NotSupport;
            try
            {
                // The key is matched case-insensitively against the enum names, and any parse
                // failure falls back to NotSupport.
                skey = (QuestPropKey.ExcelParaFontEnu)Enum.Parse(typeof(QuestPropKey.ExcelParaFontEnu), OpvbKey.PropKey, true);
            }
            catch (Exception ex)
            {
                skey = QuestPropKey.ExcelParaFontEnu.NotSupport;
            }
            //初始化返回对象 声明为字符串
            IKsAnswer aAnswe = new KsAnswerOfString();
            KsAnswerOfString qAnswe = (KsAnswerOfString)aAnswe;
            //如果扩展属性不支持
            if (skey == QuestPropKey.ExcelParaFontEnu.NotSupport)
            {
                qAnswe.ErrInfo = "不支持的属性类型！";
                return aAnswe;
            }
            //取得 解析对象	WorkbookPart	//wkbook:WorkbookPart
            wbPart = doc.WorkbookPart;

            // The sheet is looked up by display name first; if none matches, the relationship id
            // "rId" plus SheetNameAlias is tried, so either form can select the sheet.
            Sheet theSheet = wbPart.Workbook.Descendants<Sheet>().Where(s => s.Name == this.SheetName).FirstOrDefault();
            if (theSheet == null)
            {
                theSheet = wbPart.Workbook.Descendants<Sheet>().Where(s => s.Id == "rId" + SheetNameAlias).FirstOrDefault();
                if (theSheet == null)
                {
                    qAnswe.ErrInfo = "不存在'" + this.SheetName + "'Sheet";
                    return aAnswe;
                }
            }

            // The worksheet part is resolved and stored in a field, although neither branch below
            // reads it.
            sp = (WorksheetPart)wbPart.GetPartById(theSheet.Id);
            if (skey == QuestPropKey.ExcelParaFontEnu.FilterDatabaseRange)
            {
                // A workbook without a DefinedNames element gives a count of zero, so the loop is
                // skipped and no answer text is set.
                int cnt = wbPart.Workbook.DefinedNames == null ? 0 : wbPart.Workbook.DefinedNames.Count();
                string Txt = "";
                int PosId = 0;
                for (int i = 0; i < cnt; i++)
                {
                    var item = wbPart.Workbook.DefinedNames.ElementAt(i) as DefinedName;
                    string itemName = (string)item.Name;
                    if (itemName == "_xlnm._FilterDatabase")
                    {
                        // The defined name's text is a sheet-qualified reference; for example
                        // "Sheet1!$A$1:$D$10" becomes "A1:D10". Text with no "!" is kept whole.
                        Txt = item.Text;
                        PosId = Txt.IndexOf("!");
                        if (PosId != -1)
                        {
                            Txt = Txt.Substring(PosId + 1);
                            PosId = Txt.IndexOf("$");
                            if (PosId != -1)
                            {
                                PosId = Txt.IndexOf(":");
                                if (PosId != -1)
                                {
                                    // The "$" signs are removed only when the part after "!"
                                    // contains both "$" and ":", so a single absolute cell such as
                                    // "$B$2" keeps its "$" signs.
                                    Txt = Txt.Replace("$", "");
                                }
                            }
                        }
                        qAnswe.KsAnswerTxt = Txt;
                        // Only the first defined name with this name is used.
                        break;
                    }
                }
            }
            else if (skey == QuestPropKey.ExcelParaFontEnu.CriteriaRange)
            {
                int cnt = wbPart.Workbook.DefinedNames == null ? 0 : wbPart.Workbook.DefinedNames.Count();
                string Txt = "";
                int PosId = 0;
                for (int i = 0; i < cnt; i++)
                {
                    var item = wbPart.Workbook.DefinedNames.ElementAt(i) as DefinedName;
                    string itemName = (string)item.Name;
                    if (itemName == "_xlnm.Criteria")
                    {
                        Txt = item.Text;
                        PosId = Txt.IndexOf("!");
                        if (PosId != -1)
                        {
                            Txt = Txt.Substring(PosId + 1);
                            PosId = Txt.IndexOf("$");
                            if (PosId != -1)
                            {
                                PosId = Txt.IndexOf(":");
                                if (PosId != -1)
                                {
                                    Txt = Txt.Replace("$", "");
                                }
                            }
                        }
                        qAnswe.KsAnswerTxt = Txt;
                        break;
                    }
                }
                // The text is assigned again after the loop, so when no criteria name exists the
                // answer text is still set to the initial Txt value, unlike the filter branch.
                qAnswe.KsAnswerTxt = Txt;
            }
            return aAnswe;
        }

        /// <summary>
        /// //wkbook:WorkbookPart
        /// </summary>
        WorkbookPart wbPart = null;

        //sp:WorksheetPart
        WorksheetPart sp = null;

        ILogger log = LoggerClient.GetLogger("ExcelParseParamOfParaFontXml");

    }
}
