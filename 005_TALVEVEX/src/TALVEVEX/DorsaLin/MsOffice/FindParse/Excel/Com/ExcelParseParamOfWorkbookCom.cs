/*
 * Reads one property of a COM Excel workbook, picked by the property key, and returns it as a
 * string answer. The key is turned case-insensitively into ExcelWorkbookEnum, and a key that fails
 * to parse is treated as NotSupport, which sets an error message instead of answer text. Custom
 * document properties are joined into one string, the password flag is returned as text, and file
 * existence is checked for Find inside the workbook's folder.
 */
using System;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.CommonFunc;
using MSExcel = Microsoft.Office.Interop.Excel;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com
{
    /// <summary>
    /// MSExcel Workbook找点参数，用于解析符合题目要求的工作簿
    /// </summary>
    public class ExcelParseParamOfWorkbookCom : AbstractExcelParseParamOfWorkbook
    {
        private ILogger log = LoggerClient.GetLogger("TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Com.ExcelParseParamOfWorkbookCom");

        /// <summary>
        /// 抽象方法的实现
        /// </summary>
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // Any object that is not an MSExcel._Workbook, null included, is rejected with
            // IllegalMarkParamException before any property is read.
            MSExcel._Workbook wb = obj as MSExcel._Workbook;
            if (wb == null)
            {
                throw new IllegalMarkParamException("ExcelParseParamOfWorkbookCom", "不是要求的MSExcel._Workbook类型！");
            }
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            ExcelWorkbookEnum enWorkBookPorpType = ExcelWorkbookEnum.NotSupport;
            try
            {
                // Parsing ignores case, so "ispassword" matches IsPassWord; a key naming no enum
                // member throws and is caught below.
                enWorkBookPorpType = ((ExcelWorkbookEnum)Enum.Parse(typeof(ExcelWorkbookEnum), this.OpvbKey.PropKey, true));
            }
            catch (Exception)
            {
                enWorkBookPorpType = ExcelWorkbookEnum.NotSupport;
            }
            if (enWorkBookPorpType == ExcelWorkbookEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
            }
            else if(enWorkBookPorpType == ExcelWorkbookEnum.CustomDocumentProperties)
            {
                // COM collections are 1-based, so i starts at 1 and runs to Count inclusive; with
                // zero properties the answer text is left unset.
                for (int i = 1; i <= wb.CustomDocumentProperties.Count;i++)
                {
                    var docProperty = wb.CustomDocumentProperties[i];
                    // The separator goes before every entry but the first, e.g. two properties
                    // give "Name:A|Value:1|Type:...;Name:B|Value:2|Type:...".
                    if (i > 1)
                    {
                        ksAnswer.KsAnswerTxt += ";";
                    }
                    ksAnswer.KsAnswerTxt += string.Format("Name:{0}|Value:{1}|Type:{2}",docProperty.Name, docProperty.Value, docProperty.Type);
                }
            }
            else if (enWorkBookPorpType == ExcelWorkbookEnum.IsPassWord)
            {
                // bool.ToString yields "True" or "False".
                ksAnswer.KsAnswerTxt = wb.HasPassword.ToString();
            }
            else if (enWorkBookPorpType == ExcelWorkbookEnum.IsExistFile)
            {
                ksAnswer.KsAnswerTxt = System.IO.File.Exists(System.IO.Path.Combine(wb.Path,Find)).ToString();
            }
            // An enum value with no branch above returns the answer without text or error set
            // here.
            return ksAnswer;
        }
    }
}
