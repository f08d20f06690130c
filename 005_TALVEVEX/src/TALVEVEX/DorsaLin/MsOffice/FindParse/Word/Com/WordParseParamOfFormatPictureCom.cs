namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Com
{
    public partial class WordParseParamOfFormatPictureCom : WordParseParam.AbstractWordParseParamOfFormatPicture
    {
        private static System.Func<int, int> ie;
    }
}
