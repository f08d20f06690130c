/*
 * Turns an Authority record into an authority item object by mapping its item type to an
 * implementing class. Each instance builds two lookup tables: one for the system domain and one
 * for every other domain. The same item type can therefore be valid in one table and unknown in
 * the other. CreateAuthorityItem picks the table from the record's domain, creates the mapped
 * class and then passes the record's parameter text to the new item.
 */
namespace SYNETOR.QB.DomainModel
{
    using SYNETOR.QB.DomainModel.Entity;
    using SYNETOR.QB.DomainModel.Exception;
    using System;
    using System.Collections.Generic;


    public class AuthorityItemCollection
    {
        public IDictionary<AuthorityItemType, Type> SystemAuthorityItems { get; private set; }

        public IDictionary<AuthorityItemType, Type> DomainAuthorityItems { get; private set; }

        public AuthorityItemCollection()
        {
            this.SystemAuthorityItems = new Dictionary<AuthorityItemType, Type>
            {
                { AuthorityItemType.UserManage, typeof(SimpleAuthorityItem) },
                { AuthorityItemType.OpLog, typeof(SimpleAuthorityItem) },
            };
            this.DomainAuthorityItems = new Dictionary<AuthorityItemType, Type>
            {
                { AuthorityItemType.BoardManage, typeof(SimpleAuthorityItem) },
                { AuthorityItemType.AnnounceManage, typeof(SimpleAuthorityItem) },
                { AuthorityItemType.TaskManage, typeof(SimpleAuthorityItem) },
                { AuthorityItemType.DomainVisit, typeof(SimpleAuthorityItem) },
                { AuthorityItemType.DomainOpLog, typeof(SimpleAuthorityItem) },
                { AuthorityItemType.AttrManage, typeof(SimpleAuthorityItem) },
                { AuthorityItemType.QuestionManage, typeof(QuestionManageAuthorityItem) },
                { AuthorityItemType.UserGroupManage, typeof(SimpleAuthorityItem) }
            };
        }

        public IAuthorityItem CreateAuthorityItem(Authority authority)
        {
            Type type = null;
            if (authority.IsSystemDomain())
            {
                this.SystemAuthorityItems.TryGetValue(authority.Item, out type);
            }
            else
            {
                this.DomainAuthorityItems.TryGetValue(authority.Item, out type);
            }

            // A type missing from the chosen table leaves type null and ends in a QBException
            // naming the owner, domain and item. For example, UserManage on a non-system domain is
            // not in DomainAuthorityItems.
            if (type == null)
            {
                var info = QBErrorInfoManager.GetError("{202E5F09-7210-410F-882D-85F31B973118}",
                  "无效的权限项，用户：{0}，域：{1}，权限项：{2}", "请检查Authority表中的数据");
                info.info = string.Format(info.info, authority.OwnerSid, authority.Domain, authority.Item);
                throw new QBException(info);
            }
            IAuthorityItem item;
            // SimpleAuthorityItem receives the item type through its constructor; every other
            // mapped class needs a parameterless constructor.
            if (type == typeof(SimpleAuthorityItem))
            {
                item = (IAuthorityItem)Activator.CreateInstance(type, authority.Item);
            }
            else
            {
                item = (IAuthorityItem)Activator.CreateInstance(type);
            }
            item.ResolveParams(authority.Params);
            return item;
        }
    }
}
