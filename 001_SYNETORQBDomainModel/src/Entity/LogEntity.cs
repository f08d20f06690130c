using System;
using System.ComponentModel;

namespace SYNETOR.QB.DomainModel.Entity
{
    /// <summary>
    /// 操作日志 类型
    /// </summary>
    public enum OpLogType
    {
        /// <summary>
        /// 101 用户登录
        /// </summary>
        [Description("登录")]
        Login =101,
        /// <summary>
        /// 102 用户退出
        /// </summary>
        [Description("退出")]
        Logout= 102
    }

    /// <summary>
    /// 操作日志 标记
    /// </summary>
    public enum OpLogFlag
    {
        [Description("成功")]
        Success = 0,

        /// <summary>
        /// 操作无效
        /// </summary>
        [Description("空操作")]
        Empty=1,

        [Description("失败")]
        Fail=2,

        [Description("异常")]
        Exception=3
    }
}
