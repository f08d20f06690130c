using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public class WordParseParamOfPageFormatSetting : AbstractWordParseParamOfPageFromatSetting
    {
    }
}
