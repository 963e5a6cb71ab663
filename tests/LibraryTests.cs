/*
 * Exercises libAnalogway directly, without the rig. Registers are added to the static
 * AnalogwayInterface and frames are passed to dispatch as raw JSON text. Each callback records a
 * match into calls as its captured parts joined by '|', then a space and the raw value. Nothing
 * here removes a register, so each test uses its own path prefix (T1, T2, T3) to keep its frames
 * from matching templates added by other tests.
 */
using System;
using System.Collections.Generic;
using libAnalogway;
using libAnalogway.json.images;
using libAnalogway.json.layers;
using libAnalogway.json.screens;
using libAnalogway.parser;
using Xunit;

namespace Tests
{
    /// <summary>The rules of libAnalogway that every module's jobs rest on.</summary>
    public class LibraryTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test starts with an empty list.
        /// </summary>
        readonly List<string> calls = new List<string>();

        /// <summary>A register with one template whose callback records its captures.</summary>
        CallbackRegister Register(string template, bool getRepliesOnly = false)
        {
            var register = new CallbackRegister { name = "test" };
            // getRepliesOnly selects addParserTemplateNoRegister, which the second test shows
            // matching get replies but not replaces.
            if (getRepliesOnly) register.addParserTemplateNoRegister(template);
            else register.addParserTemplate(template);
            register.parserFn = resp => calls.Add(string.Join("|", resp.dataElts) + " " + resp.value);
            AnalogwayInterface.addFunctionRegister(register);
            return register;
        }

        static void Frame(string op, string path, string value)
        {
            // The frame is built by concatenation, so value must already be JSON text, with quotes
            // for strings.
            AnalogwayInterface.dispatch("{\"op\":\"" + op + "\",\"path\":\"" + path + "\",\"value\":" + value + "}");
        }

        [Fact]
        public void TemplatesCaptureInOrderAndMatchWholeSegments()
        {
            // One capture can span several segments: here it records IN_3/$plug/@items/1 with the
            // value true.
            Register("\"T1/$input/@items/_?_VAL_!_/status/@props/isAvailable\"");
            Frame("get", "T1/$input/@items/IN_3/$plug/@items/1/status/@props/isAvailable", "true");
            // Two captures are joined in order as A|2. The frame path runs past the template's end
            // (/@props/inputNum) and still matches, and the value keeps its JSON quotes.
            Register("\"T1/$preset/@items/_?_VAL_!_/$layer/@items/_?_VAL_!_/source\"");
            Frame("replace", "T1/$preset/@items/A/$layer/@items/2/source/@props/inputNum", "\"LIVE_5\"");
            // S10 and statusX must not match S1 and status. Matching is by whole segments, so
            // neither frame is recorded.
            Register("\"T1/@items/S1/status\"");
            Frame("replace", "T1/@items/S10/status", "1");
            Frame("replace", "T1/@items/S1/statusX", "1");
            Assert.Equal(new[] { "IN_3/$plug/@items/1 true", "A|2 \"LIVE_5\"" }, calls);
        }

        [Fact]
        public void NoRegisterTemplatesOnlyTakeGetReplies()
        {
            Register("\"T2/@items/S1/status\"", getRepliesOnly: true);
            // The replace is ignored. The get reply on the exact path is recorded with no
            // captures, which gives the leading space, and its value comes back serialised without
            // spaces.
            Frame("replace", "T2/@items/S1/status/@props/layerCount", "3");
            Frame("get", "T2/@items/S1/status", "{\"@props\": {\"layerCount\": 2}}");
            Assert.Equal(new[] { " {\"@props\":{\"layerCount\":2}}" }, calls);
        }

        [Fact]
        public void AFailingCallbackDoesNotStopTheOthers()
        {
            var register = new CallbackRegister { name = "failing" };
            register.addParserTemplate("\"T3/x\"");
            register.parserFn = resp => throw new InvalidOperationException("boom");
            AnalogwayInterface.addFunctionRegister(register);
            Register("\"T3/x\"");
            // The failing register throws on this frame, yet the second register still records the
            // null value. The unparsable text that follows does not stop the later frame either.
            Frame("replace", "T3/x", "null");
            AnalogwayInterface.dispatch("not json");
            Frame("replace", "T3/x", "1");
            Assert.Equal(new[] { " null", " 1" }, calls);
        }

        [Fact]
        public void ValueHelpersReadRawJson()
        {
            Assert.Equal(1, AnalogwayInterface.isValueTrue("true"));
            Assert.Equal(1, AnalogwayInterface.isValueTrue("\"true\""));
            Assert.Equal(0, AnalogwayInterface.isValueTrue("false"));
            Assert.Equal(1, AnalogwayInterface.isValueFalse("false"));
            // null counts as neither true nor false, so isValueFalse gives 0 for it.
            Assert.Equal(0, AnalogwayInterface.isValueFalse("null"));
            Assert.Equal("Stage 1", AnalogwayInterface.extractValueString("\"Stage 1\""));
            // A date-like string comes back as the same text.
            Assert.Equal("2024-01-02", AnalogwayInterface.extractValueString("\"2024-01-02\""));
            Assert.Equal(-12, AnalogwayInterface.getSignedValueFromString("-12"));
            // A quoted name is not a number and reads as 0.
            Assert.Equal(0, AnalogwayInterface.getSignedValueFromString("\"AT_UP\""));
            Assert.Equal(-50, AnalogwayInterface.calculatePos(50, 200));
            // A get request carries op and path only, with no value.
            Assert.Equal("{\"op\":\"get\",\"path\":\"DeviceObject/$still\"}", AnalogwayInterface.buildGetFunction("DeviceObject/$still"));
        }

        [Fact]
        public void JsonValuesFillFromNodesOnly()
        {
            var image = new ImageStatusValue();
            image.deserialize("{\"@props\":{\"isAvailable\":true,\"isOnPreview\":false,\"imageWidth\":1920}}");
            Assert.Equal(new[] { 1, 0, 1920 }, new[] { image.value.props.uIsAvailable, image.value.props.uIsOnPreview, image.value.props.imageWidth });
            // Deserialising JSON null leaves value null. An array where an object is expected does
            // the same below.
            image.deserialize("null");
            Assert.Null(image.value);

            var control = new ScreenControlValue();
            control.deserialize("{\"@props\":{\"transitionGroup\":\"GROUP_1\",\"label\":\"Main\"}}");
            Assert.Equal("GROUP_1 Main", control.value.props.group + " " + control.value.props.label);

            var status = new ScreenStatusValue();
            status.deserialize("{\"@props\":{\"layerCount\":2},\"size\":{\"@props\":{\"sizeH\":1920,\"sizeV\":1080}}}");
            Assert.Equal(new[] { 2, 1920, 1080 }, new[] { status.value.props.layerCount, status.value.size.props.sizeH, status.value.size.props.sizeV });

            var position = new LayerPositionValue();
            position.deserialize("[1,2]");
            Assert.Null(position.value);

            var border = new LayerBorderValue();
            border.deserialize("{\"style\":[\"EDGE\"]}");
            // hasStyle gives 1 only while the style array holds the name.
            Assert.Equal(1, border.hasStyle("EDGE"));
            border.deserialize("{\"style\":[]}");
            Assert.Equal(0, border.hasStyle("EDGE"));
        }

        [Fact]
        public void SplitDataCountsParts()
        {
            ResponseStruct parts = null;
            StringHelper.splitData("255,0,0", ",", ref parts);
            Assert.Equal(3, parts.count);
            // The same ResponseStruct is reused. After the second split it holds only the two new
            // parts, and getElt(2) gives an empty string.
            StringHelper.splitData("255,0", ",", ref parts);
            Assert.Equal(new[] { "255", "0" }, parts.dataElts);
            Assert.Equal("", parts.getElt(2));
        }
    }
}
