/*
 * A form for incoming documents that loads their cycle numbers and totals, then replaces those
 * cycle numbers or sets one expiration date on the documents' goods. btnLoadDok_Click joins the
 * typed document numbers, calls SelectGrouping and InfoDok, and keeps the results in listGrouping
 * and loadedDokNumbers. btnGo_Click passes that stored state to UpdateDok, while btnExpDate_Click
 * reads the text box again and calls UpdateExpDate. Each database method first passes the numbers
 * through SanitizeDocNumbers, then picks PostgreSQL or other SQL text by
 * CurrentSettings_v2.DatabaseType. Every query is limited to operations with opertype = 1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace LormeVan.Modules.TelraTix
{
    /// <summary>
    /// Форма редактирования документов
    /// </summary>
    public partial class FDocumentEdit : Form
    {
        /// <summary>
        /// Cycle numbers from the last load, with prefixes stripped; btnGo_Click passes them to
        /// UpdateDok as the old values. The list starts empty, so before any load the update loop
        /// runs zero times.
        /// </summary>
        List<string> listGrouping = new List<string>();
        /// <summary>
        /// Comma-joined document numbers of the last load, set only after SelectGrouping returns;
        /// btnGo_Click uses them so the update targets the loaded documents.
        /// </summary>
        string loadedDokNumbers = string.Empty;

        /// <summary>
        /// Конструктор
        /// </summary>
        public FDocumentEdit()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Выбор документов и их группировок
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLoadDok_Click(object sender, EventArgs e)
        {          
   
            try
            {
                // Empty or whitespace-only input stops here with a critical message, and the
                // stored state is left unchanged.
                if (String.IsNullOrWhiteSpace(tbDokList.Text))
                {
                    AppLogs.MessageLog("Не введены номера документов. Продолжение невозможно", ELogStatus.Critical, true);
                    return;
                }
    
                // Splitting on commas and dropping blank pieces turns "12,,34," into "12,34"; any
                // spaces inside pieces are trimmed later by SanitizeDocNumbers.
                string[] dokList = tbDokList.Text.Split(',');
                dokList = dokList.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
                    
                string dokNumbers = string.Join(",", dokList);

                listGrouping = new List<string>();
                // SelectGrouping returns its list on error instead of throwing, so a failed query
                // leaves the text box empty or partly filled.
                listGrouping = SelectGrouping(dokNumbers);
                loadedDokNumbers = dokNumbers;
                // The result is keyed by item count, with the total weight as the value.
                var infoList = InfoDok(dokNumbers);

                tsslnfoCaption.Text = string.Empty;              
                // One cycle number per line; the user can edit this box, but the update uses
                // listGrouping, not the box text.
                tbGroupingList.Lines = listGrouping.ToArray();

                // An aggregate query without GROUP BY returns one row, so the label is set once;
                // if InfoDok failed and returned nothing, the label keeps its earlier text.
                foreach (var info in infoList)
                {

                    tsslInfoDoc.Text = string.Format("Количество товаров: {0} Общий вес: {1}", info.Key, info.Value);
                }                                              
            }
            catch(Exception ex)
            {
                // Errors are logged at Information level and the form stays open.
                AppLogs.MessageLog(ex, "Method: [FDocumentEdit.btnLoadDok_Click]", ELogStatus.Information);
            }
        }


        /// <summary>
        /// Оставляет в списке только номера документов, состоящие из цифр
        /// </summary>
        /// <param name="docNumbers">номера документов через запятую</param>
        /// <returns>номера документов через запятую</returns>
        private static string SanitizeDocNumbers(string docNumbers)
        {
            // A null input gives an empty string.
            if (docNumbers == null)
                return string.Empty;

            // Entries are trimmed and kept only if non-empty and made of ASCII digits, so " 12,
            // 3a,,45 " becomes "12,45". Only digits and commas then reach the IN (...) list that
            // the callers build into their SQL.
            return string.Join(",", docNumbers.Split(',')
                .Select(x => x.Trim())
                .Where(x => x.Length > 0 && x.All(ch => ch >= '0' && ch <= '9')));
        }


        /// <summary>
        /// Выбор  группировок по документам
        /// </summary>
        /// <param name="docNumbers">номер документов</param>
        /// <returns>список группировок</returns>
        private List<string> SelectGrouping(string docNumbers)
        {
            List<string> list = new List<string>();

            try
            {
                docNumbers = SanitizeDocNumbers(docNumbers);

                string sql = string.Empty;

                // Both SQL versions strip the three prefixes before DISTINCT, so "Брак. 7" and "7"
                // collapse into one entry "7".
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    sql = $"SELECT DISTINCT REPLACE(REPLACE(REPLACE(grouping, 'Дефект. ', ''), 'Отложенный. ', ''), 'Брак. ', '') AS grouping FROM goodsattributes WHERE id IN (SELECT attributeid FROM operations WHERE docnumber IN ({docNumbers}) AND opertype = 1)";
                }
                else
                {
                    sql = $@"Select distinct replace(replace(replace(GROUPING, 'Дефект. ', ''), 'Отложенный. ', ''), 'Брак. ', '') as Grouping
                                from GoodsAttributes where ID in (select attributeid from operations where docnumber in ({docNumbers}) and opertype = 1)";
                }
                
                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 0))
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The alias Grouping is read by name; a NULL value becomes an
                                // empty string through DBNull.ToString.
                                list.Add(reader["Grouping"].ToString());
                            }
                        }
                        return list;
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDocumentEdit.SelectGrouping]", ELogStatus.Information);
                // On error, the rows read so far are returned.
                return list;
            }
        }


        /// <summary>
        /// Инфлрмация по документам
        /// </summary>
        /// <param name="docNumbers"></param>
        /// <returns></returns>
        private Dictionary<int, decimal> InfoDok(string docNumbers)
        {
            Dictionary<int, decimal> list = new Dictionary<int, decimal>();

            try
            {
                docNumbers = SanitizeDocNumbers(docNumbers);

                string sql = string.Empty;
                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Text values with a comma decimal separator are changed to a point before the
                    // cast to decimal(18,3), so "1,250" counts as 1.250. NULL values count as 0.
                    sql = $"SELECT COALESCE(COUNT(*), 0) AS count, COALESCE(SUM(COALESCE(CAST(REPLACE(COALESCE(value, '0'), ',', '.') AS DECIMAL(18,3)), 0)), 0) AS weight FROM goodsattributes WHERE id IN (SELECT attributeid FROM operations WHERE docnumber IN ({docNumbers}) AND opertype = 1)";
                }
                else
                {
                    sql = $@"Select isnull(count(*),0) as Count, 
                                isnull(SUM (isnull(cast(REPLACE(isnull(value, 0), ',', '.') as decimal(18,3)),0) ), 0) as Weight
                                from GoodsAttributes where ID in (select attributeid from operations where docnumber in ({docNumbers}) 
                                    and opertype = 1)";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 0))
                    {
                        using (IDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // The count becomes the dictionary key; one row means Add never
                                // meets a duplicate key.
                                list.Add(Convert.ToInt32(reader["Count"]), Convert.ToDecimal(reader["Weight"]));
                            }
                        }
                        return list;
                    }
                }
            }

            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDocumentEdit.InfoDok]", ELogStatus.Information);
                // On error, an empty dictionary is returned and the status label is not updated.
                return list;
            }
        }

        /// <summary>
        /// Изменение группировки в документах
        /// </summary>
        /// <param name="docNumbers">Номер документов через запятую</param>
        /// <param name="listGrouping">Группировки, которые необходимо заменить</param>
        /// <param name="newGrouping">новый номер группировка</param>
        private void UpdateDok(string docNumbers, List<string> listGrouping, string newGrouping)
        {

            try
            {
                docNumbers = SanitizeDocNumbers(docNumbers);

                string sql = String.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Only cycle numbers equal to an old value, with or without one of the
                    // stripped prefixes, are changed, so longer numbers are left alone.
                    sql = $"UPDATE goodsattributes SET grouping = REPLACE(grouping, :oldGrouping, :newGrouping) WHERE grouping IN (:oldGrouping, 'Дефект. ' || :oldGrouping, 'Отложенный. ' || :oldGrouping, 'Брак. ' || :oldGrouping) AND id IN (SELECT attributeid FROM operations WHERE docnumber IN ({docNumbers}) AND opertype = 1)";
                }
                else
                {
                    // REPLACE over the whole text keeps any prefix, so with old value "7" and new
                    // value "9", "Брак. 7" becomes "Брак. 9".
                    sql = $"Update GoodsAttributes set grouping = replace(grouping, @oldGrouping, @NewGrouping) where grouping in (@oldGrouping, 'Дефект. ' + @oldGrouping, 'Отложенный. ' + @oldGrouping, 'Брак. ' + @oldGrouping) and ID in " +
                                  $"(select attributeid from operations where docnumber in ({docNumbers}) and opertype = 1)";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    // Each cycle number gets its own command and its own log line. The commands
                    // share one transaction, so if one update fails, the earlier replacements are
                    // undone and the error reaches the caller.
                    IDbTransaction transaction = qp.Connection.BeginTransaction();
                    // One command per loaded cycle number; an empty list commits an empty
                    // transaction.
                    foreach (string grouping in listGrouping)
                    {
                        using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 0))
                        {
                            cmd.Transaction = transaction;
                            // Both values go in as parameters rather than into the SQL text; only
                            // the sanitized document list is inlined.
                            cmd.AddParameter("NewGrouping", newGrouping, true);
                            cmd.AddParameter("OldGrouping", grouping, true);

                            cmd.ExecuteNonQuery();

                            // This log line is written before Commit is reached.
                            ApplicationLog.Add("Произведена замена номера цикла в документах прихода № [" + docNumbers + "], Старый номер [" + grouping + "], Новый номер [" + newGrouping + "]");
                        }
                        
                    }
                    // Reached only when every cycle's update ran without an exception.
                    transaction.Commit();
                }
        
            } 

            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDocumentEdit.UpdateDok]", ELogStatus.Information);
                // Rethrowing lets btnGo_Click skip its completion message.
                throw;
            }
        }


        /// <summary>
        /// Измение даты выкладки в документах
        /// </summary>
        /// <param name="docNumbers">Номер документов через запятую</param>
        /// <param name="dtExp">дата выкладки без времени</param>
        private void UpdateExpDate(string docNumbers, DateTime dtExp)
        {

            try
            {
                docNumbers = SanitizeDocNumbers(docNumbers);

                string sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                {
                    // Every matching row gets the same date; unlike UpdateDok, there is no filter
                    // on the current value.
                    sql = $"UPDATE goodsattributes SET expirationdate = :dtExp WHERE id IN (SELECT attributeid FROM operations WHERE docnumber IN ({docNumbers}) AND opertype = 1)";
                }
                else
                {
                    sql = $"Update GoodsAttributes set ExpirationDate = @dtExp " +
                                  $"where ID in (select attributeid from operations where docnumber in ({docNumbers}) " +
                                  $" and opertype = 1)";
                }

                using (QueryProvider qp = new QueryProvider())
                {
                    using (IDbCommand cmd = qp.CreateCommand(sql, CommandType.Text, 0))
                    {
                        cmd.AddParameter("dtExp", dtExp, true);

                        cmd.ExecuteNonQuery();

                        // One log entry covers all the documents.
                        ApplicationLog.Add("Произведена замена даты выкладки в документах прихода № [" + docNumbers + "]");
                    }
                }
            }

            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [FDocumentEdit.UpdateExpDate]", ELogStatus.Information);
                throw;
            }
        }


        /// <summary>
        /// Замена группировок в документах по факту нажатия кнопке
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGo_Click(object sender, EventArgs e)           
        {
            try
            {
                // Any answer other than Yes cancels with no changes.
                if (MessageBox.Show("Вы действительно хотите заменить номер цикла в указанных документах? Операция необратима!", "Внимание!",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                if (listGrouping == null)
                {
                    AppLogs.MessageLog("Документы не были подгружены. Продолжение невозможно", ELogStatus.Critical, true);
                    return;
                }

                // This record, tagged with a source name, is written before the update starts.
                ApplicationLog.AddRecord("Пользователь запустил операцию изменения номера цикла", ELogStatus.Information, "TeltaRex Commerce");

                // The document numbers used on load are passed on, so the list matches the one
                // that was loaded.
                UpdateDok(loadedDokNumbers, listGrouping, tbNewGrouping.Text);

                // Reached only if UpdateDok did not throw.
                string text = "Изменение номера цикла завершено";

                ApplicationLog.AddRecord(text, ELogStatus.Information, "TeltaRex Commerce");

                AppLogs.MessageLog(text, ELogStatus.Information, true);
            }
            catch (Exception ex)
            {
                // Exceptions rethrown by UpdateDok end here and are logged at Information level.
                AppLogs.MessageLog(ex, "Method: [btnGo_Click]", ELogStatus.Information);
            }
        }

        /// <summary>
        /// Фильтрация ввода номеров документов - допускаются цифры, запятая и backspace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbDokList_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, commas and backspace (code 8) pass; every other key, the period included, is
            // marked handled and never reaches the box.
            if ((!char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.' && e.KeyChar != 8) || e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Wired to the label's Click event in InitializeComponent; it has no body.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks for confirmation, then sets the expiration date on the documents typed in the box
        /// at the time of the click, which may differ from the last loaded set.
        /// </summary>
        private void btnExpDate_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show("Вы действительно хотите заменить дату выкладки в указанных документах? Операция необратима!", "Внимание!",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                if (listGrouping == null)
                {
                    AppLogs.MessageLog("Документы не были подгружены. Продолжение невозможно", ELogStatus.Critical, true);
                    return;
                }

                ApplicationLog.Add("Пользователь запустил операцию изменения даты выкладки");

                // Periods become commas before sanitizing, and the picked value is cut to
                // midnight, so 15:42 on a given day becomes 00:00 of that day.
                UpdateExpDate(tbDokList.Text.Replace('.', ','), new DateTime(dtpExpDate.Value.Year, dtpExpDate.Value.Month, dtpExpDate.Value.Day, 0,0,0));

                string text = "Изменение даты выкладки завершено";

                // The completion entry is written only when UpdateExpDate did not throw.
                ApplicationLog.Add(text);

                AppLogs.MessageLog(text, ELogStatus.Information, true);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method: [btnExpDate_Click]", ELogStatus.Information);
            }
        }
    }
}
