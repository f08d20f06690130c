namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 交互过程中可能用到的符号
    /// </summary>
    public delegate IFeedBack Add(params IFeedBack[] feedBacks);
}
