/*
 * Reads one text-frame property of a Word document through the OpenXml SDK and returns it in a
 * KsAnswerOfString. GetKsAnswer requires a MainDocumentPart and maps the inherited OpvbKey.PropKey
 * to WordTextFrameFindEnum. For PresetTextWrap it finds the first AlternateContent block holding
 * the inherited Find text and returns the Preset attribute text of that block's first
 * PresetTextWrap. An unknown key returns an answer with only ErrInfo set, and any other supported
 * key returns the answer with no text set.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using SYNETOR.QB.FileOperationItem.Mark.Interface.CommonData;
using TALVEVEX.DorsaLin.MsOffice.FindParse.QuestPropKey;
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;
using TALVEVEX.DorsaLin.DorsaLinRule.KsAnswer;
using System;
using System.Linq;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.OpenXml
{
    public class WordParseParamOfTextFrameFindXml : AbstractWordParseParamOfTextFrameFind
    {
        public override IKsAnswer GetKsAnswer(object obj, string scoringResourcePath)
        {
            var std = new KsAnswerOfString();
            var mainPart = obj as MainDocumentPart;
            if (mainPart == null)
            {
                throw new IllegalMarkParamException("WordParseParamOfTextFrameFindXml", "不是要求的WordprocessingDocument(OpenXml)类型");
            }

            WordTextFrameFindEnum source = WordTextFrameFindEnum.NotSupport;
            try
            {
                // The parse ignores case; an unknown or null key throws, and the catch turns that
                // into NotSupport.
                source = (WordTextFrameFindEnum)Enum.Parse(typeof(WordTextFrameFindEnum), OpvbKey.PropKey, true);
            }
            catch (Exception)
            {
                source = WordTextFrameFindEnum.NotSupport;
            }

            if (source == WordTextFrameFindEnum.NotSupport)
            {
                std.ErrInfo = "不支持的属性类型！";
                return std;
            }

            var doc = mainPart.Document;
            var propVal = "";
            if (source == WordTextFrameFindEnum.PresetTextWrap)
            {
                var alterContents = mainPart.Document.Body.Descendants<AlternateContent>();

                // The test is a case-sensitive substring match over every Text in the block, so an
                // empty Find matches the first block that has any Text.
                var alterContent = alterContents.FirstOrDefault(c => c.Descendants<Text>().FirstOrDefault(t => t.Text.Contains(Find)) != null);
                if (alterContent != null)
                {
                    var preset = alterContent.Descendants<PresetTextWrap>().FirstOrDefault()?.Preset;
                    propVal = preset?.InnerText ?? "";
                }
                std.KsAnswerTxt = propVal;
            }

            return std;
        }
    }
}
