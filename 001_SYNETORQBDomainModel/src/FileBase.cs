namespace SYNETOR.QB.DomainModel
{
    using SYNETOR.Infrastructure.Basic;

    using System;

    public class FileBase
    {
        public string id
        {
            get
            {
                return ShortGuid.NewFormatedString();
            }
        }

        public string name { get; set; }

        public DateTime lastModifiedDate { get; set; }

        public string size { get; set; }
    }
}
