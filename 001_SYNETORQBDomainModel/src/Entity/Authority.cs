/*
 * Represents one permission grant: an authority item type within a domain for an owner, with
 * free-form Params. IsSystemDomain classifies the domain, and EqualityItemComparer treats two
 * grants as equal by Domain and Item alone, ignoring OwnerSid and Params.
 */
using SYNETOR.QB.DomainModel.Exception;
using System.Collections.Generic;

namespace SYNETOR.QB.DomainModel.Entity
{
    public class Authority : BaseEntity
    {
        /// <summary>
        /// 作权项类型描述对象
        /// </summary>
        ///
        public IAuthorityItem AuthorityItem { get; set; }

        /// <summary>
        /// 冗余属性，对应域名称
        /// </summary>
        ///
        public string DomainName { get; set; }

        public bool IsSystemDomain()
        {
            // An empty or null domain counts as the system domain, as does the fixed 32-character
            // constant.
            return string.IsNullOrEmpty(this.Domain) || "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF" == this.Domain;
        }

        public string OwnerSid { get; set; }

        public string Domain { get; set; }

        public AuthorityItemType Item { get; set; }

        public string Params { get; set; }

        public class EqualityItemComparer : IEqualityComparer<Authority>
        {
            public bool Equals(Authority x, Authority y)
            {
                return (x == null && y == null)
                    || (x != null && y != null && x.Domain == y.Domain && x.Item == y.Item);
            }

            public int GetHashCode(Authority obj)
            {
                // The hash is built from the same two fields Equals compares, so equal grants hash
                // alike; obj must not be null.
                return (obj.Domain + obj.Item).GetHashCode();
            }
        }
    }
}
