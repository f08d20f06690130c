/*
 * Kinds of stored item snapshot: plain text (11), then content and answer, each as HTML (12, 14)
 * or as an image (13, 15).
 */
using System.ComponentModel;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 试题快照类型
    /// </summary>
    public enum ItemSnapShotType
    {
        /// <summary>
        /// 试题文本
        /// </summary>
        [Description("试题文本")]
        ItemText = 11, 

        [Description("试题内容Html")]
        ItemContentHtml = 12,

        [Description("试题内容图像")]
        ItemContentPic = 13,

        [Description("试题答案Html")]
        ItemAnswerHtml = 14,

        [Description("试题答案图像")]
        ItemAnswerPic = 15
    }
}
