using Xunit;

namespace Tests
{
    [Collection("rig")]
    public class StartTests
    {
        readonly Rig rig;
        public StartTests(Rig rig) { this.rig = rig; }

        /// <summary>Job 17: on connect every module refreshes and its outputs show the switcher's state.</summary>
        [Fact]
        public void EveryModuleRefreshesOnConnect()
        {
            rig.Expect("screen", "LAYERCOUNT_FB", 0, "2");
            rig.Expect("images", "LABEL_FB", 1, "Logo");
            rig.Expect("presets", "AVAILABLE_FB", 1, "1");
            rig.Expect("audio", "OUTSRC_FB", 1, "2");
        }
    }
}
