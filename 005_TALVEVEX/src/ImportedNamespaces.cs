// Namespaces that 005's files import but from which they use nothing.
// ("using Common.Utility;" and "using Model;" in ExcelParseParamOfCharts.3.cs resolve to the two under FindParse.)
namespace SYNETOR.QB.FileOperationItem.Mark.Bean
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.Bean
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.FileOperationParamsDefine
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.Impl
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.Parse
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.Interface.UntisFindParse
{
}

namespace SYNETOR.QB.FileOperationItem.Mark.MsOffice.Bean
{
}

namespace TALVEVEX.DorsaLin.AppContext.CommRule
{
}

namespace TALVEVEX.DorsaLin.Com.Excel
{
}

namespace TALVEVEX.DorsaLin.Common.ConfigFileOperate
{
}

namespace TALVEVEX.DorsaLin.Common.NumProcess
{
}

namespace TALVEVEX.DorsaLin.CommonUtils.StreamUtils
{
}

namespace TALVEVEX.DorsaLin.DorsaLinRule.BaseInterface
{
}

namespace TALVEVEX.DorsaLin.DorsaLinRule.Define
{
}

namespace TALVEVEX.DorsaLin.DorsaLinRule.KsAnswerType
{
}

namespace TALVEVEX.DorsaLin.DorsaLinRule.KsGroup
{
}

namespace TALVEVEX.DorsaLin.DorsaLinRule.MS.Word
{
}

namespace TALVEVEX.DorsaLin.DorsaLinRule.RuleBase
{
}

namespace TALVEVEX.DorsaLin.DorsaLinRule.ScoringParse
{
}

namespace TALVEVEX.DorsaLin.Excel.Interface
{
}

namespace TALVEVEX.DorsaLin.FindParse.ScoringResult
{
}

namespace TALVEVEX.DorsaLin.Log.FileExam
{
}

namespace TALVEVEX.DorsaLin.MsOffice.APIUtils.Excel
{
}

namespace TALVEVEX.DorsaLin.MsOffice.CommonFunc
{
}

namespace TALVEVEX.DorsaLin.MsOffice.DataType
{
}

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Common.Utility
{
}

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Model
{
}

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Excel.Param
{
}

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.OfficeCommon
{
}

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.ScoringParamOfCell
{
}

namespace TALVEVEX.DorsaLin.MsOffice.FindParse.Word.Enums
{
}

namespace TALVEVEX.DorsaLin.MsOffice.Infrastructure.PptParse.Interface
{
}

namespace TALVEVEX.DorsaLin.ScoringUtil.ParseUtil
{
}

namespace pptxService
{
}
