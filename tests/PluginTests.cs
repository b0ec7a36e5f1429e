using System.Reflection;
using BOCW;
using ModelReplacement;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        // Creates the plug-in as the loader does and wakes it as the engine does.
        private static void LoadPlugin()
        {
            typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);
        }

        [Fact]
        public void EachSuitGetsItsModel()
        {
            LoadPlugin();

            Assert.Equal("adler", ModelReplacementAPI.PutOnSuit("Adler").Model.name);
            Assert.Equal("bayan2", ModelReplacementAPI.PutOnSuit("Bayan").Model.name);
            Assert.Equal("bell", ModelReplacementAPI.PutOnSuit("Bell").Model.name);
            Assert.Equal("perseus", ModelReplacementAPI.PutOnSuit("Perseus").Model.name);
            Assert.Equal("stone", ModelReplacementAPI.PutOnSuit("Stone").Model.name);
        }
    }
}
