/*
 * Formats a character extension value can be limited to; Noting (0) is the default and, by its
 * Description, imposes no limit.
 */
using System;
using System.ComponentModel;

namespace SYNETOR.QB.DomainModel
{
    public enum ExtCharHandleMode
    {
        [Description("不限")]
        Noting = 0,
        [Description("日期时间")]
        DateTime=1,
        [Description("日期")]
        Date=2,
        [Description("时间")]
        Time=3,
        [Description("IPV4")]
        IPV4=4,
        [Description("IPV6")]
        IPV6=5
    }
}
