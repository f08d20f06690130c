using System;
using System.Collections.Generic;
using System.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.Parse;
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

        private IKsAnswer GetDataValidationContent3(_Workbook objWb, Worksheet sheet, Range fndRange)
        {
            string sssr = fndRange.Validation.Formula1.ToString();

            var list = new List<string>();
            var ksAnswer = new KsAnswerOfStringList();
            if(fndRange.Validation.Formula1 != null && fndRange.Validation.Formula1.Replace(" ","").IndexOf("=") == 0)
            {
                try
                {
                    if(fndRange.Validation.Formula1.IndexOf("$") != -1 && fndRange.Validation.Formula1.IndexOf(":") != -1)
                    {
                        fndRange = sheet.Range[fndRange.Validation.Formula1];
                    }
                    else
                    {
                        var formula1 = fndRange.Validation.Formula1.Replace("=", "");
                        if(formula1.Contains("INDIRECT"))
                        {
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
                    return (new KsAnswerOfString() { KsAnswerTxt = sssr });
                }
               
            }
            else
            {
                ksAnswer.LstResult = sssr.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }
            return ksAnswer;
        }
    }
}
