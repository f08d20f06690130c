namespace SYNETOR.QB.DomainModel.Entity
{
    using System;
    using System.CodeDom.Compiler;

    // SubItemHis
    [GeneratedCode("EF.Reverse.POCO.Generator", "2.29.1.0")]
    public class SubItemHis : BaseEntity
    {
        public string Sid { get; set; } // VARCHAR2 (40)
        public string Item { get; set; } // VARCHAR2 (40)
        public int Seq { get; set; } // NUMBER
        public int SubitemType { get; set; } // NUMBER
        public int InteractionCount { get; set; } // NUMBER
        public decimal? FullPoints { get; set; } // NUMBER
        public string Data { get; set; } // CLOB
        public int Version { get; set; } // NUMBER
    }
}
