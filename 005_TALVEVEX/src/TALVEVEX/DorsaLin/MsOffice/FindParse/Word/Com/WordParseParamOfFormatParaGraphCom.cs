using System;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.CommonUtils;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using MSWord = Microsoft.Office.Interop.Word;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    /// <summary>
    /// 格式：段落（Com版本）。FindWordString 不为空时取第 Count 个包含它的段落（先主文档，后文档中形状的段落），
    /// 否则取主文档第 Para 个段落；首字下沉的属性在 DropCapNum 大于0时取第 DropCapNum 个设置了首字下沉的段落。
    /// </summary>
    public class WordParseParamOfFormatParaGraphCom : AbstractWordParseParamOfFormatParaGraph
    {
        private TALVEVEX.DorsaLin.Log.ILogger log = TALVEVEX.DorsaLin.Log.LoggerClient.GetLogger("WordParseParamOfFormatParaGraphCom");

        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            MSWord._Document doc = obj as MSWord._Document;
            if (doc == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfFormatParaGraphCom", "不是要求的MSWord._Document类型");
            }

            WordFormatParaGraphEnum markPropKey = WordFormatParaGraphEnum.NotSupport;
            try
            {
                markPropKey = (WordFormatParaGraphEnum)Enum.Parse(typeof(WordFormatParaGraphEnum), this.OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                markPropKey = WordFormatParaGraphEnum.NotSupport;
            }

            KsAnswerOfString ret = new KsAnswerOfString();
            if (markPropKey == WordFormatParaGraphEnum.NotSupport)
            {
                ret.ErrInfo = "不支持的属性类型！";
                return ret;
            }

            dynamic para = this.GetParagraph(doc);
            if (para == null)
            {
                ret.ErrInfo = string.IsNullOrEmpty(FindWordString) ? "文档中没有第'" + Para + "'个段落!" : "文档中没有包含'" + FindWordString + "'的第'" + Count + "'个段落!";
                return ret;
            }

            switch (markPropKey)
            {
                case WordFormatParaGraphEnum.LineUnitBefore:
                    ret.KsAnswerTxt = para.LineUnitBefore.ToString();
                    break;
                case WordFormatParaGraphEnum.LineUnitAfter:
                    ret.KsAnswerTxt = para.LineUnitAfter.ToString();
                    break;
                case WordFormatParaGraphEnum.ParaStyle:
                    ret.KsAnswerTxt = (string)para.Style.NameLocal;
                    break;
                case WordFormatParaGraphEnum.CharacterFirstIndent:
                    ret.KsAnswerTxt = para.CharacterUnitFirstLineIndent.ToString();
                    break;
                case WordFormatParaGraphEnum.CharacterLeftIndent:
                    ret.KsAnswerTxt = para.CharacterUnitLeftIndent.ToString();
                    break;
                case WordFormatParaGraphEnum.CharacterRightIndent:
                    ret.KsAnswerTxt = para.CharacterUnitRightIndent.ToString();
                    break;
                case WordFormatParaGraphEnum.Alignment:
                    ret.KsAnswerTxt = ((MSWord.WdParagraphAlignment)Convert.ToInt32(para.Alignment)).ToString();
                    break;
                case WordFormatParaGraphEnum.LineSpacingRule:
                case WordFormatParaGraphEnum.LineSpacingRule_1:
                    ret.KsAnswerTxt = ((MSWord.WdLineSpacing)Convert.ToInt32(para.LineSpacingRule)).ToString();
                    break;
                case WordFormatParaGraphEnum.LineSpacing:
                    ret.KsAnswerTxt = para.LineSpacing.ToString();
                    ret.KsAnswerDescription = " (单位:磅) ";
                    break;
                case WordFormatParaGraphEnum.DropCap_LinesToDrop:
                case WordFormatParaGraphEnum.DropCap_DistanceFromText:
                    dynamic dropCap = this.GetDropCap(doc, para);
                    if (dropCap == null)
                    {
                        ret.ErrInfo = "没有设置首字下沉";
                    }
                    else if (markPropKey == WordFormatParaGraphEnum.DropCap_LinesToDrop)
                    {
                        ret.KsAnswerTxt = dropCap.LinesToDrop.ToString();
                    }
                    else
                    {
                        ret.KsAnswerTxt = dropCap.DistanceFromText.ToString();
                        ret.KsAnswerDescription = " (单位:磅) ";
                    }
                    break;
                default:
                    ret.ErrInfo = "此属性解析未实现!";
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 取要解析的段落，找不到时返回null
        /// </summary>
        private dynamic GetParagraph(MSWord._Document doc)
        {
            if (string.IsNullOrEmpty(FindWordString))
            {
                return (Para >= 1 && Para <= doc.Paragraphs.Count) ? doc.Paragraphs[Para] : null;
            }

            int want = Count > 0 ? Count : 1;
            int found = 0;
            int max = Math.Min((int)doc.Paragraphs.Count, ScoringConst.GetWordParasMax());
            for (int i = 1; i <= max; i++)
            {
                dynamic p = doc.Paragraphs[i];
                if (((string)p.Range.Text).Contains(FindWordString) && ++found == want)
                {
                    return p;
                }
            }
            foreach (MSWord.Shape shp in doc.Shapes)
            {
                try
                {
                    if (shp.TextFrame.HasText == (int)Microsoft.Office.Core.MsoTriState.msoFalse)
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    log.Debug("形状'" + shp.Name + "'没有文本框：" + ex.Message, new object[0]);
                    continue;
                }
                foreach (dynamic p in shp.TextFrame.TextRange.Paragraphs)
                {
                    if (((string)p.Range.Text).Contains(FindWordString) && ++found == want)
                    {
                        return p;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 取首字下沉：DropCapNum大于0时为主文档第DropCapNum个设置了首字下沉的段落，否则为所解析段落的首字下沉；没有时返回null
        /// </summary>
        private dynamic GetDropCap(MSWord._Document doc, dynamic para)
        {
            if (DropCapNum <= 0)
            {
                return Convert.ToInt32(para.DropCap.Position) != (int)MSWord.WdDropPosition.wdDropNone ? para.DropCap : null;
            }
            int found = 0;
            foreach (dynamic p in doc.Paragraphs)
            {
                if (Convert.ToInt32(p.DropCap.Position) != (int)MSWord.WdDropPosition.wdDropNone && ++found == DropCapNum)
                {
                    return p.DropCap;
                }
            }
            return null;
        }
    }
}
