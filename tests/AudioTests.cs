using Crestron.Logos.SplusObjects;
using Xunit;

namespace Tests
{
    /// <summary>Audio module; channels are numbered flat: index = (slot - 1) * 8 + channel.</summary>
    [Collection("rig")]
    public class AudioTests
    {
        /// <summary>
        /// Path prefixes of the receive ($rx) and transmit ($tx) channel lists. Each assertion
        /// appends the item name and the property to one of them, then a space and the logged JSON
        /// value.
        /// </summary>
        const string Rx = "DeviceObject/audio/control/$rx/@items/";
        const string Tx = "DeviceObject/audio/control/$tx/@items/";
        readonly Rig rig;
        public AudioTests(Rig rig) { this.rig = rig; }

        /// <summary>Job 1: on connect and on REFRESHINFOS the outputs show the switcher's state.</summary>
        [Fact]
        public void RefreshShowsAvailabilityMuteLevelAndSources()
        {
            rig.Expect("audio", "INMUTEISON_FB", 1, "1");
            rig.Expect("audio", "INAUDIODETECTED_FB", 2, "1");
            rig.Expect("audio", "DANTEINMUTEISON_FB", 2, "1");
            rig.Expect("audio", "DANTEINAUDIODETECTED_FB", 1, "1");
            rig.Expect("audio", "OUTMUTEISON_FB", 2, "1");
            rig.Expect("audio", "OUTAUDIODETECTED_FB", 1, "1");
            rig.Expect("audio", "OUTSRC_FB", 1, "2");
            rig.Expect("audio", "DANTEOUTSRC_FB", 2, "1");
            rig.Expect("audio", "DANTEOUTAUDIODETECTED_FB", 2, "1");

            ((DigitalOutput)rig.Host.Signal("audio", "INMUTEISON_FB", 1)).Value = 0;
            // The output was forced to 0 just above, so seeing 1 again shows that REFRESHINFOS
            // re-read the switcher.
            rig.Push("audio", "REFRESHINFOS");
            rig.Expect("audio", "INMUTEISON_FB", 1, "1");
        }

        /// <summary>Job 2: input mute on and off, analog and Dante.</summary>
        [Fact]
        public void InputMuteFollowsTheSwitcher()
        {
            // Channel 2 in the flat numbering is slot 1, channel 2: (1 - 1) * 8 + 2 = 2, hence
            // INPUT_1_CHANNEL_2. Received is checked at once, while Expect polls for up to 15
            // seconds.
            rig.Push("audio", "INMUTEON_CMD", 2);
            Assert.True(rig.Received(Rx + "INPUT_1_CHANNEL_2/control/@props/mute true"));
            rig.Expect("audio", "INMUTEISON_FB", 2, "1");
            rig.Push("audio", "INMUTEOFF_CMD", 2);
            rig.Expect("audio", "INMUTEISON_FB", 2, "0");

            rig.Push("audio", "DANTEINMUTEON_CMD", 1);
            Assert.True(rig.Received(Rx + "DANTE_1_CHANNEL_1/control/@props/mute true"));
            rig.Expect("audio", "DANTEINMUTEISON_FB", 1, "1");
            rig.Push("audio", "DANTEINMUTEOFF_CMD", 1);
            rig.Expect("audio", "DANTEINMUTEISON_FB", 1, "0");
        }

        /// <summary>Job 3: output mute on and off, analog and Dante.</summary>
        [Fact]
        public void OutputMuteFollowsTheSwitcher()
        {
            rig.Push("audio", "OUTMUTEON_CMD", 1);
            // Output channels use the same flat index: channel 1 is item 1 of OUTPUT_1, and
            // channel 2 below is item 2 of DANTE_1.
            Assert.True(rig.Received(Tx + "OUTPUT_1/$channel/@items/1/control/@props/mute true"));
            rig.Expect("audio", "OUTMUTEISON_FB", 1, "1");
            rig.Push("audio", "OUTMUTEOFF_CMD", 1);
            rig.Expect("audio", "OUTMUTEISON_FB", 1, "0");

            rig.Push("audio", "DANTEOUTMUTEON_CMD", 2);
            Assert.True(rig.Received(Tx + "DANTE_1/$channel/@items/2/control/@props/mute true"));
            rig.Expect("audio", "DANTEOUTMUTEISON_FB", 2, "1");
            rig.Push("audio", "DANTEOUTMUTEOFF_CMD", 2);
            rig.Expect("audio", "DANTEOUTMUTEISON_FB", 2, "0");
        }

        /// <summary>Job 4: routing a source to an analog or Dante output channel.</summary>
        [Fact]
        public void RoutingSendsTheSourceNameAndShowsItsCode()
        {
            // Source codes follow the flat numbering too. Code 3 is slot 1, channel 3, sent as the
            // name INPUT_1_CHANNEL_3, and the feedback shows the code again.
            rig.Set("audio", "OUTSRC_CMD", 2, 3);
            Assert.True(rig.Received(Tx + "OUTPUT_1/$channel/@items/2/control/@props/source \"INPUT_1_CHANNEL_3\""));
            rig.Expect("audio", "OUTSRC_FB", 2, "3");
            // Codes past the 24 analog slots (24 * 8 = 192) name Dante channels: 194 - 192 = 2
            // gives DANTE_1_CHANNEL_2. Code 0 below is sent as NONE.
            rig.Set("audio", "OUTSRC_CMD", 2, 194);
            Assert.True(rig.Received(Tx + "OUTPUT_1/$channel/@items/2/control/@props/source \"DANTE_1_CHANNEL_2\""));
            rig.Expect("audio", "OUTSRC_FB", 2, "194");
            rig.Set("audio", "OUTSRC_CMD", 2, 0);
            Assert.True(rig.Received(Tx + "OUTPUT_1/$channel/@items/2/control/@props/source \"NONE\""));
            rig.Expect("audio", "OUTSRC_FB", 2, "0");

            // Code 21 traces as slot (21 - 1) / 8 + 1 = 3 and channel 21 - 16 = 5, so
            // INPUT_3_CHANNEL_5.
            rig.Set("audio", "DANTEOUTSRC_CMD", 1, 21);
            Assert.True(rig.Received(Tx + "DANTE_1/$channel/@items/1/control/@props/source \"INPUT_3_CHANNEL_5\""));
            rig.Expect("audio", "DANTEOUTSRC_FB", 1, "21");
        }

        /// <summary>Source codes and names at the slot boundaries, and the last channel of a slot.</summary>
        [Fact]
        public void SourceCodesMapBothWaysAtSlotBoundaries()
        {
            // 8 and 9 straddle slots 1 and 2, 192 is the last analog channel, and 193 to 200 span
            // DANTE_1.
            var cases = new (int code, string name)[] { (8, "INPUT_1_CHANNEL_8"), (9, "INPUT_2_CHANNEL_1"), (192, "INPUT_24_CHANNEL_8"), (193, "DANTE_1_CHANNEL_1"), (200, "DANTE_1_CHANNEL_8") };
            foreach (var (code, name) in cases)
            {
                // Output channel 16 is slot 2, channel 8, which matches item 8 of OUTPUT_2 in the
                // logged path.
                rig.Set("audio", "OUTSRC_CMD", 16, code);
                Assert.True(rig.Received(Tx + "OUTPUT_2/$channel/@items/8/control/@props/source \"" + name + "\""), name);
                rig.Expect("audio", "OUTSRC_FB", 16, code.ToString());
            }
        }
    }
}
