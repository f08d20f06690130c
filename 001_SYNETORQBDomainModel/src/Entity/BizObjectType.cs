/*
 * Numbers each kind of business object by area: a three-digit value names a top-level kind, and a
 * fourth digit appended to it marks a part of that kind. For example, ItemFolder 2011 sits under
 * Item 201 and PaperPackage 3021 under PaperTemplate 302. DirType reuses these numbers, so
 * renumbering a member here changes DirType as well.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace SYNETOR.QB.DomainModel.Entity
{
    public enum BizObjectType
    {
        #region 题库
        [Description("题库域")]
        Domain = 101,
        #endregion

        #region 试题
        [Description("试题")]
        Item = 201,

        [Description("试题文件夹")]
        ItemFolder = 2011,

        [Description("试题导语")]
        ItemInstruction = 2012,

        [Description("试题快照")]
        ItemSnapShot = 2013,

        [Description("试题评分标准")]
        ItemMarkStandard = 2014,

        [Description("试题典型作答")]
        ItemReplySample = 2015,


        [Description("子题")]
        SubItem = 202,

        [Description("交互")]
        Interaction = 203,

        [Description("交互选项")]
        InteractionOption = 2031,
        #endregion

        #region 试卷
        [Description("试卷")]
        Paper = 301,
        PaperPart = 3011,
        PaperSection = 3012,
        PaperSectionSet = 3013,

        [Description("试题占位")]
        ItemHolder = 3014,


        [Description("试卷模板")]
        PaperTemplate = 302,

        [Description("试卷包")]
        PaperPackage = 3021,
        #endregion

        #region 工作任务系统
        /// <summary>
        /// 601 to 605 cover the work-task system; BoardItem 6031 is an entry within Board 603.
        /// </summary>
        [Description("任务")]
        Task = 601,

        [Description("公告")]
        Announce = 602,

        [Description("讨论板")]
        Board = 603,

        [Description("讨论板文章")]
        BoardItem = 6031,

        [Description("站内邮件")]
        Mail = 604,

        [Description("评论")]
        Comment = 605,
        #endregion

        #region 用户管理
        /// <summary>
        /// User-management values 611 and 612 continue the 600 range rather than opening a new
        /// hundred.
        /// </summary>
        [Description("用户组")]
        UserGroup = 611,

        [Description("用户")]
        User = 612,
        #endregion
    }
}
