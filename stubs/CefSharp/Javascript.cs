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

    public class JavascriptObjectRepository
    {
        private readonly Dictionary<string, object> _objects = new Dictionary<string, object>();

        // isAsync: the object's methods return promises to the page; no page runs here to see the difference.
        public void Register(string name, object objectToBind, bool isAsync = false)
        {
            if (IsBound(name))
            {
                throw new ArgumentException("Object already bound with name:" + name, nameof(name));
            }

            _objects[name] = objectToBind;
        }

        public bool IsBound(string name)
        {
            return _objects.ContainsKey(name);
        }

        // Stand-in: an object as a page sees it, for the example that plays the pages' part.
        public object this[string name] => _objects[name];
    }
}
