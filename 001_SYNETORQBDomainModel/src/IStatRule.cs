namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    ///     统计规则
    /// </summary>
    public interface IStatRule
    {
        /// <summary>
        ///     统计值是否满足规则
        /// </summary>
        bool Check(float[] values);

        /// <summary>
        ///     计算统计值
        /// </summary>
        float Calculate(float[] values);
    }
}
