using System;
using System.IO;
using LormeVan.BusinesLogic;
using Xunit;

// The tests share the static settings of CurrentSettings_v2, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BusinesLogic.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void AppSettingsLoadsWhatSettingSaveWrote()
        {
            string configFile = AppSettings.configFile_v2;
            AppSettings.configFile_v2 = "app_test_" + Guid.NewGuid().ToString("N") + ".json";
            string path = Paths.PathDataApp + AppSettings.configFile_v2;
            Directory.CreateDirectory(Paths.PathDataApp);

            try
            {
                // No file yet: the defaults are loaded.
                Assert.False(AppSettings.IsConfigExists());
                Assert.Equal(Setting.DefaultSettings.Count, CurrentSettings_v2.All.Count);

                "MethodRound".SetSetting("2");
                "RoundPayCard".SetSetting(true);
                "KeyboardFont".SetSetting("Arial; 12pt; style=Bold");
                Assert.True(Setting.Save());

                CurrentSettings_v2.All = null;
                CurrentSettings_v2.MethodRound = 0;
                CurrentSettings_v2.RoundPayCard = false;
                CurrentSettings_v2.KeyboardFont = null;

                Assert.True(AppSettings.IsConfigExists());

                // The file holds only names and values; types come back from the defaults.
                Assert.Equal(2, (int)CurrentSettings_v2.ToSetting("MethodRound"));
                Assert.True((bool)CurrentSettings_v2.ToSetting("RoundPayCard"));
                Assert.Equal(Setting.DefaultSettings.Count, CurrentSettings_v2.All.Count);

                // The values reach the static properties.
                Assert.Equal(2, CurrentSettings_v2.MethodRound);
                Assert.True(CurrentSettings_v2.RoundPayCard);
                Assert.Equal("Arial; 12pt; style=Bold", CurrentSettings_v2.KeyboardFont);
            }
            finally
            {
                File.Delete(path);
                AppSettings.configFile_v2 = configFile;
            }
        }
    }
}
