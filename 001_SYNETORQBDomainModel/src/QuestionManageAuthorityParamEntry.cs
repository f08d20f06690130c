/*
 * Pairs a FilterGroups filter with two flags, AllowEdit and AllowDelete, for question-management
 * authority parameters.
 */
using SYNETOR.Infrastructure.Linq.DynamicQuery;

namespace SYNETOR.QB.DomainModel
{
    public class QuestionManageAuthorityParamEntry
    {
        public FilterGroups Filter
        {
            get;
            set;
        }
        public bool AllowEdit
        {
            get;
            set;
        }
        public bool AllowDelete
        {
            get;
            set;
        }
    }
}
