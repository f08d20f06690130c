/*
 * Maps an Office application code and a check-type keyword to a new scoring-rule parser, through
 * which a rule's XML element is later turned into find parameters. The integer officeType is
 * compared with the Word, Excel and Ppt values of MsOfficeType. The keyword wepType is then
 * matched case-insensitively against that application's list. Each match returns a fresh
 * ParseScoringRuleBase subclass with parseType copied into its ParseType property, so calls share
 * no instance or state. Any combination that matches nothing yields null, which callers must
 * check.
 */
using System;
using TALVEVEX.DorsaLin.DorsaLinRule;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Word;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Excel;
using TALVEVEX.DorsaLin.MsOffice.QuestXmlParse.Ppt;

namespace TALVEVEX.DorsaLin.MsOffice.QuestXmlParse
{
    /// <summary>
    /// Office简单工厂
    /// </summary>
    public class MsOfficeXmlSimpleFactory
    {
        /// <summary>
        /// Returns a new parser on every call, never a cached one. parseType is not checked here.
        /// The Word parsers in this document pass it to ParseTypeFactory to choose a concrete
        /// parameter object, and ParseScoringOfCustom accepts only the Com value. One keyword can
        /// map to different classes per application: "Chart" gives ParseScoringOfChart for Word,
        /// ParseScoringOfExcelCharts for Excel and ParseScoringOfPptChart for Ppt.
        /// </summary>
        public static ParseScoringRuleBase GetParserByType(int officeType, string wepType, int parseType)
        {
            #region 文字处理

            // officeType arrives as a raw int, so each enum value is cast before comparison. A
            // value other than the three handled here skips every branch and reaches the final
            // return null.
            if ((int)MsOfficeType.Word == officeType)
            {
                // Keywords are compared with OrdinalIgnoreCase, so "parafind" and "PARAFIND" both
                // match, but text with surrounding spaces does not. Calling Equals on the literal
                // means a null wepType fails every test instead of throwing, and the method ends
                // in null. Each test is a whole-string match, so "TableTest" and "TableTestRowCol"
                // cannot shadow each other, and the order of the branches does not change the
                // result.
                if ("ParaFind".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    // The object initializer sets ParseType right after construction and before
                    // the instance is returned; every branch follows this pattern.
                    return new QuestXmlParse.Word.ParseScoringOfParaFind { ParseType = parseType };
                }
                else if ("TextFrameFind".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfTextFrameFind { ParseType = parseType };
                }
                else if ("PageSetup".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfPageSetup { ParseType = parseType };
                }
                else if ("FormatParaGraph".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfFormatParaGraph { ParseType = parseType };
                }
                else if ("Document".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {

                    return new QuestXmlParse.Word.ParseScoringOfDocument { ParseType = parseType };
                }
                else if ("TableTestRowCol".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfTableTestRowCol { ParseType = parseType };
                }
                else if ("TableSelectRowCol".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfTableSelectRowCol { ParseType = parseType };
                }
                else if ("FormatPicture".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfFormatPicture { ParseType = parseType };
                }
                else if ("SmartArt".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfSmartArt { ParseType = parseType };
                }
                else if ("Chart".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfChart { ParseType = parseType };
                }
                else if ("Shape".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfShape { ParseType = parseType };
                }
                else if ("TableTest".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Word.ParseScoringOfTableTest { ParseType = parseType };
                }
                else if ("Custom".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    // Word and Excel share the keyword "Custom". For Word, the resulting parser
                    // supports only the Com parse type and otherwise throws NotSupportedException
                    // from ParseFindParam.
                    return new QuestXmlParse.Word.ParseScoringOfCustom { ParseType = parseType };
                }
          
            }
            #endregion

            #region 电子表格
            else if ((int)MsOfficeType.Excel == officeType)
            {
                // The Excel branch uses separate if statements rather than else-if. Because each
                // body returns, the first match still ends the method, so the effect is the same
                // as a chain. Keywords such as "ParaFind", "Chart", "PageSetup" and "Custom"
                // repeat Word's keywords but build the Excel classes.
                if ("ParaFind".Equals(wepType, StringComparison.OrdinalIgnoreCase))//单元格查找
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelParaFind { ParseType = parseType };
                }

                if ("Border".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检查单元格/区域的局部边框线或内部边框线
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelBorder { ParseType = parseType };
                }
                if ("FormatCondition".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检查是否设置条件格式
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelFormatCondition { ParseType = parseType };
                }
                if ("WorksheetTab".Equals(wepType, StringComparison.OrdinalIgnoreCase))//判断工作表标签名或标签颜色
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelWorksheetTab { ParseType = parseType };
                }
                if ("Chart".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检查图表
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelCharts { ParseType = parseType };
                }
                if ("ParaFont".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检测excel中的字体类型
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelParaFont { ParseType = parseType };
                }
                if ("Subtotal".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检测分类汇总
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelSubtotal { ParseType = parseType };
                }
                if ("Table".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检查表格内容与格式
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelTable { ParseType = parseType };
                }
                if ("PivotTable".Equals(wepType, StringComparison.OrdinalIgnoreCase))//数据透视表
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelPivotTable { ParseType = parseType };
                }
                if ("ParaTitleFind".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检查单元格列宽与行高
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelParaTitleFind { ParseType = parseType };
                }
                if ("Workbook".Equals(wepType, StringComparison.OrdinalIgnoreCase))//检查工作簿内容与格式
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelWorkbook { ParseType = parseType };
                }
                if ("Sheet".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelWorkOrChartsheetTab { ParseType = parseType };
                }

                // This builds the Excel class; the Word parser reached by the same keyword is
                // ParseScoringOfPageSetup, which reads section and header/footer attributes.
                if ("PageSetup".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelPageSetup { ParseType = parseType };
                }

                if ("Custom".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Excel.ParseScoringOfExcelCustom { ParseType = parseType };
                }
            }
            #endregion

            #region 演示文稿


            else if ((int)MsOfficeType.Ppt == officeType)
            {
                // In the Ppt branch, custom checks use the keyword "SlideCustom", so "Custom" with
                // a Ppt officeType matches nothing and returns null. "Table", "SmartArt", "Chart"
                // and "Shape" are reused from the other applications but map to Ppt classes.
                if ("SlideFind".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptSlideFind { ParseType = parseType };
                }
                else if ("Body".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptBody { ParseType = parseType };
                }
                else if ("Transition".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptTransition { ParseType = parseType };
                }
                else if ("Table".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptTable { ParseType = parseType };
                }
                else if ("SmartArt".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptSmartArt { ParseType = parseType };
                }
                else if ("CustShow".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptCustShow { ParseType = parseType };
                }
                else if ("AnimationSetting".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptAnimationSetting { ParseType = parseType };
                }
                else if ("SlideMasterEffect".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptSlideMasterEffect { ParseType = parseType };
                }
                else if ("TextEffect".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptTextEffect { ParseType = parseType };
                }
                else if ("ShapePicExist".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptShapePicExist { ParseType = parseType };
                }
                else if ("Chart".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptChart { ParseType = parseType };
                }
                else if ("Shape".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptShape { ParseType = parseType };
                }
                else if ("SlideCustom".Equals(wepType, StringComparison.OrdinalIgnoreCase))
                {
                    return new QuestXmlParse.Ppt.ParseScoringOfPptSlideCustom { ParseType = parseType };
                }
            }
            #endregion


            // Reached when officeType is not Word, Excel or Ppt, or when wepType is null or
            // matches no keyword of the chosen application. No exception is thrown, so the caller
            // has to handle null.
            return null;
        }
    }
}
