using Crestron.Logos.SplusObjects;
using Xunit;

namespace Tests
{
    /// <summary>Screen presets module: S1 is at AT_UP (preview A), aux A1 at AT_DOWN (preview B).</summary>
    [Collection("rig")]
    public class PresetsTests
    {
        /// <summary>
        /// Load requests are placed under a slot number and save requests under a screen id; each
        /// test appends the rest of the path and the logged value.
        /// </summary>
        const string Load = "DeviceObject/presetBank/control/load/$slot/@items/";
        const string Save = "DeviceObject/presetBank/control/save/$screen/@items/";
        readonly Rig rig;
        public PresetsTests(Rig rig) { this.rig = rig; }

        void Expect(string name, int index, object value) { rig.Expect("presets", name, index, value.ToString()); }

        /// <summary>Job 14: bank slots, preset ids and modified flags on connect and on REFRESHINFOS.</summary>
        [Fact]
        public void RefreshShowsBankAndPresetIds()
        {
            Expect("AVAILABLE_FB", 3, 1);
            Expect("LABEL_FB", 1, "Opening");
            Expect("PRESETSCREENWIDTH_FB", 2, 1280);
            Expect("PRESET_SCREENHEIGHT_FB", 3, 2160);
            Assert.Equal("0", rig.Show("presets", "AVAILABLE_FB", 4));
            Expect("SCREENPROGRAMPRESETMODIFIED_FB", 1, 1);
            Expect("AUXPROGRAMPRESET_FB", 1, 3);

            ((AnalogOutput)rig.Host.Signal("presets", "SCREENPRGPRESET_FB", 1)).Value = 0;
            ((AnalogOutput)rig.Host.Signal("presets", "AUXPREVPRESET_FB", 1)).Value = 0;
            // Both outputs were forced to 0 above, so seeing 2 and 1 again shows that the refresh
            // re-read the preset ids.
            rig.Push("presets", "REFRESHINFOS");
            Expect("SCREENPRGPRESET_FB", 1, 2);
            Expect("AUXPREVPRESET_FB", 1, 1);
        }

        /// <summary>Job 15: a recall loads the slot on the screen or aux side; unavailable slots are refused.</summary>
        [Fact]
        public void RecallLoadsAvailableSlots()
        {
            Expect("AVAILABLE_FB", 3, 1);
            rig.Set("presets", "SCREENPREVPRESET_CMD", 1, 2);
            // The preview of S1 maps to the PREVIEW entry of slot 2. The aux program command below
            // maps to the PROGRAM entry of slot 1 on A1.
            Assert.True(rig.Received(Load + "2/$screen/@items/S1/$preset/@items/PREVIEW/@props/xRequest true"));
            Expect("SCREENPREVPRESET_FB", 1, 2);
            rig.Set("presets", "AUXPRGPRESET_CMD", 1, 1);
            Assert.True(rig.Received(Load + "1/$screen/@items/A1/$preset/@items/PROGRAM/@props/xRequest true"));
            Expect("AUXPROGRAMPRESET_FB", 1, 1);
            rig.Change(Load + "2/$screen/@items/S1/$preset/@items/PREVIEW/@props/isLoading", "true");
            // RECALLING_FB, at index 0, follows the isLoading flag of the load entry.
            Expect("RECALLING_FB", 0, 1);
            rig.Change(Load + "2/$screen/@items/S1/$preset/@items/PREVIEW/@props/isLoading", "false");
            Expect("RECALLING_FB", 0, 0);

            // Slots 7 and 101 are refused: no load request is logged for either. The check is
            // immediate, with no wait.
            foreach (int refused in new[] { 7, 101 })
            {
                rig.Set("presets", "SCREENPRGPRESET_CMD", 1, refused);
                Assert.False(rig.Received(Load + refused + "/$screen/@items/S1/$preset/@items/PROGRAM/@props/xRequest true"));
            }
            // Puts the preview back to 1 and the aux program back to 3, the values that the
            // refresh and T-bar tests expect.
            rig.Set("presets", "SCREENPREVPRESET_CMD", 1, 1);
            rig.Set("presets", "AUXPRGPRESET_CMD", 1, 3);
            Expect("SCREENPREVPRESET_FB", 1, 1);
            Expect("AUXPROGRAMPRESET_FB", 1, 3);
        }

        /// <summary>Job 16: SAVEPRESET_CMD toggles saving mode; the next preset number is saved, not recalled.</summary>
        [Fact]
        public void SaveModeSavesTheNextNumberOnce()
        {
            // Two pushes toggle saving mode on and then off, so it reads 0. A third push turns it
            // on.
            rig.Push("presets", "SAVEPRESET_CMD");
            rig.Push("presets", "SAVEPRESET_CMD");
            Assert.Equal("0", rig.Show("presets", "SAVINGMODE_FB"));
            rig.Push("presets", "SAVEPRESET_CMD");
            Assert.Equal("1", rig.Show("presets", "SAVINGMODE_FB"));
            // With saving mode on, preset 5 is saved instead of recalled, and the mode then turns
            // itself off.
            rig.Set("presets", "SCREENPRGPRESET_CMD", 1, 5);
            Assert.Equal("0", rig.Show("presets", "SAVINGMODE_FB"));
            lock (rig.Switcher.Log)
            {
                int off = rig.Switcher.Log.IndexOf(Save + "S1/$preset/@items/PROGRAM/$slot/@items/5/@props/xRequest false");
                int on = rig.Switcher.Log.IndexOf(Save + "S1/$preset/@items/PROGRAM/$slot/@items/5/@props/xRequest true");
                Assert.True(off >= 0 && on > off);
            }
            Assert.False(rig.Received(Load + "5/$screen/@items/S1/$preset/@items/PROGRAM/@props/xRequest true"));
        }

        /// <summary>Modified flags and preset ids land on preview or program by each output's own T-bar mapping.</summary>
        [Fact]
        public void TBarMappingDecidesPreviewOrProgram()
        {
            Expect("AUXPREVPRESET_FB", 1, 1);
            // A1 sits at AT_DOWN, so its preview is preset B. Clearing isNotModified on B marks
            // the aux preview as modified and leaves the program flag at 0. For S1, at AT_UP, the
            // preview is preset A.
            rig.Change("DeviceObject/$screen/@items/A1/$preset/@items/B/presetId/status/@props/isNotModified", "false");
            Expect("AUXPREVIEWPRESETMODIFIED_FB", 1, 1);
            Assert.Equal("0", rig.Show("presets", "AUXPROGRAMPRESETMODIFIED_FB", 1));
            rig.Change("DeviceObject/$screen/@items/S1/$preset/@items/A/presetId/status/@props/isNotModified", "false");
            Expect("SCREENPREVIEWPRESETMODIFIED_FB", 1, 1);
            // Both flags are set back to true.
            rig.Change("DeviceObject/$screen/@items/A1/$preset/@items/B/presetId/status/@props/isNotModified", "true");
            rig.Change("DeviceObject/$screen/@items/S1/$preset/@items/A/presetId/status/@props/isNotModified", "true");
            Expect("AUXPREVIEWPRESETMODIFIED_FB", 1, 0);
            Expect("SCREENPREVIEWPRESETMODIFIED_FB", 1, 0);

            // Moving S1's T-bar to AT_DOWN swaps which preset is preview, so after a refresh the
            // preview shows id 2 and the program shows id 1.
            rig.Change("DeviceObject/$screenGroup/@items/S1/status/@props/transition", "\"AT_DOWN\"");
            rig.Push("presets", "REFRESHINFOS");
            Expect("SCREENPREVPRESET_FB", 1, 2);
            Expect("SCREENPRGPRESET_FB", 1, 1);
            rig.Change("DeviceObject/$screenGroup/@items/S1/status/@props/transition", "\"AT_UP\"");
            rig.Push("presets", "REFRESHINFOS");
            Expect("SCREENPREVPRESET_FB", 1, 1);
            // The screen module reads the same T-bar, so the test waits for its preview source to
            // be back at 1 before it ends, for later tests that share the rig.
            rig.Expect("screen", "PRVSOURCE_FB", 1, "1");
        }
    }
}
