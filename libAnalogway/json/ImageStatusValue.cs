/*
 * Reads a still's status JSON into Node and offers its flags as 1 or 0 through the u-prefixed
 * properties. value is null when the text is not a JSON object, and flags missing from the JSON
 * stay false, so they read as 0.
 */
using Newtonsoft.Json;

namespace libAnalogway.json.images
{
    /// <summary>A still's status node.</summary>
    public class ImageStatusValue
    {
        public Node value;

        public void deserialize(string text) { value = JsonValue.read<Node>(text); }

        public class Node
        {
            [JsonProperty("@props")] public Props props;
        }

        public class Props
        {
            public bool isAvailable, isValid, outOfCapability, isOnProgram, isOnPreview;
            public int imageWidth, imageHeight;

            public int uIsAvailable { get { return isAvailable ? 1 : 0; } }
            public int uIsValid { get { return isValid ? 1 : 0; } }
            public int uOutOfCapability { get { return outOfCapability ? 1 : 0; } }
            public int uIsOnProgram { get { return isOnProgram ? 1 : 0; } }
            public int uIsOnPreview { get { return isOnPreview ? 1 : 0; } }
        }
    }
}
