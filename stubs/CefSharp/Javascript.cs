// Stand-in for CefSharp's JavaScript binding and script results: the objects a browser binds for
// its pages (JavascriptObjectRepository) and the result of a script evaluation (JavascriptResponse).
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public class JavascriptResponse
    {
        public bool Success { get; set; }

        public string Message { get; set; }

        public object Result { get; set; }
    }

    public class BindingOptions
    {
        public bool CamelCaseJavascriptNames { get; set; } = true;
    }

    // One object bound under a name; async objects' methods return promises to the page.
    public class JavascriptObject
    {
        public string Name { get; set; }

        public object Value { get; set; }

        public bool IsAsync { get; set; }

        public BindingOptions Options { get; set; }
    }

    public class JavascriptObjectRepository
    {
        private readonly Dictionary<string, JavascriptObject> _objects = new Dictionary<string, JavascriptObject>();

        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
        {
            if (IsBound(name))
            {
                throw new ArgumentException("Object already bound with name:" + name, nameof(name));
            }

            _objects[name] = new JavascriptObject { Name = name, Value = objectToBind, IsAsync = isAsync, Options = options ?? new BindingOptions() };
        }

        public bool IsBound(string name)
        {
            return _objects.ContainsKey(name);
        }

        // Stand-in: the objects as a page sees them, for the example that plays the pages' part.
        public IReadOnlyCollection<JavascriptObject> Objects => _objects.Values;

        public object this[string name] => _objects[name].Value;
    }
}
