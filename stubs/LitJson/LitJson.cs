// Stand-in for LitJson (the JSON library the Martian bridge uses): JsonReader, JsonMapper.ToObject and JsonData
// with the string indexer, ContainsKey, ToString and ToJson; parsing and writing are handed on to System.Text.Json.
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace LitJson
{
    public class JsonReader
    {
        internal readonly string json;
        public JsonReader(string json) { this.json = json; }
    }

    public static class JsonMapper
    {
        public static JsonData ToObject(JsonReader reader) => new JsonData(JsonNode.Parse(reader.json));
    }

    public class JsonData
    {
        readonly JsonNode node;

        // A blank JsonData is an object that keys are set on.
        public JsonData() { node = new JsonObject(); }
        internal JsonData(JsonNode node) { this.node = node; }

        public static implicit operator JsonData(string value) => new JsonData(JsonValue.Create(value));
        public static implicit operator JsonData(int value) => new JsonData(JsonValue.Create(value));
        public static implicit operator JsonData(double value) => new JsonData(JsonValue.Create(value));

        JsonObject Object => node as JsonObject ?? throw new System.InvalidOperationException("JsonData is not an object");

        public JsonData this[string key]
        {
            get => Object.TryGetPropertyValue(key, out var v) ? new JsonData(v) : throw new KeyNotFoundException(key);
            set => Object[key] = value?.node?.DeepClone();
        }

        public bool ContainsKey(string key) => Object.ContainsKey(key);

        public string ToJson() => node == null ? "null" : node.ToJsonString();

        // A string value is its text; any other value its JSON.
        public override string ToString()
            => node is JsonValue v && v.GetValueKind() == JsonValueKind.String ? v.GetValue<string>() : ToJson();
    }
}
