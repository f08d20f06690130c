/*
 * Resolves external references while XML documents and schemas are loaded. URIs with the resource
 * scheme are served from string resources of the assembly given at construction, and all other
 * URIs go to the standard URL resolver.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using SYNETOR.Infrastructure.Resources;
using SYNETOR.Infrastructure.Validation;

namespace SYNETOR.Infrastructure.Xml
{
    /// <summary>
    /// Позволяет обратиться к внешнему источнику по уникальному идентификатору ресурса.
    /// </summary>
    public class XmlResourceResolver : XmlUrlResolver
    {
        /// <summary>
        /// Сборка, с которой необходимо ассоциировать обобщённое имя ресурса.
        /// </summary>
        private readonly Assembly _resourceAssembly;
        public Assembly ResourceAssembly
        {
            get { return _resourceAssembly; }
        }

        public XmlResourceResolver(Assembly resourceAssembly)
        {
            ValidationUtils.ArgumentNotNull(resourceAssembly, "resourceAssembly");
            _resourceAssembly = resourceAssembly;
        }

        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            IResourceGetter resourceGetter = new ResourceLoader(_resourceAssembly);
            // Если пришел не запрос к ресурсу, тогда обрабатываем его XmlUrlResolver-ом
            Stream stream;
            if(absoluteUri.Scheme == "resource")
            {
                // The URI path is the resource key, and the resource must be a string; its text is
                // re-encoded as UTF-8 bytes for the returned stream.
                var resData = (string) resourceGetter.GetObject(absoluteUri.AbsolutePath);
                stream = new MemoryStream(Encoding.UTF8.GetBytes(resData));
            }
            else
            {
                stream = (Stream)base.GetEntity(absoluteUri, role, typeof(Stream));
            }

            // A caller asking for an XmlReader gets one wrapped around the stream; any other
            // requested type gets the stream itself.
            if(ofObjectToReturn == typeof (XmlReader))
            {
                return XmlReader.Create(stream, new XmlReaderSettings { CloseInput = true });
            }
            return stream;
        }

        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            // Relative references starting with res: are short for the resource scheme, and are
            // not combined with the base URI.
            if(relativeUri.StartsWith("res:"))
                return new Uri("resource:" + relativeUri.Substring("res:".Length));
            return base.ResolveUri(baseUri, relativeUri);
        }
    }
}
