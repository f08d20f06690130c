/*
 * An abstract base with no members of its own, so page-format parameters have a separate type
 * under AbstractFindParseParam.
 */
using TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Enums;
using TALVEVEX.DorsaLin.DorsaLinRule.BaseClass;

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.WordParseParam
{
    public abstract class AbstractWordParseParamOfPageFromatSetting : AbstractFindParseParam
    {
    }
}
