using System.Collections.Generic;
using Newtonsoft.Json;

namespace libAnalogway.json.layers
{
    /// <summary>A layer's position node: size and centre.</summary>
    public class LayerPositionValue
    {
        public Node value;

        public void deserialize(string text) { value = JsonValue.read<Node>(text); }

        public class Node
        {
            [JsonProperty("@props")] public Props props;
        }

        public class Props { public int sizeH, sizeV, posH, posV; }
    }

    /// <summary>The properties of a layer's border edge.</summary>
    public class LayerBorderValue
    {
        public Props value;

        public void deserialize(string text) { value = JsonValue.read<Props>(text); }

        /// <summary>1 when the border's style list holds style.</summary>
        public int hasStyle(string style)
        {
            return value?.style != null && value.style.Contains(style) ? 1 : 0;
        }

        public class Props { public List<string> style; }
    }
}
