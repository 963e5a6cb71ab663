/*
 * Parses screen nodes into typed views. deserialize replaces value with the parsed Node, or null
 * when the text is not a JSON object, so callers must check value and props first. Status reads
 * layerCount from @props and the size from size/@props.
 */
using Newtonsoft.Json;

namespace libAnalogway.json.screens
{
    /// <summary>A screen's status node: layer count and size.</summary>
    public class ScreenStatusValue
    {
        public Node value;

        public void deserialize(string text) { value = JsonValue.read<Node>(text); }

        public class Node
        {
            [JsonProperty("@props")] public Props props;
            public Size size;
        }

        public class Props { public int layerCount; }

        public class Size
        {
            [JsonProperty("@props")] public SizeProps props;
        }

        /// <summary>
        /// Any size field absent from the JSON stays 0.
        /// </summary>
        public class SizeProps { public int sizeH, sizeV; }
    }

    /// <summary>A screen's control node: transition group and label.</summary>
    public class ScreenControlValue
    {
        public Node value;

        public void deserialize(string text) { value = JsonValue.read<Node>(text); }

        public class Node
        {
            [JsonProperty("@props")] public Props props;
        }

        public class Props
        {
            /// <summary>
            /// Reads the JSON key transitionGroup into group; label keeps its own name.
            /// </summary>
            [JsonProperty("transitionGroup")] public string group;
            public string label;
        }
    }
}
