/*
 * Answers workbook-level questions about an opened SpreadsheetDocument: whether the file or a
 * named sheet exists, the theme name, and the creator and category package properties. GetKsAnswer
 * parses the configured property key into ExcelWorkbookEnum and branches on it. The chosen branch
 * fills the text, description or ErrInfo of a KsAnswerOfString. A key that matches no branch
 * returns an empty answer.
 */
using System;
using System.Linq;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.ExcelParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using TALVEVEX.DorsaLin.Log;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.OpenXml
{
    /// <summary>
    /// 从对宜的xml里找指定值。
    /// </summary>
    public class ExcelParseParamOfWorkbookXml: AbstractExcelParseParamOfWorkbook
    {
        private ILogger log = LoggerClient.GetLogger("ExcelParseParamOfWorkbookXml");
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
                throw new IllegalMarkParamException("ExcelParseParamOfWorkbookXml", "不是要求的SpreadsheetDocument类型");
            }
            ExcelWorkbookEnum proType;
            try
            {
                // Case-insensitive parse; a null or unrecognised key falls to NotSupport in the
                // catch.
                proType = (ExcelWorkbookEnum)Enum.Parse(typeof(ExcelWorkbookEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                proType = ExcelWorkbookEnum.NotSupport;
            }

            
            KsAnswerOfString answer = new KsAnswerOfString();
            if (ExcelWorkbookEnum.NotSupport == proType)
            {
                answer.ErrInfo = "不支持的属性类型！";
                return answer;
            }
            else if (ExcelWorkbookEnum.IsExistFile == proType)
            {
                // Reaching this point means the argument was already an opened package, so
                // existence is reported without further checks.
                answer.KsAnswerTxt = "true";
                answer.KsAnswerDescription = "文件存在。";
                return answer;
            }

            if (ExcelWorkbookEnum.IsExistSheet == proType)
            {
                // Find is compared to sheet names with plain string equality, which is
                // case-sensitive.
                Sheet sheet = package.WorkbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == this.Find).FirstOrDefault();
                if (null != sheet)
                {
                    answer.KsAnswerTxt = "true";
                    answer.KsAnswerDescription = "存在'"+this.Find + "'Sheet!";
                }
                else
                {
                    answer.KsAnswerTxt = "false";
                    answer.KsAnswerDescription = "不存在'" + this.Find + "'Sheet!";
                }
            }
            else if (ExcelWorkbookEnum.Theme == proType)
            {
                //Search for Sheet1 in the workbook for position. Get the corresponding sheet.
                //先使用名称查找，再使用别名查找
                Sheet sheet = package.WorkbookPart.Workbook.Descendants<Sheet>().Where(s => s.Name == this.Find).FirstOrDefault();
                // The sheet found here only decides whether an error is returned; the theme read
                // below belongs to the workbook, not to the sheet.
                if (null == sheet)
                {
                    // The alias supplies the numeric part of a relationship id, for example alias
                    // 3 matches "rId3".
                    sheet = package.WorkbookPart.Workbook.Descendants<Sheet>().Where(s => s.Id == "rId" + SheetNameAlias).FirstOrDefault();
                    if (null == sheet)
                    {
                        answer.ErrInfo = "不存在'" + this.Find + "'Sheet";
                        return answer;
                    }
                }

                // The theme name is trimmed of surrounding whitespace before being returned.
                answer.KsAnswerTxt = package.WorkbookPart.ThemePart.Theme.Name.Value.ToString().Trim();
            }
            else if (ExcelWorkbookEnum.PackageProperties == proType)
            {
                // Yields text such as "作者：X|类型：Y"; a null Creator or Category concatenates as an
                // empty string.
                answer.KsAnswerTxt = "作者：" + package.WorkbookPart.OpenXmlPackage.PackageProperties.Creator;
                answer.KsAnswerTxt += "|类型：" + package.WorkbookPart.OpenXmlPackage.PackageProperties.Category;
            }

            return answer;
        }

    }
}
