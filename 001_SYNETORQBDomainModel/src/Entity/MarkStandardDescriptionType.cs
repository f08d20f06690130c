/*
 * Chooses the format IMarkStandard.GetDescription returns: HTML is 1, text is 2.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 评分标准描述类型
    /// </summary>
    public enum MarkStandardDescriptionType
    {
        Html =1,
        Text = 2
    }
}
