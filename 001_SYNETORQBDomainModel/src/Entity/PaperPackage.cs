/*
 * Represents a packaged paper data blob for printing, with a validity window, a password and
 * download records. Its signature is a hash of Data, which CheckSign recomputes for comparison.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    using SYNETOR.Infrastructure.EncriptAndCompress;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 打印套题数据包
    /// </summary>
    public class PaperPackage : BaseEntity, IAddUserInfo
    {
        public virtual Paper Owner { get; set; }
        public virtual ICollection<PaperPackageDl> DlList { get; set; }

        /// <summary>
        /// Computed from the current Data on each call, so changing Data changes the expected
        /// signature.
        /// </summary>
        public string GenerateSign()
        {
            return EncryptHelper.EncryptSHA1(this.Data);
        }

        public bool CheckSign(string sign)
        {
            // Exact, case-sensitive string comparison, so a signature stored in a different letter
            // case does not match.
            return sign == this.GenerateSign();
        }

        public string Sid { get; set; }
        public string Domain { get; set; }
        public string DirSid { get; set; }
        public string PaperSid { get; set; }
        public string PaperInfo { get; set; }
        public string Password { get; set; }
        public Nullable<System.DateTime> EnableTime { get; set; }
        public Nullable<System.DateTime> DisableTime { get; set; }
        public byte[] Data { get; set; }
        public string Sign { get; set; }
        public string Memo { get; set; }
        public System.DateTime CreateTime { get; set; }
        public string CreatorSid { get; set; }
        public string CreatorCode { get; set; }
    }
}
