using System.ComponentModel;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 交互-普通文本类型
    /// </summary>
    public enum InteractionPlainTextType
    {
        /// <summary>
        /// 单行文本
        /// </summary>
        [Description("单行文本")]
        TextInput = 11,

        /// <summary>
        /// IP地址
        /// </summary>
        [Description("IPV4")]
        IPV4 = 12,


        /// <summary>
        /// IP地址
        /// </summary>
        [Description("IPV6")]
        IPV6 = 13,

        /// <summary>
        /// 多行文本框
        /// </summary>
        [Description("多行文本")]
        TextArea = 99
    }
}
