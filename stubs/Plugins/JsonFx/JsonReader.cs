// Stand-in for the JsonFx JSON reader: parses with System.Text.Json and hands back plain objects as JsonFx does.

using System.Collections.Generic;
using System.Text.Json;

namespace JsonFx.Json
{
    public class JsonReader
    {
        readonly string input;

        public JsonReader(string input)
        {
            this.input = input;
        }

        // Objects become Dictionary<string, object>, arrays object[], numbers int, long or double,
        // and strings, booleans and null stay as they are. A T that such a value does not fit is
        // read with System.Text.Json's own typed reader.
        public T Deserialize<T>()
        {
            using (JsonDocument doc = JsonDocument.Parse(input))
            {
                object value = ToObject(doc.RootElement);
                if (value is T typed)
                    return typed;
                if (value == null)
                    return default(T);
            }
            return JsonSerializer.Deserialize<T>(input);
        }

        static object ToObject(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    var dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject())
                        dict[p.Name] = ToObject(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    var list = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray())
                        list.Add(ToObject(item));
                    return list.ToArray();
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    if (e.TryGetInt32(out int i))
                        return i;
                    if (e.TryGetInt64(out long l))
                        return l;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}
