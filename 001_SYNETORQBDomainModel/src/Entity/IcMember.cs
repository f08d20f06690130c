namespace SYNETOR.QB.DomainModel.Entity
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EF.Reverse.POCO.Generator", "2.29.1.0")]
    public class IcMember : BaseEntity
    {
        public string Item { get; set; }
        public string Node { get; set; }
    }
}
