/*
 * Describes an uploaded file by name, size and modified date. Its id is created on first read by
 * ShortGuid.NewFormatedString and then kept, since there is no setter.
 */
namespace SYNETOR.QB.DomainModel
{
    using SYNETOR.Infrastructure.Basic;

    using System;

    public class FileBase
    {
        private string _id;

        public string id
        {
            get
            {
                return _id ?? (_id = ShortGuid.NewFormatedString());
            }
        }

        public string name { get; set; }

        public DateTime lastModifiedDate { get; set; }

        public string size { get; set; }
    }
}
