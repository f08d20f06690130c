/*
 * Turns a Word document object and a property key into a string answer for the check that selects
 * a row and column in a table. GetKsAnswer first requires the object to be a Word document. It
 * then maps the inherited OpvbKey.PropKey text onto WordTableSelectRowColEnum and writes an error
 * into the answer when the key maps to NotSupport.
 */
using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using MSWord = Microsoft.Office.Interop.Word;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{

    /// <summary>
    /// 规定位置测试中，选取位置，效果类型为Word时的数据结构 (Com版本)
    /// </summary>
    public class WordParseParamOfTableSelectRowColCom : AbstractWordParseParamOfTableSelectRowCol
    {
        /// <summary>
        /// 根据自定义的属性器，返回答案。
        /// </summary>
        /// <param name="obj">Word.Object</param>
        /// <returns></returns>
        public override IKsAnswer GetKsAnswer( object obj, string scoringResourcePath)
        {
            //判断是否符合调用条件
            MSWord._Document doc = obj as MSWord._Document;
            // Any other type, or a null obj, makes the cast yield null, so the call ends here with
            // an exception instead of an answer.
            if (doc == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfTableSelectRowColCom", "不是要求的MSWord._Document类型");
            }

            //将string类型转化为泛型
            WordTableSelectRowColEnum gunch = WordTableSelectRowColEnum.NotSupport;
            // Matching ignores case, so a key such as "notsupport" still selects NotSupport. A
            // null or unknown key makes Enum.Parse throw, and the catch turns that into
            // NotSupport.
            try
            {
                gunch =(WordTableSelectRowColEnum)Enum.Parse(typeof(WordTableSelectRowColEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                gunch = WordTableSelectRowColEnum.NotSupport;
            }
            // For any key other than NotSupport, this answer is returned as built here, with
            // ErrInfo not set.
            KsAnswerOfString ksAnswer = new KsAnswerOfString();
            //调用对应的解析函数
            switch (gunch)
            {
                case WordTableSelectRowColEnum.NotSupport:
                    ksAnswer.ErrInfo = "不支持的属性类型！";
                    return ksAnswer;
                default:
                    break;
            }
            return ksAnswer;
        }

    }

}
