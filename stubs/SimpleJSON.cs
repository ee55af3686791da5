// Stand-in for the SimpleJSON library (no registry serves it), written over System.Text.Json: the
// members the game's scripts use. An absent key reads as false / null and does not throw.
using System.Collections;
using System.Text.Json;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON) => JSONNode.Wrap(JsonDocument.Parse(aJSON).RootElement);
    }

    public class JSONNode
    {
        protected JsonElement element;

        internal static JSONNode Wrap(JsonElement element)
        {
            JSONNode node = element.ValueKind == JsonValueKind.Object ? new JSONClass() : element.ValueKind == JsonValueKind.Array ? new JSONArray() : new JSONNode();
            node.element = element;
            return node;
        }

        /// <summary>
        /// Read-only here, unlike SimpleJSON, whose string indexer also sets a value.
        /// </summary>
        public JSONNode this[string aKey] =>
            element.ValueKind == JsonValueKind.Object && element.TryGetProperty(aKey, out JsonElement value) ? Wrap(value) : new JSONNode();

        public bool AsBool => element.ValueKind == JsonValueKind.True;

        public JSONClass AsObject => this as JSONClass;

        public JSONArray AsArray => this as JSONArray;

        public static implicit operator string(JSONNode d)
        {
            JsonValueKind kind = d?.element.ValueKind ?? JsonValueKind.Undefined;
            return kind == JsonValueKind.String ? d.element.GetString() : kind == JsonValueKind.Undefined || kind == JsonValueKind.Null ? null : d.element.GetRawText();
        }
    }

    public class JSONClass : JSONNode
    {
    }

    public class JSONArray : JSONNode, IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            foreach (JsonElement item in element.EnumerateArray())
            {
                yield return Wrap(item);
            }
        }
    }
}
