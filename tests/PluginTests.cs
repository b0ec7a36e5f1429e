using System.IO;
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
            // Awake is not public, so it is found by reflection. Each new Plugin reads the config
            // file in its constructor, so every call sees the file as it is now.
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

        // One test, in this order, since the stand-in keeps its registrations for the whole process.
        [Fact]
        public void EnableModelAsDefaultGivesAdlerToUnregisteredSuits()
        {
            var path = Path.Combine("BepInEx", "config", "lorrotor.coldwarports.cfg");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Deleting a missing file does not throw, and with no file every setting keeps its
            // default.
            File.Delete(path);
            LoadPlugin();
            Assert.Null(ModelReplacementAPI.PutOnSuit("Orange suit"));

            // The stub matches this key whatever section precedes it.
            File.WriteAllText(path, "[Suits to Replace Settings]\nEnable Model as default = true\n");
            try
            {
                LoadPlugin();
                Assert.Equal("adler", ModelReplacementAPI.PutOnSuit("Orange suit").Model.name);
                // Registered suits keep their own model even with the default turned on.
                Assert.Equal("bell", ModelReplacementAPI.PutOnSuit("Bell").Model.name);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
