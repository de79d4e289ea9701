/*
 * Reads the per-object quantity limits for goods from the goodsquantitycontrol table into a new
 * list. The public static method creates the output list and a throwaway instance. The private
 * method then fills the list row by row and returns whether any row was found. It picks its SQL
 * text from CurrentSettings_v2.DatabaseType.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace LormeVan.BusinesLogic
{
    /// <summary>
    /// Контроль количества товара для объекта
    /// ввода значения. Если товара на объекте
    /// меньше Quantity, то выдаётся окно с
    /// соответствующим сообщением.
    /// </summary>
    public class ControlQuantity
    {
        /// <summary>
        /// ID товара
        /// </summary>
        public int GoodID { get; set; }

        /// <summary>
        /// ID объекта
        /// </summary>
        public int ObjectID { get; set; }

        /// <summary>
        /// Количество товара
        /// </summary>
        public decimal Quantity { get; set; }

        /// <summary>
        /// Получает список ограничений количества товара для объекта
        /// </summary>
        /// <param name="objectID">ID Объекта</param>
        /// <param name="controlQuantities">Список</param>
        public static bool GetAllQuantityControl(int objectID, out List<ControlQuantity> controlQuantities)
        {
            // The out list is created before the query, so callers get an empty list, never null,
            // when the query fails or finds no rows.
            controlQuantities = new List<ControlQuantity>();
            var quantity = new ControlQuantity();

            return quantity.GetAllQuantityControlBase(objectID, controlQuantities);
        }

        private bool GetAllQuantityControlBase(int objectID, List<ControlQuantity> controlQuantities)
        {
            try
            {
                var sql = string.Empty;

                if (CurrentSettings_v2.DatabaseType == (int)EDatabaseType.PostgreSQL)
                    sql = "SELECT goodid, objectid, quantity FROM goodsquantitycontrol WHERE objectid = :ObjectID";
                else
                    sql = "SELECT [GoodID], [ObjectID], [Quantity] FROM [GoodsQuantityControl] WHERE [ObjectID] = @ObjectID";


                using (var q = new QueryProvider())
                using (var cmd = q.CreateCommand(sql, CommandType.Text))
                {
                    cmd.AddParameter("ObjectID", objectID);

                    var r = cmd.ExecuteReader();

                    // No rows returns false with the list still empty, the same result an
                    // exception gives.
                    if (!r.Read())
                        return false;

                    do
                    {
                        // Columns are read by position, so they depend on the SELECT order goodid,
                        // objectid, quantity. Quantity is read as a double and converted, so 2.5
                        // becomes 2.5m.
                        var quantity = new ControlQuantity
                        {
                            GoodID = r.GetInt32(0),
                            ObjectID = r.GetInt32(1),
                            Quantity = Convert.ToDecimal(r.GetDouble(2))
                        };

                        controlQuantities.Add(quantity);
                    } while (r.Read()); // do...while

                    return true;
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "Method [ControlQuantity.GetAllQuantityControlBase]", logStatus: ELogStatus.Information);
                return false;
            }
        }
    }
}
