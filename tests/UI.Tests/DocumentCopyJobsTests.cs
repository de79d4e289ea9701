using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using LormeVan.UI.Controllers;
using TeltaRexShop.Tests;
using Xunit;

namespace UI.Tests
{
    /// <summary>
    /// A document of several lines posted in FOperations and copied: every line stays.
    /// </summary>
    public sealed class DocumentCopyJobsTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        /// <summary>A sale of two goods is posted; the question names it, and the copy it offers keeps both lines and can be edited.</summary>
        [Fact]
        public void PostedSaleCopyKeepsAllLines()
        {
            var store = new Object_v3 { DisplayName = "Магазин на Лесной", Status = 1 };
            var buyer = new Partner_v3 { DisplayName = "ООО Покупатель", PrintName = "ООО Покупатель" };
            var bread = new Good_v3 { DisplayName = "Хлеб ржаной" };
            var milk = new Good_v3 { DisplayName = "Молоко" };
            Assert.True(store.Add() && buyer.Add() && bread.Add() && milk.Add());
            var purchase = new OperationHelper().Init(ECodeOperationType.Purchase, new OperationData { TypeOperation = (int)ECodeOperationType.Purchase, Object = store, CurrentDocDate = DateTime.Now.AddMinutes(-1) });
            purchase.AddRow(new Operation { Good = bread, Quantity = 5, PriceIn = 30 });
            purchase.AddRow(new Operation { Good = milk, Quantity = 5, PriceIn = 60 });
            Assert.True(purchase.Save());
            TeltaRexData.LoadGoods();
            Partner_v3.GetAll();
            Object_v3.GetObjects();
            // The user's right to copy a document from the document itself (off for new users).
            Configuration_v2.AddUpdate("CreateDocCopyInOperation", true.ToString(), CurrentSettings_v2.ActiveUser.ID);

            Form copy = null;
            var main = new Form();
            main.Show();
            ShowPageHandler pages = CommonUI.pageHandler;
            // FMain_v2 puts the copy on a new tab.
            CommonUI.pageHandler = page => main.Controls.Add(copy = page);
            int picked = 0;
            string asked = "", title;
            try
            {
                using (var dialogs = new Dialogs()
                    .On("FDictionary", picker => DocumentMenuJobsTests.Pick(picker, picked++ == 0 ? bread.ID : milk.ID))
                    .On("FAttributes", batches => Dialogs.Find<Button>(batches, "btnClose").PerformClick())
                    .On("FPay", pay => Dialogs.Click(Dialogs.Field<Control>(pay, "btnOK")))
                    // The question "create on the basis of this one?": its first button creates.
                    .On("", question =>
                    {
                        asked += string.Join(" ", Dialogs.All(question).OfType<Label>().Select(l => l.Text)) + "\n";
                        Dialogs.All(question).OfType<Button>().FirstOrDefault()?.PerformClick();
                    })
                    .On("FSelectObject", type => Dialogs.Click(Dialogs.Field<Control>(type, "kbSave"))))
                using (var form = new FOperations((int)ECodeOperationType.Sale, null, main))
                {
                    FillSale(form, store, buyer, "90");
                    Dialogs.Invoke(form, "tsbSaveApply_Click", null, EventArgs.Empty);
                    title = form.Text;
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }

                // The question names the window and the posted document's number.
                Assert.Matches($"(?m)^Операция {Regex.Escape(title)} \\d+ сохранена успешно", asked);
                Assert.Equal(new[] { bread.ID, milk.ID }, Lines(Assert.IsType<FOperations>(copy)));
                // The new document's lines can be edited.
                Assert.False(Dialogs.Field<DataGridView>(copy, "dgvOperation").ReadOnly);
            }
            finally
            {
                CommonUI.pageHandler = pages;
                main.Dispose();
            }
        }

        /// <summary>Types the store and the buyer into a new sale and picks two goods (the picker answers), each at the price given.</summary>
        internal static void FillSale(FOperations form, Object_v3 store, Partner_v3 buyer, string price)
        {
            form.Show();
            Application.DoEvents();
            var objectBox = Dialogs.Field<Control>(form, "ktbObject");
            objectBox.Text = store.DisplayName;
            Dialogs.Invoke(form, "SelectedObject_KeyDown", objectBox, new KeyEventArgs(Keys.Enter));
            var partnerBox = Dialogs.Field<Control>(form, "ktbPartner");
            partnerBox.Text = buyer.DisplayName;
            Dialogs.Invoke(form, "tbPartner_KeyDown", partnerBox, new KeyEventArgs(Keys.Enter));
            var grid = Dialogs.Field<DataGridView>(form, "dgvOperation");
            for (int row = 0; row < 2; row++)
            {
                Dialogs.Invoke(form, "dgv_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["colOpen"].Index, row));
                Dialogs.Type(grid.Rows[row].Cells["PriceOut"], price);
            }
        }

        private static int[] Lines(FOperations form) =>
            Dialogs.Field<BindingSource>(form, "bsCurrentOperation").List.Cast<Operation>()
                .Where(o => o.Good != null && o.Good.ID != 0).Select(o => o.Good.ID).ToArray();

        public void Dispose() => database.Dispose();
    }
}
