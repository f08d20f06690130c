using SYNETOR.QB.DomainModel.Mark;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    ///  评分反馈
    /// </summary>
    public interface IFeedBack
    {
        /// <summary>
        /// 评分描述
        /// </summary>
        string MarkDescription { get; set; }

        /// <summary>
        /// 获取Add方法
        /// </summary>
        Add GetAddMethod { get; }

        /// <summary>
        /// 获取Max方法
        /// </summary>
        Max GetMaxMethod { get; }
    }

    /// <summary>
    /// 取最大的评分反馈
    /// </summary>
    public delegate IFeedBack Max(params IFeedBack[] feedBacks);
}
