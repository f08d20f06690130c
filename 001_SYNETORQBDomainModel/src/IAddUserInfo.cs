using System;

namespace SYNETOR.QB.DomainModel
{
    /// <summary>
    /// 增加时用户信息
    /// </summary>
    public interface IAddUserInfo
    {
        /// <summary>
        /// 创建时间
        /// </summary>
        DateTime CreateTime { get; set; }

        /// <summary>
        ///创建者Sid   
        /// </summary>
        string CreatorSid { get; set; }

        /// <summary>
        ///创建者名字，用户名可能会变更，需要记录当时系统
        /// </summary>        
        string CreatorCode { get; set; }
    }
}
