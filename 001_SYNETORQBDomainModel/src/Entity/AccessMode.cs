/*
 * Sign-in modes; only Internal carries a display Description.
 */
using System.ComponentModel;

namespace SYNETOR.QB.DomainModel.Entity
{
    public enum AccessMode
    {
        [Description("内部用户名密码认证")]
        Internal = 0,
        Passport = 1,
        Windows = 2
    }
}
