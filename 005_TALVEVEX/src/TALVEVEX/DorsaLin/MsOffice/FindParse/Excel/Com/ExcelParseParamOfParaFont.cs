/*
 * Reads, from an Excel COM workbook, the address of a sheet's filter range or advanced-filter
 * criteria range. It finds a workbook name whose part after "!" matches the built-in name and
 * returns that address as a string answer. A wrong object type throws, while an unsupported key or
 * a missing sheet returns an answer carrying ErrInfo. A private helper turns a cell's
 * data-validation source into a list of strings: a range, an INDIRECT cell, a defined name or a
 * literal comma list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Parse;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using Microsoft.Office.Interop.Excel;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using _Worksheet = Microsoft.Office.Interop.Excel._Worksheet;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// 关于答题参数处理类
    /// </summary>
    public class ExcelParseParamOfParaFont:AbstracExcelParamOfParaFont
    {
        /// <summary>
        /// 获取考生答案：与ExcelParseParamOfParaFontXml相同的属性（筛选区域、高级筛选的条件区域）
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // Unlike the later checks, a non-workbook argument throws instead of returning an
            // answer with ErrInfo.
            _Workbook objWb = obj as _Workbook;
            if (objWb == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfParaFont", "不是要求的MSExcel._Workbook类型！");
            }
            QuestPropKey.ExcelParaFontEnu skey;
            try
            {
                // The key is parsed case-insensitively, and any parse failure maps to NotSupport
                // so it reaches the unsupported-property answer below.
                skey = (QuestPropKey.ExcelParaFontEnu)Enum.Parse(typeof(QuestPropKey.ExcelParaFontEnu), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                skey = QuestPropKey.ExcelParaFontEnu.NotSupport;
            }
            KsAnswerOfString qAnswe = new KsAnswerOfString();
            if (skey != QuestPropKey.ExcelParaFontEnu.FilterDatabaseRange && skey != QuestPropKey.ExcelParaFontEnu.CriteriaRange)
            {
                qAnswe.ErrInfo = "不支持的属性类型！";
                return qAnswe;
            }
            // The sheet lookup only confirms that the sheet exists; the name scan below runs over
            // the whole workbook's Names.
            if (ExcelComUtils.FindSheet(objWb, this.SheetName, SheetNameAlias) == null)
            {
                qAnswe.ErrInfo = "不存在'" + this.SheetName + "'Sheet";
                return qAnswe;
            }
            //内置名称：_xlnm._FilterDatabase 在对象模型中为“Sheet名!_FilterDatabase”，_xlnm.Criteria 为“Sheet名!Criteria”
            string builtInName = skey == QuestPropKey.ExcelParaFontEnu.FilterDatabaseRange ? "_FilterDatabase" : "Criteria";
            foreach (dynamic name in objWb.Names)
            {
                string itemName = name.Name;
                // IndexOf gives -1 when there is no '!', so Substring(0) compares the whole name;
                // "Sheet1!_FilterDatabase" yields "_FilterDatabase".
                if (itemName.Substring(itemName.IndexOf('!') + 1) == builtInName)
                {
                    // Example: "=Sheet1!$A$1:$D$20" becomes "Sheet1!$A$1:$D$20", then
                    // "$A$1:$D$20", then "A1:D20"; a single cell like "$B$3" keeps its "$" because
                    // it has no colon.
                    string Txt = ((string)name.RefersTo).TrimStart('=');
                    Txt = Txt.Substring(Txt.IndexOf('!') + 1);
                    if (Txt.Contains("$") && Txt.Contains(":"))
                    {
                        Txt = Txt.Replace("$", "");
                    }
                    qAnswe.KsAnswerTxt = Txt;
                    // The first matching name wins; with no match, KsAnswerTxt stays unset and
                    // ErrInfo stays empty.
                    break;
                }
            }
            return qAnswe;
        }


        private IKsAnswer GetDataValidationContent3(_Workbook objWb, Worksheet sheet, Range fndRange)
        {
            string sssr = fndRange.Validation.Formula1.ToString();

            var list = new List<string>();
            var ksAnswer = new KsAnswerOfStringList();
            // Only text starting with "=" after spaces are removed is resolved as a reference;
            // anything else is split as a literal list below.
            if(fndRange.Validation.Formula1 != null && fndRange.Validation.Formula1.Replace(" ","").IndexOf("=") == 0)
            {
                try
                {
                    // A colon is taken to mean the formula is itself a range address, so it is
                    // passed straight to Range.
                    if(fndRange.Validation.Formula1.IndexOf(":") != -1)
                    {
                        fndRange = sheet.Range[fndRange.Validation.Formula1];
                    }
                    else
                    {
                        var formula1 = fndRange.Validation.Formula1.Replace("=", "");
                        if(formula1.Contains("INDIRECT"))
                        {
                            // Removing "INDIRECT" and the parentheses leaves a cell address, e.g.
                            // "INDIRECT(B2)" becomes "B2", and that cell's value becomes the name
                            // to look up.
                            formula1 = formula1.Replace("INDIRECT", "").Replace("(", "").Replace(")","");
                            Range nzr = null;
                            if(formula1.Contains("!"))
                            {

                                var sname = formula1.Substring(0, formula1.IndexOf('!'));
                                nzr = ((Worksheet)objWb.Worksheets[sname]).Range[formula1.Replace(sname + "!","")];
                            }
                            else
                            {
                                nzr = sheet.Range[formula1];
                            }
                            formula1 = nzr.Value2.ToString();
                        }

                        foreach (dynamic name in objWb.Names)
                        {
                            
                            // The local name is compared case-insensitively, and the referenced
                            // address may carry a sheet prefix that selects another worksheet.
                            if (name.NameLocal.ToString().Equals(formula1, StringComparison.OrdinalIgnoreCase))
                            {
                                string formula11 = name.RefersToLocal.Replace("=", "");
                                if(formula11.Contains("!")){
                            
                                    var sname = formula11.Substring(0, formula11.IndexOf('!'));
                                    fndRange = ((Worksheet)objWb.Worksheets[sname]).Range[formula11.Replace(sname + "!", "")];
                                }
                                else
                                {
                                    fndRange = sheet.Range[formula11];
                                }
                                break;
                            }
                        }
                    }

                    // Blank and whitespace-only cells are skipped, so the list holds only
                    // non-empty values from the resolved range.
                    foreach (var cell in fndRange.Value2)        //读取库区域
                    {
                        if (cell != null && !string.IsNullOrWhiteSpace(cell.ToString()))
                        {
                            list.Add(cell.ToString());
                        }
                    }

                    ksAnswer.LstResult = list;
                }
                catch
                {
                    // Any failure while resolving returns the raw formula text as a single string
                    // answer instead of a list.
                    return (new KsAnswerOfString() { KsAnswerTxt = sssr });
                }
               
            }
            else
            {
                // Example: "Yes,No,,Maybe" gives ["Yes","No","Maybe"], since empty entries are
                // dropped.
                ksAnswer.LstResult = sssr.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            return ksAnswer;
        }
    }
}
