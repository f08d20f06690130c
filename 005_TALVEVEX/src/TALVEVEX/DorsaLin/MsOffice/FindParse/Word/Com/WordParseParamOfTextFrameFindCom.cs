using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using MSWord = Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    /// <summary>
    /// 文本框查找（Com版本），与 WordParseParamOfTextFrameFindXml 解析相同的属性
    /// </summary>
    public class WordParseParamOfTextFrameFindCom : AbstractWordParseParamOfTextFrameFind
    {
        private TALVEVEX.DorsaLin.Log.ILogger log = TALVEVEX.DorsaLin.Log.LoggerClient.GetLogger("WordParseParamOfTextFrameFindCom");

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            MSWord._Document doc = obj as MSWord._Document;
            if (doc == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfTextFrameFindCom", "不是要求的MSWord._Document类型");
            }

            WordTextFrameFindEnum source = WordTextFrameFindEnum.NotSupport;
            try
            {
                source = (WordTextFrameFindEnum)Enum.Parse(typeof(WordTextFrameFindEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                source = WordTextFrameFindEnum.NotSupport;
            }

            KsAnswerOfString std = new KsAnswerOfString();
            if (source == WordTextFrameFindEnum.NotSupport)
            {
                std.ErrInfo = "不支持的属性类型！";
                return std;
            }

            if (source == WordTextFrameFindEnum.PresetTextWrap)
            {
                string propVal = "";
                foreach (MSWord.Shape shp in doc.Shapes)
                {
                    string text = "";
                    try
                    {
                        if (shp.TextFrame.HasText != (int)Microsoft.Office.Core.MsoTriState.msoFalse)
                        {
                            text = shp.TextFrame.TextRange.Text;
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Debug("形状'" + shp.Name + "'没有文本框：" + ex.Message, new object[0]);
                    }
                    if (text.Contains(Find))
                    {
                        // 文字效果-转换的预设形状（MsoPresetTextEffectShape）与 OpenXml 的 prstTxWarp 取值同序，取其名称
                        int preset = Convert.ToInt32(shp.TextEffect.PresetShape);
                        propVal = new DocumentFormat.OpenXml.EnumValue<DocumentFormat.OpenXml.Drawing.TextShapeValues>((DocumentFormat.OpenXml.Drawing.TextShapeValues)preset).InnerText;
                        break;
                    }
                }
                std.KsAnswerTxt = propVal;
            }
            else
            {
                std.ErrInfo = "此属性解析未实现!";
            }

            return std;
        }
    }
}
