using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace libAnalogway.json
{
    internal static class JsonValue
    {
        /// <summary>The node read from text, or null when text is not such an object.</summary>
        internal static T read<T>(string text) where T : class
        {
            try { return AnalogwayInterface.parse(text) is JObject node ? node.ToObject<T>() : null; }
            catch (JsonException) { return null; }
        }
    }
}
