/*
 * Three kinds of marking standard, 1 to 3; the aliases below share those values, so Rules and
 * ChoiceAnswers compare equal.
 */
using SYNETOR.QB.DomainModel.Mark;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 标准类型
    /// </summary>
    public enum MarkStandardType
    {
        Manual = 1,
        Rules = 2,
        FileOperation = 3,

        // 程序（008）使用的同义名称
        ChoiceAnswers = Rules,
        OperationReplyState = FileOperation,
        MarkRealTimeData = FileOperation,
        LabelReplyState = Manual,
        Dispensed = Manual
    }
}
