/*
 * Declares an empty abstract subclass of AbstractWordParseParamOfTable with no added members.
 */
namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    public abstract class AbstractWordParseParamOfTableTest : AbstractWordParseParamOfTable
    {
    }
}
