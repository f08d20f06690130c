/*
 * Looks a resource name up in each .resources file embedded in the given assembly, through a
 * ResourceManager for the current UI culture, and returns the first value found, or null.
 */
using System.Reflection;
using System.Resources;
using SYNETOR.Infrastructure.Validation;

namespace SYNETOR.Infrastructure.Resources
{
    public class ResourceLoader : IResourceGetter
    {
        private const string ResourcesExtension = ".resources";
        private readonly Assembly _assembly;

        public ResourceLoader(Assembly assembly)
        {
            ValidationUtils.ArgumentNotNull(assembly, "assembly");
            _assembly = assembly;
        }

        public object GetObject(string name)
        {
            foreach (var resourceName in _assembly.GetManifestResourceNames())
            {
                if (!resourceName.EndsWith(ResourcesExtension))
                    continue;
                var baseName = resourceName.Substring(0, resourceName.Length - ResourcesExtension.Length);
                var value = new ResourceManager(baseName, _assembly).GetObject(name);
                if (value != null)
                    return value;
            }
            return null;
        }
    }
}
