/*
 * Validates that the object is a Word document and then answers a page-format check on it. The
 * work goes to a new page-setup parser that gets this object's key and its Define1 to Define8
 * values, and that parser's answer is returned unchanged.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public class WordParseParamOfPageFormatSetting : AbstractWordParseParamOfPageFromatSetting
    {
        /// <summary>
        /// 页面格式设置的属性即页面设置的属性（WordPageSetupEnum），按页面设置的默认参数（第一节、主页眉页脚、第一个文本框）解析
        /// </summary>
        public override TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer.IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            // The as-cast gives null for a null argument and for any other type, so both cases end
            // up at the exception.
            if ((obj as Microsoft.Office.Interop.Word._Document) == null)
            {
                throw new SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData.IllegalMarkParamException("WordParseParamOfPageFormatSetting", "不是要求的MSWord._Document类型");
            }
            // Only the key and the eight Define values are carried over, and no other state of
            // this object reaches the parser.
            WordParseParamOfPageSetupCom pageSetup = new WordParseParamOfPageSetupCom
            {
                OpvbKey = this.OpvbKey, Define1 = this.Define1, Define2 = this.Define2, Define3 = this.Define3, Define4 = this.Define4,
                Define5 = this.Define5, Define6 = this.Define6, Define7 = this.Define7, Define8 = this.Define8
            };
            return pageSetup.GetKsAnswer(obj, scoringResourcePath);
        }
    }
}
