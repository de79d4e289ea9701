using System;
using System.Linq;
using System.Windows.Forms;
using Krypton.Navigator;
using LormeVan.BusinesLogic;
using LormeVan.UI;
using TeltaRexShop.Tests;
using Xunit;
using static UI.Tests.DictionaryJobsTests;

namespace UI.Tests
{
    /// <summary>
    /// The partner and goods cards opened from FDictionary with more than one record, each on a database of its own.
    /// </summary>
    public sealed class CardJobsTests : IDisposable
    {
        private readonly ProgramDatabase database = new ProgramDatabase();

        public CardJobsTests()
        {
            CurrentSettings_v2.ActiveUser = TeltaRexData.Users.First(u => u.ID == 1);
        }

        /// <summary>A partner edited twice from the partners dictionary keeps its code while its name and note change.</summary>
        [Fact]
        public void PartnerEditKeepsCode()
        {
            var supplier = new Partner_v3 { Code = "00042", DisplayName = "ООО Молочник", PrintName = "ООО Молочник" };
            var buyer = new Partner_v3 { Code = "00043", DisplayName = "ИП Сидоров", PrintName = "ИП Сидоров" };
            Assert.True(supplier.Add() && buyer.Add());

            foreach (string name in new[] { "ООО Молочник и Ко", "ООО Молочная ферма" })
                using (var dialogs = new Dialogs().On("FPartnersEdit", card =>
                {
                    Dialogs.Find<Control>(card, "ktbDisplayName").Text = name;
                    Dialogs.Find<Control>(card, "ktbNote").Text = "Поставка по вторникам";
                    Dialogs.Invoke(card, "btnSave_Click", null, EventArgs.Empty);
                }))
                using (var form = Open(ECodeDataType.Partners))
                {
                    Select(form, supplier.ID);
                    Dialogs.Invoke(form, "tsbEdit_Click", null, EventArgs.Empty);
                    Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                }

            Partner_v3.GetAll();
            Partner_v3 saved = TeltaRexData.Partners.Single(p => p.ID == supplier.ID);
            Assert.Equal(("00042", "ООО Молочная ферма", "Поставка по вторникам"), (saved.Code, saved.DisplayName, saved.Note));
        }

        /// <summary>
        /// FGoodsEdit copies a good as a new good with the typed name and code, also after another good was
        /// edited in it, and the goods copied from keep their names and codes.
        /// </summary>
        [Fact]
        public void GoodsCopiedWithTypedNameAndCode()
        {
            var tea = new Good_v3 { Code = "00011", DisplayName = "Чай зелёный", PrintName = "Чай зелёный" };
            var coffee = new Good_v3 { Code = "00012", DisplayName = "Кофе в зёрнах", PrintName = "Кофе в зёрнах" };
            Assert.True(tea.Add() && coffee.Add());

            using (var form = Open(ECodeDataType.Goods))
                foreach (var (id, copy, name, code) in new[] { (tea.ID, true, "Чай чёрный", "00021"), (coffee.ID, false, "Кофе молотый", "00012"), (coffee.ID, true, "Кофе растворимый", "00022") })
                    // The copy question is answered «Стандартный»; the card (one window for every opening) is turned to
                    // its main page, takes the typed values and «Сохранить и закрыть».
                    using (var dialogs = new Dialogs()
                        .On("", question => Dialogs.All(question).OfType<Button>().First().PerformClick())
                        .On("FGoodsEdit", card =>
                        {
                            Dialogs.Field<KryptonNavigator>(card, "knMain").SelectedPage = Dialogs.Field<KryptonPage>(card, "kpMain");
                            Application.DoEvents();
                            Dialogs.Find<Control>(card, "ktbDisplayName").Text = name;
                            Dialogs.Find<Control>(card, "ktbCode").Text = code;
                            Dialogs.Invoke(card, "tsbSaveApply_Click", null, EventArgs.Empty);
                            if (card.DialogResult != DialogResult.OK) card.Close();
                        }))
                    {
                        Select(form, id);
                        Dialogs.Invoke(form, copy ? "tsmiCopyRecord_cms_Click" : "tsbEdit_Click", null, EventArgs.Empty);
                        Assert.True(dialogs.Error == null, dialogs.Error?.ToString());
                    }

            TeltaRexData.LoadGoods();
            Assert.Equal(new[] { ("00011", "Чай зелёный"), ("00012", "Кофе молотый"), ("00021", "Чай чёрный"), ("00022", "Кофе растворимый") },
                TeltaRexData.Goods.OrderBy(g => g.Code).Select(g => (g.Code, g.DisplayName)).ToArray());
        }

        public void Dispose() => database.Dispose();
    }
}
