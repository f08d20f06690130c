/*
 * Holds an HTML fragment and its Sid. It can hash the content with SHA-1 and detect a reference to
 * a resource by a plain substring match on the resource's file name plus extension. Cloning keeps
 * the content but assigns a fresh Sid.
 */
using SYNETOR.Infrastructure.EncriptAndCompress;
using SYNETOR.QB.DomainModel.Entity;
using System;

namespace SYNETOR.QB.DomainModel
{
    public class HtmlResource : ICloneable
    {
        public string Sid { get; set; }

        public string Content { get; set; }

        public string GetDataHash()
        {
            return EncryptHelper.EncryptSHA1(Content);
        }
        public bool HasRef(string keyString)
        {
            return Content.Contains(keyString);
        }

        public bool HasRef(Resource resource)
        {
            return HasRef(resource.FileName + resource.FileExt);
        }

        public object Clone()
        {
            var hr = (HtmlResource)this.MemberwiseClone();
            hr.Sid = BaseEntity.NewGuidStr();
            return hr;
        }
    }
}
