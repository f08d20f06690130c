/*
 * Announcement states: Draft is 1 and Sent is 2, each with a Description.
 */
using System.ComponentModel;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 公告状态
    /// </summary>
    public enum AnnounceStatus
    {
        [Description("草稿")]
        Draft = 1,

        [Description("已发送")]
        Sent = 2
    }
}
