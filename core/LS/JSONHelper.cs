/*
 * Turns any object into JSON text with Json.NET's default settings.
 */
using Newtonsoft.Json;

namespace LS
{
    public static class JSONHelper
    {
        public static string ToJSON(object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
