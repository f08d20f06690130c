/*
 * Sub-item kinds spaced ten apart, from 11 to 61. The aliases at the end reuse the Choice and
 * Operate values, so FileOperation and OperationFile are both 41 and cannot be told apart at
 * runtime.
 */
using System.ComponentModel;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 子题类型
    /// </summary>
    public enum SubItemType
    {
        [Description("选择题")]
        Choice=11,

        [Description("填空题")]
        FreeStyle =21,

        [Description("写作题")]
        Writing =31,

        [Description("操作题")]
        Operate =41,

        [Description("作图题")]
        Diagram =51,

        [Description("库集式填空题")]
        GapMatch=61,

        // 程序（008）使用的同义名称
        ChoiceQuestionWithSingleAnswerSingleMedia = Choice,
        FileOperation = Operate,
        OperationFile = Operate,
    }

}
