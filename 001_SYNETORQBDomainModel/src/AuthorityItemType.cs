using System.ComponentModel;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 权限项类别
    /// </summary>
    public enum AuthorityItemType
    {
        /// <summary>
        /// 用户管理
        /// </summary>
        [Description("用户管理")]
        UserManage = 1,
        /// <summary>
        /// 日志管理
        /// </summary>
        [Description("日志管理")]
        OpLog = 2,
        /// <summary>
        /// 讨论版管理
        /// </summary>
        [Description("讨论版管理")]
        BoardManage = 3,

        /// <summary>
        /// 公告管理
        /// </summary>
        [Description("公告管理")]
        AnnounceManage = 4,

        /// <summary>
        /// 任务管理
        /// </summary>
        [Description("任务管理")]
        TaskManage = 5,
        
        /// <summary>
        /// 域访问权限
        /// </summary>
        [Description("域访问权限")]
        DomainVisit = 1000,
        
        /// <summary>
        /// 查看域日志
        /// </summary>
        [Description("查看域日志")]
        DomainOpLog = 1001,
        
        /// <summary>
        /// 用户组管理
        /// </summary>
        [Description("用户组管理")]
        UserGroupManage = 1002,
        
        /// <summary>
        /// 域权限分配
        /// </summary>
        [Description("域权限分配")]
        DomainAuthority = 1003,
        
        /// <summary>
        /// 属性和属性集管理
        /// </summary>
        [Description("属性和属性集管理")]
        AttrManage = 1101,
        
        /// <summary>
        /// 试题管理
        /// </summary>
        [Description("试题管理")]
        QuestionManage = 1114
        
    }
}
