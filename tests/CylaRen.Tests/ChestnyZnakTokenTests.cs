/*
 * Checks the Chestny Znak sign-in with the csptest and cmd tools set up as described.
 * SetUpCertificate puts the cmd folder first on PATH, has csptest install and make a certificate
 * whose subject carries EdoFixture.OurInn, and stores its thumbprint in
 * CurrentSettings_v2.ChZ_Certificate. Each test then drives the workplace from FMain_v2, and
 * RemoveCertificate clears the setting and the certificate in finally. The first test expects a
 * token; the second asks for codes twice and expects each to appear once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using TeltaRexShop.Tests;
using Xunit;

namespace CylaRen.Tests
{
    [Collection("Edo")]
    public class ChestnyZnakTokenTests
    {
        private readonly EdoFixture fixture;

        public ChestnyZnakTokenTests(EdoFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Five levels up from the test output folder, then into the folder that holds csptest and
        /// cmd.
        /// </summary>
        private static readonly string CryptoPro = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "CryptoPro"));

        /// <summary>The csptest stand-in run as README says, from the folder the program starts in.</summary>
        private static string Csptest(string arguments)
        {
            // csptest is started through mono with its standard output captured.
            var psi = new ProcessStartInfo("mono", $"\"{Path.Combine(CryptoPro, "csptest", "bin", "Debug", "net48", "csptest.exe")}\" {arguments}") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(psi))
            {
                // Output is read to the end before WaitForExit, so a full output pipe cannot block
                // the child while this side waits.
                string output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                // On a non-zero exit, the tool's output becomes the failure message.
                Assert.True(process.ExitCode == 0, output);
                return output;
            }
        }

        /// <summary>csptest and cmd set up as README says, with a new certificate of ours chosen for Chestny Znak.</summary>
        private static string SetUpCertificate()
        {
            // Putting the cmd build folder first on PATH makes it the one found by name for the
            // rest of the process.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(CryptoPro, "cmd", "bin", "Debug", "net48") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Csptest("-install");
            // csptest prints the new certificate's thumbprint, and it is trimmed of surrounding
            // whitespace by Csptest.
            string thumbprint = Csptest("-mkcert -subject \"CN=Сидоров Сидор, INN=" + EdoFixture.OurInn + "\"");
            CurrentSettings_v2.ChZ_Certificate = thumbprint;
            return thumbprint;
        }

        private static void RemoveCertificate(string thumbprint)
        {
            CurrentSettings_v2.ChZ_Certificate = null;
            // Every certificate with this thumbprint is removed from the current user's personal
            // store.
            using (var store = new X509Store(StoreName.My, StoreLocation.CurrentUser))
            {
                store.Open(OpenFlags.ReadWrite);
                store.RemoveRange(store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false));
            }
        }

        /// <summary>
        /// With CryptoPro's csptest and cmd set up as README says, the Chestny Znak workplace opened from FMain_v2
        /// signs the service's data with the chosen certificate and receives a token.
        /// </summary>
        [Fact]
        public void Token_IsReceivedWithTheCsptestSetUpAsReadmeSays()
        {
            string thumbprint = SetUpCertificate();
            try
            {
                using (var dialogs = new Dialogs())
                using (var main = new LormeVan.FMain_v2())
                {
                    main.Show();
                    var workplace = Assert.IsType<fChestnyZnak>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiChestnyZnak"));
                    // Choosing the certificate label triggers the sign-in; it must show no
                    // messages and leave a non-empty tocken on the workplace's methods object.
                    Dialogs.Invoke(workplace, "lblCert_Click", workplace, EventArgs.Empty);
                    Assert.True(dialogs.Messages.Count == 0, string.Join("\n", dialogs.Messages));
                    Assert.False(string.IsNullOrEmpty(Dialogs.Field<ChZMethods>(workplace, "methods").tocken));
                    main.Close();
                }
            }
            finally
            {
                RemoveCertificate(thumbprint);
            }
        }

        /// <summary>
        /// «Запрос кодов» of the code check window lists the codes in circulation; asked again, each code stays listed once.
        /// </summary>
        [Fact]
        public void CheckCodes_AskedTwice_ListsEachCodeOnce()
        {
            const string cis = "0104600000000073215CheckTwice1";
            // One code in circulation is registered with the fixture, owned by our INN.
            fixture.Post("/chz/codes", "[{\"cis\":\"" + cis + "\",\"productGroup\":\"beer\",\"ownerInn\":\"" + EdoFixture.OurInn + "\"}]");
            string thumbprint = SetUpCertificate();
            try
            {
                int listed = 0;
                using (var dialogs = new Dialogs())
                using (var main = new LormeVan.FMain_v2())
                {
                    dialogs.On("fCheckExcises", form =>
                    {
                        Dialogs.Click(Dialogs.Find<Control>(form, "kbRequest"));
                        // Requested twice on purpose: a second request must not add the code
                        // again.
                        Dialogs.Click(Dialogs.Find<Control>(form, "kbRequest"));
                        // Counts only the rows for this code; other codes in the fixture may also
                        // be listed.
                        listed = Dialogs.Find<DataGridView>(form, "mdgvExcises").Rows.Cast<DataGridViewRow>().Count(r => (string)r.Cells["cis"].Value == cis);
                        Dialogs.Click(Dialogs.Find<Control>(form, "kbClose"));
                    });
                    main.Show();
                    var workplace = Assert.IsType<fChestnyZnak>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiChestnyZnak"));
                    Dialogs.Invoke(workplace, "btnExcisesInfo_Click", workplace, EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    // Checked after the window is closed, because the handler sets listed.
                    Assert.Equal(1, listed);
                    main.Close();
                }
            }
            finally
            {
                RemoveCertificate(thumbprint);
            }
        }
    }
}
