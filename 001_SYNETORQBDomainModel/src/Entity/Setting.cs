/*
 * Entity holding one named parameter, with its value and memo as strings.
 */
namespace SYNETOR.QB.DomainModel.Entity
{
    public class Setting:BaseEntity
    {
        public string ParamName { get; set; }
        public string ParamValue { get; set; }
        public string ParamMemo { get; set; }
    }
}
