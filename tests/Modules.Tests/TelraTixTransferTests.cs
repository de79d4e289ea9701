/*
 * Posts a write-off of one new good item through the product's own operation classes, then drives
 * the transfer window to export that write-off and checks the Excel file it reports. The write-off
 * is found by its document number, so it must be saved before the number is typed into the
 * window's document list field and the start handler is invoked. The `Dialogs` scope collects the
 * message boxes, and the single message carries the path of the written workbook.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using LormeVan.BusinesLogic;
using LormeVan.Modules.TelraTix;
using Xunit;
using TeltaRexShop.Tests;

namespace Modules.Tests
{
    /// <summary>
    /// Goods written off at one second-hand shop are sent to another as an Excel file.
    /// </summary>
    [Collection("Modules")]
    public class TelraTixTransferTests
    {
        [Fact]
        public void WrittenOffItemsAreSentToAFileOnTheDesktop()
        {
            // An item of the shop, written off by a document of its own.
            Good_v3 good = ModulesDatabase.NewGood("Куртка муж", "4600000000093", 0m);
            // The attribute row carries the barcode, grouping and sale price that later appear in
            // columns C, F and D of the exported row.
            var item = new GoodAttribute_v3 { GoodID = good.ID, Value = "0,900", Barcode = "2990000000931", Grouping = "Цикл 7", PriceOut = 800m, ExpirationDate = DateTime.Today };
            Assert.True(item.Add("Проверка"));
            Price_v3.ChangePrice(good.ID, 800m, 2, -1, "Продажная цена", item.ID);
            var opData = new OperationData { Object = TeltaRexData.Objects.First(o => o.ID == 1), CurrentDocDate = DateTime.Now, DocInDate = DateTime.Now, DocInNote = string.Empty };
            var writeOff = new OperationHelper().Init(ECodeOperationType.WriteOff, opData, 0, EDocStatusType.NotDefined);
            writeOff.AddRow(new Operation { Good = good, Attribute = item, AttributeID = item.ID, Quantity = 1, Sign = GetSign.SignDoc((int)ECodeOperationType.WriteOff, 0, 1), Status = (int)EDocStatusType.NotDefined });
            // Save must succeed here, because the window is given the number of the saved document
            // below.
            Assert.True(writeOff.Save());

            // Creating the desktop folder first lets the transfer write its file there on a host
            // where that folder does not exist yet.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            using (var dialogs = new Dialogs())
            using (var send = new FMHTransfer(false))
            {
                send.Show();
                Dialogs.Field<TextBox>(send, "tbDokList").Text = writeOff.DocNumber.ToString();
                Dialogs.Invoke(send, "btnStart_Click", null, EventArgs.Empty);

                string message = Assert.Single(dialogs.Messages);
                Assert.StartsWith("Документ успешно создан по пути: ", message);
                // The path is whatever follows the fixed success prefix; backslashes become
                // forward slashes so the file opens on a host that uses '/' separators.
                string file = message.Substring("Документ успешно создан по пути: ".Length).Replace('\\', '/');
                using (var workbook = new XLWorkbook(file))
                {
                    IXLRow row = workbook.Worksheet("Main").Row(1);
                    Assert.Equal("Куртка муж", row.Cell("A").GetString());
                    Assert.Equal("2990000000931", row.Cell("C").GetString());
                    Assert.Equal(800m, row.Cell("D").GetValue<decimal>());
                    Assert.Equal("Цикл 7", row.Cell("F").GetString());
                }
                // The using block has already closed the workbook, so the exported file can be
                // deleted here.
                File.Delete(file);
            }
        }
    }
}
