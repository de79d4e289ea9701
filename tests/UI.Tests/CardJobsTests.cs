using System;
using System.Linq;
using System.Windows.Forms;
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

        public void Dispose() => database.Dispose();
    }
}
