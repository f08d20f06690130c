using System;
using System.Text.RegularExpressions;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.Log;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using MSWord = Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    /// <summary>
    /// Word文档Com解析参数of表格测试行列，与 WordParseParamOfTableTestRowColXml 解析相同的属性
    /// </summary>
    public class WordParseParamOfTableTestRowColCom : AbstractWordParseParamOfTableTestRowCol
    {
        private ILogger log = LoggerClient.GetLogger("WordParseParamOfTableTestRowColCom");

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            MSWord._Document doc = obj as MSWord._Document;
            if (doc == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfTableTestRowColCom", "不是要求的MSWord._Document类型");
            }
            WordTableTestRowColEnum enuOpType = WordTableTestRowColEnum.NotSupport;
            try
            {
                enuOpType = (WordTableTestRowColEnum)Enum.Parse(typeof(WordTableTestRowColEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                enuOpType = WordTableTestRowColEnum.NotSupport;
            }
            if (enuOpType == WordTableTestRowColEnum.NotSupport)
            {
                ksAnswer.ErrInfo = "不支持的属性类型！";
                return ksAnswer;
            }

            int tableCount = doc.Tables.Count;
            if (enuOpType == WordTableTestRowColEnum.FindTableInnerText)
            {
                ksAnswer.KsAnswerTxt = "false";
                int num = ScoringConst.GetWordTableMax();
                for (int mm = 0; mm < tableCount && mm < num; mm++)
                {
                    //TableNo:    （1-n）表示顺数表格数第几个表格，999所有表格
                    if (TableNo == 999 || TableNo == mm + 1)
                    {
                        // 表格文字去掉段落与单元格结束符，与 OpenXml 的 InnerText 相同
                        string innerText = ((string)doc.Tables[mm + 1].Range.Text).Replace("\r", "").Replace("\a", "");
                        if (Find == "")
                        {
                            ksAnswer.KsAnswerTxt = innerText;
                            break;
                        }
                        Regex reg = new Regex(Find.Replace(" ", ""), RegexOptions.IgnoreCase);
                        if (reg.Matches(innerText.ToUpper().Replace(" ", "")).Count >= Count)
                        {
                            ksAnswer.KsAnswerTxt = "true";
                            ksAnswer.KsAnswerDescription = string.Format("----查找结果在第{0}张表", mm + 1);
                            break;
                        }
                    }
                }
                string tablecaption = TableNo.ToString();
                ksAnswer.KsAnswerDescription = string.Format("在{0}中查找'{1}'{2}处(.+ 表示任意字符 .*表示空或者任意字符){3}", tablecaption.Replace("999", "所有表").Replace(tablecaption, "表" + tablecaption), this.Find, this.Count, ksAnswer.KsAnswerDescription);
            }
            else if (enuOpType == WordTableTestRowColEnum.TableWidth || enuOpType == WordTableTestRowColEnum.TableLayout)
            {
                if (tableCount < TableNo)
                {
                    ksAnswer.ErrInfo = string.Format("不存在表{0}", TableNo);
                    return ksAnswer;
                }
                dynamic t = doc.Tables[TableNo];
                if (enuOpType == WordTableTestRowColEnum.TableWidth)
                {
                    // PreferredWidthType：1 自动，2 百分比，3 磅
                    int widthType = Convert.ToInt32(t.PreferredWidthType);
                    double width = Convert.ToDouble(t.PreferredWidth);
                    string newDefine1 = Find.Replace("格式|", "");
                    if (widthType == 2)
                    {
                        ksAnswer.KsAnswerTxt = width.ToString(newDefine1) + "%";
                    }
                    else if (widthType == 3)
                    {
                        if (string.IsNullOrWhiteSpace(newDefine1)) newDefine1 = "0.00";
                        ksAnswer.KsAnswerTxt = (width * 20 / 567.0).ToString(newDefine1) + "厘米";
                    }
                    else if (widthType == 1)
                    {
                        ksAnswer.KsAnswerTxt = "自动";
                    }
                    else
                    {
                        ksAnswer.KsAnswerTxt = width.ToString();
                    }
                    ksAnswer.KsAnswerDescription = string.Format("表{0}的宽度：{1}", TableNo, ksAnswer.KsAnswerTxt);
                }
                else
                {
                    ksAnswer.KsAnswerTxt = Convert.ToBoolean(t.AllowAutoFit) ? "true" : "false";
                    ksAnswer.KsAnswerDescription = string.Format("表{0}是否自动重调尺寸以适应内容", TableNo);
                }
            }
            else
            {
                ksAnswer.ErrInfo = "此属性解析未实现!";
            }
            return ksAnswer;
        }
    }
}
