/*
 * Wraps Json.NET as a `ToJSON` extension method on any object and as a typed parse helper that
 * returns null when parsing fails.
 */
using System;
using Newtonsoft.Json;
namespace ArcTilerArcGIS
{
    public static class JSONUtil
    {
        //Stringify the given object.
        public static string ToJSON(this object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        //Objectify a given string.
        public static object JSONToObject(string jsonString, Type type)
        {
            try
            {
                return JsonConvert.DeserializeObject(jsonString, type);
            }
            catch (Exception)
            {
                // Any exception from parsing, such as malformed text or a type mismatch, yields
                // null, the same result the literal JSON null gives.
                return null;
            }
        }
    }
}
