using System;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 修改是用户信息
    /// </summary>
    public interface IModifyUserInfo
    {
        /// <summary>
        /// 修改时间
        /// </summary>
        DateTime ModifyTime { get; set; }
        

        /// <summary>
        /// 最后修改者的Sid      
        /// </summary>
        string ModifierSid { get; set; }

        /// <summary>
        /// 最后修改者名字，用户名可能会变更，需要记录当时系统
        /// </summary>       
        string ModifierCode { get; set; }
    }
}
