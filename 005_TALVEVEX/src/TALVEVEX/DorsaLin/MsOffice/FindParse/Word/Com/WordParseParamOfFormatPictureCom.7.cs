using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfFormatPictureCom : AbstractWordParseParamOfFormatPicture
    {
    }
}
