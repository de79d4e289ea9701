/*
 * Moves goods between stores through an Excel workbook. When sending, btnStart_Click takes
 * comma-separated write-off document numbers and GetGoods reads the goods of those documents from
 * the database. They are then written to a "Main" sheet in a file on the desktop. When receiving,
 * btnTransferIn_Click reads that sheet back and builds each group path through repeated GetGroupID
 * calls. It then finds or creates each good, adds an attribute and price per row, and saves
 * everything as one purchase document through OperationHelper. Both directions read the shared
 * TeltaRexData caches, which must be loaded before the lookups that use them.
 */
using ClosedXML.Excel;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Класс для трансфера товара между магазинами.
    /// </summary>
    public partial class FMHTransfer : Form
    {
        /// <summary>
        /// Инициализация экземпляра <see cref="FMHTransfer"/>
        /// </summary>
        /// <param name="isTransferIn">Если true - то перемещение загружается в магазин, если false - то списывается из магазина</param>
        public FMHTransfer(bool isTransferIn)
        {
            // The goods cache is loaded up front because btnTransferIn_Click looks up existing
            // products by group and name in TeltaRexData.Goods.
            TeltaRexData.LoadGoods(2);
            InitializeComponent();
            // The window title and the starting tab both follow isTransferIn. The tab strip is
            // shrunk to one pixel with flat buttons, so the user cannot switch tabs, and this
            // choice fixes which direction the form serves.
            Text = isTransferIn ? "МегаХенд Перемещение. Прием товара" : "МегаХенд Перемещение. Отправка товара";
            tcMain.SelectedTab = isTransferIn ? tpTransferIn : tpTransferOut;
        }

        /// <summary>
        /// Export handler: it checks the input, gets the goods for the listed documents, and writes
        /// them to a new workbook. Any exception is shown to the user as a generic message and
        /// logged with its details.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            try
            {
                // This check runs first so that a blank list never reaches GetGoods or the
                // database.
                if (string.IsNullOrWhiteSpace(tbDokList.Text))
                {
                    AppLogs.MessageLog(
                        "Не введены номера документов списания. Продолжение невозможно",
                        ELogStatus.Warning,
                        activeMessage: true);
                    return;
                }

                // Empty entries from repeated or trailing commas are dropped before the list is
                // rejoined. For example, "12,,15," splits into "12", "", "15", "" and is rejoined
                // as "12,15". Spaces inside entries are kept here and trimmed later by GetGoods.
                string[] docNumbers = tbDokList.Text.Split(',');
                docNumbers = docNumbers.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
                string selectedDocNumbers = string.Join(",", docNumbers);

                // GetGoods returns null when its query throws and an empty list when no document
                // matched, so the check below covers both cases with one message.
                TeltaRexBindingList<TelraTixGood> goods = GetGoods(selectedDocNumbers);

                if (goods == null || goods.Count == 0)
                {
                    AppLogs.MessageLog(
                        "Ошибка в написании списка документов или документов не найдено, проверьте еще раз и повторите попытку выгрузки",
                        ELogStatus.Warning,
                        activeMessage: true);
                    return;
                }

                string tempPath = String.Empty;

                using (XLWorkbook wb = new XLWorkbook())
                {
                    // The sheet name "Main" must match the name btnTransferIn_Click opens on
                    // import, or the receiving side cannot find the data.
                    var wsMain = wb.Worksheets.Add("Main");
                    // InsertData writes the TelraTixGood properties as columns starting at A1. The
                    // import depends on this column order. The write-off query reads no expiry date,
                    // and ClosedXML refuses DateTime.MinValue, so column H stays empty for it.
                    wsMain.Cell(1, 1).InsertData(goods.Select(g => new { g.Displayname, g.Weight, g.Barcode, g.Price, g.TypeID, g.Grouping, g.GroupName,
                        ExpirationDate = g.ExpirationDate == DateTime.MinValue ? (DateTime?)null : g.ExpirationDate }));
                    // The file is written to the current user's desktop, and its name carries the
                    // current time to the second so that repeated exports get different names.
                    tempPath = string.Format(@"{0}\Перемещение_{1}.xlsx",
                        Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                        DateTime.Now.ToString("ddMMyy_hhmmss"));

                    wb.SaveAs(tempPath);
                }

                // The path is shown to the user because there is no save dialog and the user needs
                // to know where the file went.
                AppLogs.MessageLog($"Документ успешно создан по пути: {tempPath}",
                    ELogStatus.Warning, true);
            }
            catch (Exception ex)
            {
                // The user sees a generic text, while the second call records the exception itself
                // together with the method name.
                AppLogs.MessageLog($"Произошла непредвиденная ошибка, рекомендуется обратиться к специалисту.",
                    ELogStatus.Information, true);
                AppLogs.MessageLog(ex, $"Метод [FMHTransfer.btnStart_Click]", ELogStatus.Warning);
            }           
        }

        /// <summary>
        /// Получить численный идентификатор группы из строки по ее имени. 
        /// Если группа не найдена, но она задана в строке - мы ее создадим.
        /// </summary>
        /// <param name="name">Используемое имя группы</param>
        /// <param name="parentID">Идентификатор родительской группы</param>
        private int GetGroupID(string name, int parentID = 0)
        {
            // Returns the ID of the group with the given name under parentID, creating the group
            // if it is missing. On an SqlException it logs the error and returns 0, and the caller
            // then uses 0 as the parent for the next path segment.
            try
            {
                using (var prov = new QueryProvider())
                {
                    // SQL Server form: if a matching row exists its ID is selected; otherwise a
                    // row is inserted and SCOPE_IDENTITY returns the new ID. Either way the
                    // command yields one scalar.
                    var query =
                        "IF (SELECT [ID] FROM [GoodsGroups] WHERE [Name] = @Name AND [ParentID] = @ParentID) > 0 " +
                        "SELECT[ID] FROM[GoodsGroups] WHERE[Name] = @Name AND[ParentID] = @ParentID; ELSE " +
                        "BEGIN INSERT INTO [GoodsGroups] ([Name], [ParentID]) VALUES(@Name, @ParentID) SELECT SCOPE_IDENTITY() END";

                    // PostgreSQL has no IF block in plain SQL, so a CTE does the same job. "found"
                    // holds any existing ID, "created" inserts only when found is empty, and the
                    // UNION ALL with LIMIT 1 returns whichever ID exists.
                    if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    {
                        query =
                            "WITH found AS (SELECT id FROM goodsgroups WHERE name = :Name AND parentid = :ParentID), " +
                            "created AS (INSERT INTO goodsgroups (name, parentid) SELECT :Name, :ParentID WHERE NOT EXISTS (SELECT 1 FROM found) RETURNING id) " +
                            "SELECT id FROM found UNION ALL SELECT id FROM created LIMIT 1";
                    }
                    using (var command = prov.CreateCommand(query, CommandType.Text))
                    {
                        command.AddParameter("@Name", name, true);
                        command.AddParameter("@ParentID", parentID, true);

                        // The scalar becomes the group ID. btnTransferIn_Click chains these calls,
                        // so each result becomes the parent for the next segment of the path.
                        return command.ExecuteScalar().ToInt();
                    }
                }
            }
            catch (SqlException ex)
            {
                AppLogs.MessageLog(ex, "MethodName: FMHTransfer.GetGroupID", ELogStatus.Information);
                return 0;
            }
        }

        /// <summary>
        /// Извлекает список стикеров по номерам документов
        /// </summary>
        /// <param name="DocNumbers">Номера документов, в которых есть интересующие пользователя стикеры</param>
        private TeltaRexBindingList<TelraTixGood> GetGoods(string DocNumbers)
        {
            // Reads one TelraTixGood per goods attribute that was written off (opertype 11) in the
            // given documents. Any exception is logged and turned into a null result.
            try
            {
                var lstMeagaHandGoods = new TeltaRexBindingList<TelraTixGood>();

                // Each entry is trimmed, and only entries that parse as long are kept. For
                // example, " 12, abc,15" becomes "12,15". The string is placed directly into the
                // IN list, and if nothing is left the list is empty and the query fails. The catch
                // then returns null, and the caller shows its warning.
                string safeDocNumbers = string.Join(",", DocNumbers
                    .Split(',')
                    .Select(x => x.Trim())
                    .Where(x => long.TryParse(x, out long docNumber)));

                string queryStr = string.Empty;

                // Both dialects return the same six columns under the same names. The price is
                // taken from price group 2 and falls back to 0 when the attribute has no price in
                // that group.
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    queryStr =
                    "SELECT g.displayname AS displayname, ga.value AS weight, ga.barcode AS barcode, " +
                    "COALESCE(gp.price, 0) AS price, ga.grouping AS grouping, gg.name AS groupname " +
                    "FROM goodsattributes ga LEFT JOIN goods g ON g.id = ga.goodid " +
                    "LEFT JOIN goodsgroups gg ON gg.id = g.groupid " +
                    "LEFT JOIN goodsprices gp ON gp.attributeid = ga.id AND gp.pricegroupid = 2 " +
                    $"WHERE ga.id IN (SELECT attributeid FROM operations WHERE opertype = 11 AND docnumber IN ({safeDocNumbers}))";
                }
                else
                {
                    queryStr =
                    "select g.displayname as Displayname, ga.value as Weight, ga.barcode as Barcode, isnull(gp.price, 0) as Price, ga.grouping as Grouping, gg.name as GroupName " +
                    "from goodsattributes ga left join goods g on g.id = ga.goodid left join goodsgroups gg on gg.id = g.groupid left join goodsprices gp on gp.attributeid = ga.id and gp.pricegroupid = 2 " +
                    $"where ga.id in (select attributeid from operations where opertype = 11 and docnumber in ({safeDocNumbers}))";
                }

                using (var prov = new QueryProvider())
                {
                    using (var command = prov.CreateCommand(queryStr, CommandType.Text))
                    {
                        using (var dr = command.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                // TypeID and ExpirationDate are not read here, so they keep their
                                // default values. This is why the export writes an empty expiry
                                // column.
                                var mGood = new TelraTixGood
                                {
                                    Displayname = dr["Displayname"].ToString(),
                                    Weight = dr["Weight"].ToString(),
                                    Barcode = dr["Barcode"].ToString(),
                                    Price = Convert.ToDecimal(dr["Price"]),
                                    Grouping = dr["Grouping"].ToString(),
                                    GroupName = dr["GroupName"].ToString()
                                };
                                lstMeagaHandGoods.Add(mGood);
                            }
                        }
                    }
                }
                // An empty list means the query ran but no attribute matched.
                return lstMeagaHandGoods;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Method [FMHTransfer.GetGoods]", ELogStatus.Warning);
                return null;
            }
        }

        /// <summary>
        /// Загрузка документов "Перемещения". Файл задается путем выбора в диалоговом окне.
        /// Если загружаемый товар является новым - он создается с указанием имени сразу в группах, 
        /// если группы нет - товар попадает в группу с идентификатором 1
        /// </summary>
        private void btnTransferIn_Click(object sender, EventArgs e)
        {
            // Import handler. It reads the "Main" sheet, resolves or creates groups, goods and
            // attributes for each row, and saves every row as one purchase document. Any exception
            // shows a generic message and is logged.
            try
            {
                // The source store name is required because it is written into the application log
                // and into the note of every operation.
                if (String.IsNullOrWhiteSpace(tbTransferCity.Text))
                {
                    MessageBox.Show ("Укажите магазин, из которого перемещаете", Lang.Внимание, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // If the user cancels the dialog, the handler returns before anything is logged or
                // loaded.
                if (ofdOpenFile.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                ApplicationLog.Add("Начато перемещение товаров из [{0}]", tbTransferCity.Text);

                FileStream fstream = new FileStream(ofdOpenFile.FileName, FileMode.OpenOrCreate, FileAccess.Read);

                TeltaRexBindingList<TelraTixGood> lstMeagaHandGoods = new TeltaRexBindingList<TelraTixGood>();

                // These caches are refreshed here because the operation data below looks up object
                // 1, partner 1 and the object's organization in TeltaRexData.
                Object_v3.GetObjects();
                Organization_v3.GetOrganizations();
                Partner_v3.GetAll();

                // The document is a purchase on object 1 from partner 1, dated now. Its
                // organization is set afterwards because it depends on the object found here.
                var opData = new OperationData
                {
                    TypeOperation = (int)ECodeOperationType.Purchase,
                    DocInDate = DateTime.Now,
                    DocInNote = string.Empty,
                    CurrentDocDate = DateTime.Now,
                    Object = TeltaRexData.Objects.FirstOrDefault(o => o.ID == 1),
                    Partner = TeltaRexData.Partners.FirstOrDefault(x => x.ID == 1)
                };
                opData.Organization = TeltaRexData.Organizations.FirstOrDefault(o => o.ID == opData.Object.OrganizationID);

                var OHelper = new OperationHelper().Init(
                                ECodeOperationType.Purchase,
                                opData,
                                0,
                                EDocStatusType.NotDefined);

                // The stream from the chosen file is read as a workbook, and the sheet must be
                // named "Main", as the export names it.
                using (XLWorkbook workbook = new XLWorkbook(fstream))
                {
                    var wsMain = workbook.Worksheet("Main");

                    // Rows are read from 1 up to the number of used rows, so the data is expected
                    // to be contiguous from the first row. Column E (type) and column H (expiry)
                    // are not read, and the expiry date comes from the date picker, cut to
                    // midnight.
                    for (int i = 1; i <= wsMain.RowsUsed().Count(); i++)
                    {
                        // The group path and grouping come from the text boxes when those are
                        // filled and from columns G and F otherwise, which lets the user override
                        // the file's values for all rows at once.
                        var mGood = new TelraTixGood
                        {
                            Displayname = wsMain.Cell(string.Format("A{0}", i)).Value.ToString(),
                            Weight = wsMain.Cell(string.Format("B{0}", i)).Value.ToString(),
                            Barcode = wsMain.Cell(string.Format("C{0}", i)).Value.ToString(),
                            Price = Convert.ToDecimal(wsMain.Cell(string.Format("D{0}", i)).Value),
                            Grouping = string.IsNullOrWhiteSpace(tbGrouping.Text) ? wsMain.Cell(string.Format("F{0}", i)).Value.ToString() : tbGrouping.Text,
                            GroupName = string.IsNullOrWhiteSpace(tbGoodsGroups.Text) ? wsMain.Cell(string.Format("G{0}", i)).Value.ToString() : tbGoodsGroups.Text,
                            ExpirationDate = new DateTime(dtpExpDate.Value.Year, dtpExpDate.Value.Month, dtpExpDate.Value.Day, 0, 0, 0),
                        };

                        lstMeagaHandGoods.Add(mGood);
                    }
                }

                foreach (var goodItem in lstMeagaHandGoods)
                {
                    var MHGood = goodItem;
                    int ParentID = 0;

                    // A row without a group name goes straight to group 1 and skips GetGroupID.
                    if (string.IsNullOrWhiteSpace(MHGood.GroupName))
                    {
                        ParentID = 1;
                    }
                    else
                    {
                        // Slashes are normalised to backslashes so that both separators work. For
                        // example, "Food/Milk\Cheese" gives Food under 0, then Milk under Food's
                        // ID, then Cheese under Milk's ID, and ParentID ends as Cheese's ID.
                        MHGood.GroupName = MHGood.GroupName.ToString().Replace(@"/", @"\");
                        var splitedArray = MHGood.GroupName.ToString().Split('\\');

                        for (int i = 0; i < splitedArray.Length; i++)
                        {
                            ParentID = GetGroupID(splitedArray[i], ParentID);
                        }
                    }

                    // A good is reused only if the cache has one with exactly this display name in
                    // the resolved group. Otherwise a new good of type 2 is created in that group.
                    var goodItemGet = TeltaRexData.Goods.FirstOrDefault(g => g.GroupID == ParentID && g.DisplayName == MHGood.Displayname);
                    if (goodItemGet == null)
                    {
                        goodItemGet = new Good_v3
                        {
                            DisplayName = MHGood.Displayname,
                            PrintName = MHGood.Displayname,
                            TypeID = 2,
                            GroupID = ParentID
                        };
                        // If the new good cannot be added, only this row is skipped and the loop
                        // goes on with the next one.
                        if (!goodItemGet.Add("[МегаХенд] " + Text))
                            continue;
                    }

                    var goodAttribute = new GoodAttribute_v3
                    {
                        GoodID = goodItemGet.ID,
                        Value = MHGood.Weight,
                        Barcode = MHGood.Barcode,
                        Grouping = MHGood.Grouping,
                        PriceOut = MHGood.Price,
                        TypeID = MHGood.TypeID,
                        ExpirationDate = MHGood.ExpirationDate
                    };
                    // If an attribute cannot be added, the whole handler stops before Save, so no
                    // purchase document is created for rows that were already processed.
                    if (!goodAttribute.Add("Мега Хенд - Перемещение"))
                        return;
                    // The sale price is written to price group 2, the same group GetGoods reads on
                    // export.
                    Price_v3.ChangePrice(goodAttribute.GoodID, goodAttribute.PriceOut, 2, -1, "Продажная цена", goodAttribute.ID);

                    // Each row becomes one operation with quantity 1 and purchase price 0, and its
                    // sale price comes from the file.
                    var op = new Operation
                    {
                        Partner = TeltaRexData.Partners.FirstOrDefault(x => x.ID == 1),
                        Good = goodItemGet,
                        Attribute = goodAttribute,
                        AttributeID = goodAttribute.ID,
                        Quantity = 1,
                        Sign = GetSign.SignDoc((int)ECodeOperationType.Purchase, 0, 1),
                        PriceIn = 0,
                        PriceOut = goodAttribute.PriceOut,
                        Note = $"Перемещение из [{tbTransferCity.Text}]",
                        Status = (int)EDocStatusType.NotDefined
                    };

                    OHelper.AddRowPurchase(op, "");
                }

                // If no rows were added to the helper, nothing is saved and no message is shown.
                if (OHelper.dtCurrent.Rows.Count == 0)
                {
                    return;
                }

                // If the save fails, the handler returns without a success message or log entry.
                if (!OHelper.Save())
                {
                    return;
                }

                var finishMsg = $"Выполнено перемещение товаров из [{tbTransferCity.Text}]. Приход № [{OHelper.DocNumber}] создан.";

                ApplicationLog.Add(finishMsg);
                AppLogs.MessageLog(finishMsg, ELogStatus.Warning, true);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog($"Произошла непредвиденная ошибка, рекомендуется обратиться к специалисту.",
                    ELogStatus.Information, true);
                AppLogs.MessageLog(ex, $"Метод [FMHTransfer.btnTransferIn_Click]", ELogStatus.Warning);
            }
        }

        /// <summary>
        /// The net effect of these two checks is that only digits, commas and Backspace reach the
        /// box. The first check lets '.' through, and the second then suppresses it. For example,
        /// typing "12,a.5" leaves "12,5".
        /// </summary>
        private void tbDokList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Присваиваю цифровым и функциональным клавишам свойство Handled, если это не 
            // цифровая клавиша или функциональная или клавиша запятой.
            if ((!char.IsDigit(e.KeyChar)
                && (e.KeyChar != ',')
                && (e.KeyChar != '.')) // Клавиша [.] - не разделитель дробной части цены товара.
                && (e.KeyChar != (char)8)) // Не является клавишей Backspace.
            {
                e.Handled = true;
            }
            if (e.KeyChar == '.')
            {
                e.Handled = true; // Не даю заполнить дробную часть.
            }
        }
    }
}
