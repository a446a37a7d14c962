// Stand-in for the maker's utility library (not served by any registry): its JSON part.
// JavaScriptArray is a JSON array, JavaScriptObject a JSON object;
// JavaScriptConvert hands the work on to Newtonsoft.Json.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace IxtaTro.Json
{
    public class JavaScriptArray : List<object>
    {
    }

    public class JavaScriptObject : Dictionary<string, object>
    {
    }

    public static class JavaScriptConvert
    {
        public static string SerializeObject(object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static object DeserializeObject(string value, Type type)
        {
            return JsonConvert.DeserializeObject(value, type);
        }
    }
}
