using Crestron.Logos.SplusObjects;
using Xunit;

namespace Tests
{
    /// <summary>Screen module on S1: with the T-bar at AT_UP preview is preset A and program B.</summary>
    [Collection("rig")]
    public class ScreenTests
    {
        const string Screen = "DeviceObject/$screen/@items/S1/";
        /// <summary>
        /// Layer paths inside preset A and preset B of S1. Each item is a layer number or NATIVE.
        /// </summary>
        const string LayerA = Screen + "$preset/@items/A/$layer/@items/";
        const string LayerB = Screen + "$preset/@items/B/$layer/@items/";
        readonly Rig rig;
        public ScreenTests(Rig rig) { this.rig = rig; }

        /// <summary>
        /// The expected value is converted with ToString because outputs are compared as text.
        /// </summary>
        void Expect(string name, int index, object value) { rig.Expect("screen", name, index, value.ToString()); }

        /// <summary>Job 7: screen, layer and native source state on connect and on REFRESHINFOS.</summary>
        [Fact]
        public void RefreshShowsScreenAndLayers()
        {
            Expect("IS_AVAILABLE_FB", 0, 1);
            Expect("SCREENWIDTH_FB", 0, 1920);
            Expect("SCREENHEIGHT_FB", 0, 1080);
            Expect("LAYERCOUNT_FB", 0, 2);
            Expect("SCREENGROUP_TXT", 1, "GROUP_1");
            Expect("SCREENLABEL_TXT", 1, "Main");
            Expect("COPYSCREENMODEENABLED_FB", 1, 0);
            Expect("PRVSOURCE_FB", 2, 102);
            Expect("PRGSOURCE_FB", 1, 2);
            Expect("PRVWIDTH_FB", 2, 480);
            Expect("PRVHEIGHT_FB", 2, 270);
            Expect("PRVLEFT_FB", 2, 1200);
            Expect("PRVTOP_FB", 2, 675);
            Expect("PRGWIDTH_FB", 2, 640);
            Expect("PRGTOP_FB", 2, 0);
            Expect("PREVBORDERENABLED_FB", 1, 1);
            Expect("PROGBORDERENABLED_FB", 2, 1);
            Expect("LAYERCAPABILITIES_FB", 2, "NO_SCALING");
            Expect("PROGRAMLAYEROUTOFCAPABILITIES_FB", 2, 1);
            Expect("PREVIEWLAYEROUTOFCAPABILITIES_FB", 2, 0);
            Expect("PRVNATIVESOURCE_FB", 1, 1);

            ((CrestronString)rig.Host.Signal("screen", "SCREENLABEL_TXT", 1)).UpdateValue("");
            ((AnalogOutput)rig.Host.Signal("screen", "SCREENWIDTH_FB", 0)).Value = 0;
            // The label and the width were forced away from the switcher's values above, and the
            // refresh must bring both back.
            rig.Push("screen", "REFRESHINFOS");
            Expect("SCREENLABEL_TXT", 1, "Main");
            Expect("SCREENWIDTH_FB", 0, 1920);
        }

        /// <summary>Job 8: TAKE_CMD asks for a take; TAKE_FB follows the take status.</summary>
        [Fact]
        public void TakeIsSentAndFollowed()
        {
            // The take request goes to screen group S1, while TAKE_FB follows the group's take
            // status, the string ON or OFF.
            rig.Push("screen", "TAKE_CMD");
            Assert.True(rig.Received("DeviceObject/$screenGroup/@items/S1/control/@props/xTake true"));
            rig.Change("DeviceObject/$screenGroup/@items/S1/status/@props/take", "\"ON\"");
            Expect("TAKE_FB", 0, 1);
            rig.Change("DeviceObject/$screenGroup/@items/S1/status/@props/take", "\"OFF\"");
            Expect("TAKE_FB", 0, 0);
        }

        /// <summary>Job 9: layer sources and the native background, then one xUpdate after the last edit.</summary>
        [Fact]
        public void LayerSourceAndNativeBackground()
        {
            Expect("LAYERCOUNT_FB", 0, 2);
            // The xUpdate count before the edits; the check at the end needs exactly one more.
            int updates = rig.ReceivedCount("DeviceObject/$screenGroup/control/@props/xUpdate true");
            // Code 105 is a still: 105 - 100 = 5, sent as STILL_5 on preview layer 1 in preset A.
            rig.Set("screen", "PRVSOURCE_CMD", 1, 105);
            Assert.True(rig.Received(LayerA + "1/source/@props/inputNum \"STILL_5\""));
            Expect("PRVSOURCE_FB", 1, 105);
            // Program edits go to preset B, and code 5 is sent as LIVE_5.
            rig.Set("screen", "PRGSOURCE_CMD", 2, 5);
            Assert.True(rig.Received(LayerB + "2/source/@props/inputNum \"LIVE_5\""));
            Expect("PRGSOURCE_FB", 2, 5);
            // The native background uses the NATIVE item, and code 2 is sent as NATIVE_2.
            rig.Set("screen", "PRVNATIVESOURCE_CMD", 1, 2);
            Assert.True(rig.Received(LayerA + "NATIVE/source/@props/inputNum \"NATIVE_2\""));
            Expect("PRVNATIVESOURCE_FB", 1, 2);
            // The screen has two layers, so layer 5 is refused with a warning on ERROR_TXT.
            rig.Set("screen", "PRVSOURCE_CMD", 5, 3);
            Assert.StartsWith("AnalogwayScreen-WARN: Layer 5 is not available", rig.Show("screen", "ERROR_TXT", 1));
            // Waits until the count has grown by exactly one: the test expects a single xUpdate
            // for all the edits above.
            Rig.Eventually(() => rig.ReceivedCount("DeviceObject/$screenGroup/control/@props/xUpdate true") == updates + 1, "one xUpdate after the edits");

            // Puts the sources back to the values that the refresh and T-bar tests read.
            rig.Set("screen", "PRVSOURCE_CMD", 1, 1);
            rig.Set("screen", "PRGSOURCE_CMD", 2, 0);
            rig.Set("screen", "PRVNATIVESOURCE_CMD", 1, 1);
            Expect("PRGSOURCE_FB", 2, 0);
            Expect("PRVSOURCE_FB", 1, 1);
        }

        /// <summary>Source codes both ways: 0 NONE, up to 100 live, 101..200 stills, 201..300 refused, 400 colour.</summary>
        [Fact]
        public void SourceCodesAndRefusals()
        {
            Expect("LAYERCOUNT_FB", 0, 2);
            // These are the boundaries: 0 is NONE, 100 the last live input, 101 the first still
            // and 400 the colour source.
            foreach (var (code, name) in new[] { (0, "NONE"), (100, "LIVE_100"), (101, "STILL_1"), (400, "COLOR") })
            {
                rig.Set("screen", "PRGSOURCE_CMD", 1, code);
                Assert.True(rig.Received(LayerB + "1/source/@props/inputNum \"" + name + "\""), name);
                Expect("PRGSOURCE_FB", 1, code);
            }
            // Codes 201 to 300, and 301, are refused with "Forbidden action." The negative check
            // only looks for SCREEN_1, and it does not wait.
            foreach (int refused in new[] { 201, 300, 301 })
            {
                rig.Set("screen", "PRGSOURCE_CMD", 1, refused);
                Assert.Contains("Forbidden action.", rig.Show("screen", "ERROR_TXT", 1));
                Assert.False(rig.Received(LayerB + "1/source/@props/inputNum \"SCREEN_1\""));
            }
            // A SCREEN_2 source set at the switcher shows as code 302. Code 2 then sets the layer
            // back.
            rig.Change(LayerB + "1/source/@props/inputNum", "\"SCREEN_2\"");
            Expect("PRGSOURCE_FB", 1, 302);
            rig.Set("screen", "PRGSOURCE_CMD", 1, 2);
            Expect("PRGSOURCE_FB", 1, 2);
        }

        /// <summary>Job 10: size and edges are sent as centre positions and shown back as edges.</summary>
        [Fact]
        public void LayerGeometryKeepsTheEdges()
        {
            // Preview layer 1 starts at 960 x 540 with its left edge at 0.
            Expect("PRVWIDTH_FB", 1, 960);
            Expect("PRVHEIGHT_FB", 1, 540);
            rig.Set("screen", "PRVWIDTH_CMD", 1, 400);
            // Positions are sent as centres: width 400 with left 0 gives posH 0 + 400 / 2 = 200,
            // and the left edge stays at 0.
            Assert.True(rig.Received(LayerA + "1/position/@props/sizeH 400"));
            Assert.True(rig.Received(LayerA + "1/position/@props/posH 200"));
            Expect("PRVWIDTH_FB", 1, 400);
            rig.Set("screen", "PRVTOP_CMD", 1, 100);
            // A top of 100 with height 540 gives posV 100 + 270 = 370.
            Assert.True(rig.Received(LayerA + "1/position/@props/posV 370"));
            Expect("PRVTOP_FB", 1, 100);
            Expect("PRVLEFT_FB", 1, 0);

            Expect("PRGHEIGHT_FB", 1, 1080);
            rig.Set("screen", "PRGLEFT_CMD", 1, 10);
            // Program layer 1 has height 1080. A left of 10 gives posH 970, which fits a width of
            // 1920: 10 + 960.
            Assert.True(rig.Received(LayerB + "1/position/@props/posH 970"));
            Expect("PRGLEFT_FB", 1, 10);
            rig.Set("screen", "PRGHEIGHT_CMD", 1, 500);
            // A height of 500 with top 0 gives posV 0 + 250, and the top feedback stays at 0.
            Assert.True(rig.Received(LayerB + "1/position/@props/posV 250"));
            Expect("PRGHEIGHT_FB", 1, 500);
            Expect("PRGTOP_FB", 1, 0);

            // Sets the geometry back to its starting values.
            rig.Set("screen", "PRVWIDTH_CMD", 1, 960);
            rig.Set("screen", "PRVTOP_CMD", 1, 0);
            rig.Set("screen", "PRGLEFT_CMD", 1, 0);
            rig.Set("screen", "PRGHEIGHT_CMD", 1, 1080);
            Expect("PRVTOP_FB", 1, 0);
            Expect("PRGTOP_FB", 1, 0);
            Expect("PRGLEFT_FB", 1, 0);
        }

        /// <summary>Job 11: border style on and off; colour as "r,g,b", any other format only warns.</summary>
        [Fact]
        public void BordersAndColour()
        {
            Expect("PREVBORDERENABLED_FB", 2, 0);
            rig.Push("screen", "ENABLEPREVBORDER_CMD", 2);
            // Enabling sends the style list ["EDGE"], and disabling sends an empty list.
            Assert.True(rig.Received(LayerA + "2/border/edge/@props/style [\"EDGE\"]"));
            Expect("PREVBORDERENABLED_FB", 2, 1);
            rig.Push("screen", "DISABLEPREVBORDER_CMD", 2);
            Assert.True(rig.Received(LayerA + "2/border/edge/@props/style []"));
            Expect("PREVBORDERENABLED_FB", 2, 0);

            rig.Set("screen", "BORDERCOLOR_CMD", 1, "255,0,0");
            // The colour text is split at its commas into red, green and blue and sent as one
            // object on program layer 1.
            Assert.True(rig.Received(LayerB + "1/border/edge/color/@props {\"red\":255,\"green\":0,\"blue\":0}"));
            rig.Set("screen", "BORDERCOLOR_CMD", 1, "255,0");
            // Only two numbers just raise a warning, and the message carries the raw input.
            Assert.Equal("AnalogwayScreen-WARN: Bad layer color format to apply:  255,0", rig.Show("screen", "ERROR_TXT", 1));
        }

        /// <summary>Job 12: copy mode on and off.</summary>
        [Fact]
        public void CopyMode()
        {
            rig.Push("screen", "ENABLECOPYSCREENMODE_CMD", 1);
            Assert.True(rig.Received("DeviceObject/$screenGroup/@items/S1/control/@props/copyMode true"));
            Expect("COPYSCREENMODEENABLED_FB", 1, 1);
            rig.Push("screen", "DISABLECOPYSCREENMODE_CMD", 1);
            Assert.True(rig.Received("DeviceObject/$screenGroup/@items/S1/control/@props/copyMode false"));
            Expect("COPYSCREENMODEENABLED_FB", 1, 0);
        }

        /// <summary>Job 13: a layer count change is applied after a pause, new layers are queried, removed ones cleared.</summary>
        [Fact]
        public void LayerCountIsFollowed()
        {
            Expect("PRVWIDTH_FB", 2, 480);
            rig.Switcher.Set(LayerA + "3", SwitcherDevice.Switcher.Parse("{\"source\":{\"@props\":{\"inputNum\":\"LIVE_7\"}}}"));
            rig.Change(Screen + "status/@props/layerCount", "3");
            Expect("LAYERCOUNT_FB", 0, 3);
            Expect("PRVSOURCE_FB", 3, 7);
            rig.Change(Screen + "status/@props/layerCount", "1");
            Expect("LAYERCOUNT_FB", 0, 1);
            // Dropping to one layer clears layer 2's outputs to 0. Raising the count to 2 again
            // re-reads the 480 width.
            Expect("PRVWIDTH_FB", 2, 0);
            rig.Change(Screen + "status/@props/layerCount", "2");
            Expect("PRVWIDTH_FB", 2, 480);
        }

        /// <summary>Job 13: a T-bar change on this screen swaps preview and program and re-reads the layers; S10 is not S1.</summary>
        [Fact]
        public void TBarChangeSwapsPresets()
        {
            Expect("PRVSOURCE_FB", 1, 1);
            // A change on S10 must not be taken for S1. A fixed one-second pause is used because
            // the check is that nothing changes.
            rig.Change("DeviceObject/$screenGroup/@items/S10/status/@props/transition", "\"AT_DOWN\"");
            System.Threading.Thread.Sleep(1000);
            Assert.Equal("1", rig.Show("screen", "PRVSOURCE_FB", 1));
            rig.Change("DeviceObject/$screenGroup/@items/S1/status/@props/transition", "\"AT_DOWN\"");
            // At AT_DOWN the preview is preset B and the program is preset A, so the layer 1
            // sources swap: preview 2 and program 1.
            Expect("PRVSOURCE_FB", 1, 2);
            Expect("PRGSOURCE_FB", 1, 1);
            // Moves the T-bar back to AT_UP, for later tests.
            rig.Change("DeviceObject/$screenGroup/@items/S1/status/@props/transition", "\"AT_UP\"");
            Expect("PRVSOURCE_FB", 1, 1);
        }
    }
}
