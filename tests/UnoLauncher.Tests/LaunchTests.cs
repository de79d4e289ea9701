/*
 * Tests the launcher's command-line building and its search for TeltaRexShop.exe. CommandLineTests
 * take the flag list from LaunchCatalog, select flags by Argument, and compare the built argument
 * string and preview. ExeLocatorTests put an empty file in one place: beside the test binaries, in
 * a sibling project's build output, or at a saved path. Afterwards they restore the saved path and
 * remove what they created.
 */
using System;
using System.IO;
using System.Linq;
using UnoLauncher;
using Xunit;

namespace UnoLauncher.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void NoFlagsGiveBareExePath()
        {
            var flags = LaunchCatalog.CreateFlags();

            // With nothing selected, the arguments are empty and the preview is the path alone,
            // with no trailing space.
            Assert.Equal("", CommandLineBuilder.BuildArguments(flags));
            Assert.Equal("TeltaRexShop.exe", CommandLineBuilder.BuildPreview("TeltaRexShop.exe", flags));
        }

        [Fact]
        public void SelectedFlagsFollowCatalogOrder()
        {
            var flags = LaunchCatalog.CreateFlags();
            // Flags are selected in the order MDB, StartRDP, Curl_HttpDump, yet the expected
            // string lists StartRDP first and MDB last. So output follows the catalog's order,
            // each flag written as a slash and its Argument.
            flags.Single(f => f.Argument == "MDB").IsSelected = true;
            flags.Single(f => f.Argument == "StartRDP").IsSelected = true;
            flags.Single(f => f.Argument == "Curl_HttpDump").IsSelected = true;

            Assert.Equal("/StartRDP /Curl_HttpDump /MDB", CommandLineBuilder.BuildArguments(flags));
        }

        [Fact]
        public void PreviewQuotesPathWithSpaces()
        {
            var flags = LaunchCatalog.CreateFlags();
            flags.Single(f => f.Argument == "PriceChecker").IsSelected = true;

            // A path containing a space is wrapped in double quotes, and the flags follow after
            // one space.
            Assert.Equal("\"C:\\Program Files\\TeltaRex\\TeltaRexShop.exe\" /PriceChecker",
                CommandLineBuilder.BuildPreview("C:\\Program Files\\TeltaRex\\TeltaRexShop.exe", flags));
        }
    }

    /// <summary>
    /// The lookup starts from the folder the launcher runs in, which here is the test output folder.
    /// </summary>
    public class ExeLocatorTests
    {
        private static readonly string BaseDir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void FindsExeBesideItself()
        {
            var exe = Path.Combine(BaseDir, "TeltaRexShop.exe");
            // An empty file is enough, since only its presence is checked.
            File.WriteAllText(exe, "");
            try
            {
                Assert.Equal(exe, ExeLocator.TryFindTeltaRexShop());
            }
            finally
            {
                File.Delete(exe);
            }
        }

        [Fact]
        public void FindsExeInBuildOutputOfParentFolder()
        {
            // BaseDirectory ends with a separator, so trimming it first makes GetParent return the
            // folder above BaseDir rather than BaseDir itself.
            var parent = Directory.GetParent(BaseDir.TrimEnd(Path.DirectorySeparatorChar)).FullName;
            var devDir = Path.Combine(parent, "TeltaRexShop", "bin", "Release", "net472");
            var exe = Path.Combine(devDir, "TeltaRexShop.exe");
            var saved = LauncherSettings.LoadSavedExePath();
            Directory.CreateDirectory(devDir);
            File.WriteAllText(exe, "");
            // The saved path is cleared so the result cannot come from the saved setting. The old
            // value is restored in finally.
            LauncherSettings.SaveExePath(null);
            try
            {
                Assert.Equal(exe, ExeLocator.TryFindTeltaRexShop());
            }
            finally
            {
                LauncherSettings.SaveExePath(saved);
                // Deletes the whole TeltaRexShop tree made under the parent folder.
                Directory.Delete(Path.Combine(parent, "TeltaRexShop"), true);
            }
        }

        [Fact]
        public void SavedPathIsUsedWhenNothingBesideIt()
        {
            // Nothing is put beside the test binaries or in the build output, so finding this temp
            // file shows the saved setting was used.
            var exe = Path.Combine(Path.GetTempPath(), "UnoLauncherTests", "TeltaRexShop.exe");
            var saved = LauncherSettings.LoadSavedExePath();
            Directory.CreateDirectory(Path.GetDirectoryName(exe));
            File.WriteAllText(exe, "");
            LauncherSettings.SaveExePath(exe);
            try
            {
                Assert.Equal(exe, ExeLocator.TryFindTeltaRexShop());
            }
            finally
            {
                LauncherSettings.SaveExePath(saved);
                File.Delete(exe);
            }
        }
    }
}
