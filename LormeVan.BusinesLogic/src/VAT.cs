/*
 * Loads VAT groups from the vatsgroups table into TeltaRexData.VATs and looks one up by ID. Get
 * never returns null, because an unknown ID yields a placeholder group. The Display attributes
 * carry a display name for each property.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlClient;
using TeltaRexData = LormeVan.BusinesLogic.TeltaRexData;
using LormeVan.Resources;
using System.ComponentModel.DataAnnotations;

namespace LormeVan.BusinesLogic
{
    public class VAT
    {
        /// <summary>
        /// Table name passed to the shared max-code lookup.
        /// </summary>
        private const string TableName = "VatsGroups";
        [Display(Name = "ID")]
        public int ID { get; set; }
        [Display( Name = "Код")]
        public int Code { get; set; }
        [Display(Name = "Название")]
        public string DisplayName { get; set; }
        [Display(Name = "Значение")]
        public decimal VatValue { get; set; }

        public string GetMaxCode()
        {
            // Delegates to Dictionarу.GetMaxCodeBase_v2 with this class's table name and returns
            // its string result.
            return Dictionarу.GetMaxCodeBase_v2(TableName);
        }
        /// <summary>
        /// Получить все группы налога
        /// </summary>
        public static bool GetAll()
        {
            return GetAllBase();
        }
        public static VAT Get(int id)
        {
            var vat = TeltaRexData.VATs.FirstOrDefault(v => v.ID == id);
            // An unknown ID gives a new placeholder with ID 0 and DisplayName Lang.НеУказана; the
            // placeholder is not added to the cache.
            if (vat == null)
            {
                return new VAT()
                {
                    ID = 0,
                    DisplayName = Lang.НеУказана,
                };
            }
            return vat;
            
        }

        #region ~~~ database ~~~

        private static bool GetAllBase()
        {

            try
            {
                string query = "SELECT id, code, displayname, vatvalue FROM vatsgroups;\r\n";
                using (QueryProvider connect = new QueryProvider())
                using (IDbCommand command = connect.CreateCommand(query, CommandType.Text))
                {
                    IDataReader reader = command.ExecuteReader();
                    // An empty table returns false before anything is cleared, so
                    // TeltaRexData.VATs keeps its previous contents.
                    if (!reader.Read())
                    {
                        return false;
                    }

                    int indexId = reader.GetOrdinal("ID");
                    int indexCode = reader.GetOrdinal("Code");
                    int indexDisplayName = reader.GetOrdinal("DisplayName"); 
                    int indexVatValue = reader.GetOrdinal("VatValue");


                    // The collection and its OriginalList are both emptied before the rows are
                    // added.
                    TeltaRexData.VATs.Clear();
                    TeltaRexData.VATs.OriginalList.Clear();
                    do
                    {
                        // The vatvalue column is read as a double and converted to decimal.
                        var vat = new VAT
                        {
                            ID = reader.GetInt32(indexId),
                            Code = reader.GetInt32(indexCode),
                            DisplayName = reader.GetString(indexDisplayName),
                            VatValue = Convert.ToDecimal(reader.GetDouble(indexVatValue)),
                        };
                        TeltaRexData.VATs.Add(vat);
                    } while (reader.Read());

                    return true;
                }
            }
            catch (Exception exception)
            {
                AppLogs.MessageLog(exception, "Method [VAT.GetAllBase]");
                return false;
            }
        }
        #endregion ~~~ database ~~~

        public Object Clone()
        {
            // Makes a shallow copy; all properties are value types or strings, so the copy shares
            // no mutable state with the original.
            return this.MemberwiseClone();
        }
    }
}
