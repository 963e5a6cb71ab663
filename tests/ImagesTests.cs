using Crestron.Logos.SplusObjects;
using Xunit;

namespace Tests
{
    [Collection("rig")]
    public class ImagesTests
    {
        /// <summary>
        /// Stills are addressed by their number after this prefix.
        /// </summary>
        const string Still = "DeviceObject/$still/@items/";
        readonly Rig rig;
        public ImagesTests(Rig rig) { this.rig = rig; }

        /// <summary>Job 5: status, capability, label and format of the stills on connect and on REFRESHINFOS.</summary>
        [Fact]
        public void RefreshShowsEachStill()
        {
            rig.Expect("images", "AVAILABLE_FB", 1, "1");
            rig.Expect("images", "VALID_FB", 1, "1");
            rig.Expect("images", "USEDINPROGRAM_FB", 1, "1");
            rig.Expect("images", "USEDINPREVIEW_FB", 1, "0");
            rig.Expect("images", "OUTOFCAPABILITIES_FB", 1, "0");
            rig.Expect("images", "IMAGEWIDTH_FB", 1, "1920");
            rig.Expect("images", "IMAGEHEIGHT_FB", 1, "1080");
            // FORMAT_FB is the width and the height joined by 'x'.
            rig.Expect("images", "FORMAT_FB", 1, "1920x1080");
            rig.Expect("images", "CAPABILITIES_FB", 1, "FULL");
            rig.Expect("images", "LABEL_FB", 1, "Logo");
            // Still 3 is not available, so its outputs keep their defaults, 0 and the empty
            // string. Show reads once, without polling.
            Assert.Equal("0", rig.Show("images", "AVAILABLE_FB", 3));
            Assert.Equal("", rig.Show("images", "LABEL_FB", 3));

            ((CrestronString)rig.Host.Signal("images", "LABEL_FB", 1)).UpdateValue("");
            rig.Push("images", "REFRESHINFOS");
            rig.Expect("images", "LABEL_FB", 1, "Logo");
        }

        /// <summary>Job 6: single property changes at the switcher reach their outputs.</summary>
        [Fact]
        public void SinglePropertyChangesAreFollowed()
        {
            rig.Expect("images", "IMAGEHEIGHT_FB", 2, "2160");
            rig.Change(Still + "2/status/@props/imageWidth", "1280");
            rig.Expect("images", "IMAGEWIDTH_FB", 2, "1280");
            // The new width 1280 and the height 2160 checked above give 1280x2160.
            rig.Expect("images", "FORMAT_FB", 2, "1280x2160");
            rig.Change(Still + "2/control/@props/label", "\"Logo 2\"");
            rig.Expect("images", "LABEL_FB", 2, "Logo 2");
            rig.Change(Still + "2/status/@props/isOnProgram", "true");
            rig.Expect("images", "USEDINPROGRAM_FB", 2, "1");
            rig.Change(Still + "2/status/@props/isOnPreview", "false");
            rig.Expect("images", "USEDINPREVIEW_FB", 2, "0");
            rig.Change(Still + "2/status/@props/outOfCapability", "false");
            rig.Expect("images", "OUTOFCAPABILITIES_FB", 2, "0");
            // Capability is read from the preconfig stills tree, not from the $still path used for
            // the other properties.
            rig.Change("DeviceObject/preconfig/stills/current/$still/@items/2/status/@props/capability", "\"FULL\"");
            rig.Expect("images", "CAPABILITIES_FB", 2, "FULL");
            rig.Change(Still + "2/status/@props/isValid", "false");
            rig.Expect("images", "VALID_FB", 2, "0");
            // isValid and isAvailable are both set back to true before the test ends, because
            // later tests read the same shared state.
            rig.Change(Still + "2/status/@props/isValid", "true");
            rig.Change(Still + "2/status/@props/isAvailable", "false");
            rig.Expect("images", "AVAILABLE_FB", 2, "0");
            rig.Change(Still + "2/status/@props/isAvailable", "true");
            rig.Expect("images", "AVAILABLE_FB", 2, "1");
        }

        /// <summary>A still that is not available keeps its other outputs and is not asked for its label.</summary>
        [Fact]
        public void AnUnavailableStillKeepsItsOtherOutputs()
        {
            rig.Expect("images", "LABEL_FB", 1, "Logo");
            ((AnalogOutput)rig.Host.Signal("images", "IMAGEWIDTH_FB", 1)).Value = 1;
            ((CrestronString)rig.Host.Signal("images", "LABEL_FB", 1)).UpdateValue("");
            // The width and the label were forced to wrong values just above. The still is now
            // made unavailable.
            rig.Change(Still + "1/status/@props/isAvailable", "false");
            rig.Expect("images", "AVAILABLE_FB", 1, "0");
            rig.Push("images", "REFRESHINFOS");
            // A fixed pause is used instead of Expect because the check is that nothing changes:
            // after REFRESHINFOS the forced width and the empty label must still be there.
            System.Threading.Thread.Sleep(500);
            Assert.Equal("1", rig.Show("images", "IMAGEWIDTH_FB", 1));
            Assert.Equal("", rig.Show("images", "LABEL_FB", 1));

            // Once the still is available again, a refresh restores the switcher's width and
            // label.
            rig.Change(Still + "1/status/@props/isAvailable", "true");
            rig.Push("images", "REFRESHINFOS");
            rig.Expect("images", "IMAGEWIDTH_FB", 1, "1920");
            rig.Expect("images", "LABEL_FB", 1, "Logo");
        }
    }
}
