/*
 * Process-wide, string-keyed object registry: registering a name again replaces its object, and
 * getting an unregistered name throws KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Encore.DI
{
    public static class DIContext
    {
        private static IDictionary<string, object> objects = new Dictionary<string, object>();

        public static object GetObject(string name)
        {
            return objects[name];
        }

        public static void Register(string name, object obj)
        {
            objects[name] = obj;
        }
    }
}
