/*
 * Four strategies for filling paper sections; Random is 0, hence the default.
 */
using System;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 区段填充策略
    /// </summary>
    public enum SectionFillStrategyType
    {
        Random = 0,
        Uniform = 1,
        Priority = 2,
        Associated = 3
    }
}
