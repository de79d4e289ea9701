using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API.ChestnyZnak;
using Xunit;
using TeltaRexShop.Tests;
using StandIns.Tests;

namespace CylaRen.Tests
{
    [Collection("Edo")]
    public class ChestnyZnakTests
    {
        private readonly EdoFixture fixture;

        public ChestnyZnakTests(EdoFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// The workplace lists the object's Chestny Znak documents; a keg-to-tap document filled
        /// from the kegs connected at the bar is saved and joins the list.
        /// </summary>
        [Fact]
        public void KegToTapDocument_IsCreatedFromConnectedKegsAndListed()
        {
            var keg = new Good_v3 { DisplayName = "Пиво разливное 30 л", PrintName = "Пиво разливное", Barcode = "4600000000031", MeasureMain = "л", GroupID = 1, Status = 1 };
            Assert.True(keg.Add());
            const string mark = "0104600000000031215KegMark01";
            Assert.True(Excises.AddExcise(mark, EStatusExcise.ConnectTap, 1, keg.ID, 30,
                "{\"ExpirationDate\":\"" + DateTime.Today.AddMonths(2).ToString("yyyy-MM-dd") + "\",\"GoodID\":" + keg.ID + "}"));

            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                // The workplace signs in to the marking service with the certificate the user picks.
                dialogs.On(string.Empty, f => Dialogs.Click(Dialogs.All(f).OfType<Button>().First(b => b.Text == "Выбрать")));
                main.Show();
                var workplace = Assert.IsType<fChestnyZnak>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiChestnyZnak"));
                Dialogs.Invoke(workplace, "btnSelectDoc_Click", workplace, EventArgs.Empty);
                int listed = Dialogs.Field<TeltaRexBindingList<DocumentChZ>>(workplace, "docList").Count;

                dialogs.On("fWriteOffExcise", form =>
                {
                    Dialogs.Invoke(form, "btnAutoFill_Click", form, EventArgs.Empty);
                    Dialogs.Invoke(form, "btnCreateDoc_Click", form, EventArgs.Empty);
                });
                Dialogs.Invoke(workplace, "btnCreateDoc_Click", workplace, EventArgs.Empty);
                Assert.True(dialogs.Error == null, dialogs.Error?.ToString());

                Dialogs.Invoke(workplace, "btnSelectDoc_Click", workplace, EventArgs.Empty);
                var docs = Dialogs.Field<TeltaRexBindingList<DocumentChZ>>(workplace, "docList");
                Assert.Equal(listed + 1, docs.Count);
                DocumentChZ created = docs.Single(d => d.OperType == (int)ECodeOperationType.BeerTapOnDocChZ);
                Assert.Contains(mark, Encoding.UTF8.GetString(created.FileData));
                main.Close();
            }
        }

        /// <summary>A rejected-receipts report whose query fails at the marking service ends the wait at the first answer.</summary>
        [Fact]
        public void RejectedReceiptsReport_WhoseQueryFails_EndsTheWait()
        {
            // The service takes the query and then reports it failed (past that it stops answering,
            // so that an endless wait ends).
            int polls = 0;
            using (StandInServer.Listen(r => r.HttpMethod == "POST" ? (200, "{\"id\":\"t1\",\"currentStatus\":\"PREPARATION\"}")
                : ++polls > 1 ? (500, "{}") : (200, "{\"id\":\"t1\",\"currentStatus\":\"FAILED\"}"), out string service))
            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                RejectReceiptsAt(service, dialogs, main);
                Assert.Equal(1, polls);
                main.Close();
            }
        }

        /// <summary>
        /// A rejected-receipts report whose result file can't be downloaded ends with the error shown and the wait window
        /// closed.
        /// </summary>
        [Fact]
        public void RejectedReceiptsReport_WhoseFileFails_ShowsTheErrorAndEndsTheWait()
        {
            // The service completes the query and lists its file, whose download then fails.
            using (StandInServer.Listen(r => r.HttpMethod == "POST" ? (200, "{\"id\":\"t2\",\"currentStatus\":\"PREPARATION\"}")
                : r.Url.AbsolutePath.EndsWith("/file") ? (500, "{}")
                : r.Url.AbsolutePath.StartsWith("/results") ? (200, "{\"list\":[{\"id\":\"f2\"}]}")
                : (200, "{\"id\":\"t2\",\"currentStatus\":\"COMPLETED\"}"), out string service))
            using (var dialogs = new Dialogs())
            using (var main = new LormeVan.FMain_v2())
            {
                RejectReceiptsAt(service, dialogs, main);
                Assert.Contains(dialogs.Messages, m => m.StartsWith("Ошибка при получении отклонений по чекам"));
                // The wait window is open from its start until it has closed.
                var opening = typeof(LormeVan.WaitPlease).GetField("_isOpening", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                for (int i = 0; i < 100 && (bool)opening.GetValue(null); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Assert.False((bool)opening.GetValue(null));
                main.Close();
            }
        }

        /// <summary>Opens the marking workplace from the main menu and asks it for the rejected-receipts report of the service at the given address.</summary>
        private static void RejectReceiptsAt(string service, Dialogs dialogs, LormeVan.FMain_v2 main)
        {
            // The certificate the user picks to sign in, then the report's period as offered.
            dialogs.On(string.Empty, f => Dialogs.Click(Dialogs.All(f).OfType<Button>().First(b => b.Text == "Выбрать" || b.Text == "Запросить")));
            main.Show();
            var workplace = Assert.IsType<fChestnyZnak>(Dialogs.OpenFromMenu(main, "tsmiDocuments", "tsmiChestnyZnak"));
            string tasks = urlEdo.urlTasks, results = urlEdo.urlResults;
            urlEdo.urlTasks = service + "/tasks";
            urlEdo.urlResults = service + "/results";
            try
            {
                Dialogs.Invoke(workplace, "kcmiRejectReceipts_Click", workplace, EventArgs.Empty);
            }
            finally
            {
                urlEdo.urlTasks = tasks;
                urlEdo.urlResults = results;
            }
            Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
        }
    }
}
