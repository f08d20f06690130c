using System.Collections.Generic;

namespace WELSAVIO.DomainModel.WELSAVIO.DomainModel.Mark
{
    /// <summary>
    /// 嵌套的评分规则
    /// </summary>
    public interface INestedMarkRule : SYNETOR.QB.DomainModel.Mark.IMarkRule
    {
        /// <summary>
        /// 子规则
        /// </summary>
        List<SYNETOR.QB.DomainModel.Mark.IMarkRule> Rules { get; set; }
    }
}
