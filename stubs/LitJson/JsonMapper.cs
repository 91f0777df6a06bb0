// Replacement of LitJson's JsonMapper (written for this project, not LitJson's code): the parsing is System.Text.Json's.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace LitJson
{
    public class JsonMapper
    {
        // T is JsonData or JsonData[], as the scripts call it. As in LitJson, a text with no value in it
        // (empty) or the JSON null gives null, and what follows the first value is not read.
        public static T ToObject<T>(string json)
        {
            JsonData data = Read(json);
            if (typeof(T) == typeof(JsonData))
                return (T)(object)data;
            if (typeof(T) == typeof(JsonData[]))
            {
                if (data == null)
                    return default(T);
                if (data.Array == null)
                    throw new JsonException("Can't read " + data.ToString() + " as a JsonData[]");
                return (T)(object)data.Array.ToArray();
            }
            throw new NotSupportedException("JsonMapper.ToObject<" + typeof(T).Name + ">");
        }

        private static JsonData Read(string json)
        {
            Utf8JsonReader reader = new Utf8JsonReader(Encoding.UTF8.GetBytes(json),
                new JsonReaderOptions { CommentHandling = JsonCommentHandling.Skip, AllowMultipleValues = true });
            if (!reader.Read())
                return null;
            using (JsonDocument doc = JsonDocument.ParseValue(ref reader))
                return ToJsonData(doc.RootElement);
        }

        private static JsonData ToJsonData(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, JsonData> obj = new Dictionary<string, JsonData>();
                    List<JsonData> values = new List<JsonData>();
                    foreach (JsonProperty p in e.EnumerateObject())
                    {
                        JsonData value = ToJsonData(p.Value);
                        obj.Add(p.Name, value);     // a key twice throws, as in LitJson
                        values.Add(value);
                    }
                    return new JsonData(obj, values);
                case JsonValueKind.Array:
                    List<JsonData> array = new List<JsonData>();
                    foreach (JsonElement item in e.EnumerateArray())
                        array.Add(ToJsonData(item));
                    return new JsonData(array);
                case JsonValueKind.String:
                    return new JsonData(e.GetString());
                case JsonValueKind.Number:
                    return new JsonData(e.GetRawText());
                case JsonValueKind.True:
                    return new JsonData(true.ToString());
                case JsonValueKind.False:
                    return new JsonData(false.ToString());
                default:
                    return null;
            }
        }
    }
}
