/*
 * Builds the empty table layout used to choose and print labels for goods, partners and users.
 * Each call to GetDataSimple creates a new DataSet, stores it in the private field and returns it.
 * The field then no longer points at any set returned by an earlier call.
 */
using System.Data;

namespace LormeVan.BusinesLogic.LabelManager
{
    public class Labels
    {
        private DataSet dsLabels;

        public int StartDocNumber;
        public int EndDocNumber;
        public int TypeOperation;
        public int ObjectOperation;

        public DataSet GetDataSimple()
        {
            // The tables come back with columns but no rows, so callers fill them. A column added
            // without a type is a string column. Each table has IsCheck, ID, PrintName and an
            // integer ForPrint column, and later lookups depend on the table and column names
            // exactly as written here.
            dsLabels = new DataSet();

            #region CreateTables
            dsLabels.Tables.Add("Goods");
            dsLabels.Tables["Goods"].Columns.Add("IsCheck", typeof(bool));
            dsLabels.Tables["Goods"].Columns.Add("ID", typeof(int));
            dsLabels.Tables["Goods"].Columns.Add("AttributeID", typeof(int));
            dsLabels.Tables["Goods"].Columns.Add("PrintName");
            dsLabels.Tables["Goods"].Columns.Add("MeasureMain");
            dsLabels.Tables["Goods"].Columns.Add("Barcode");
            dsLabels.Tables["Goods"].Columns.Add("Quantity", typeof(decimal));
            dsLabels.Tables["Goods"].Columns.Add("PriceOut", typeof(decimal));
            dsLabels.Tables["Goods"].Columns.Add("ForPrint", typeof(int));


            dsLabels.Tables.Add("Partners");
            dsLabels.Tables["Partners"].Columns.Add("IsCheck", typeof(bool));
            dsLabels.Tables["Partners"].Columns.Add("ID", typeof(int));
            dsLabels.Tables["Partners"].Columns.Add("PrintName");
            dsLabels.Tables["Partners"].Columns.Add("CardNumber");
            dsLabels.Tables["Partners"].Columns.Add("ForPrint", typeof(int));

            dsLabels.Tables.Add("Users");
            dsLabels.Tables["Users"].Columns.Add("IsCheck", typeof(bool));
            dsLabels.Tables["Users"].Columns.Add("ID", typeof(int));
            dsLabels.Tables["Users"].Columns.Add("PrintName");
            dsLabels.Tables["Users"].Columns.Add("CardNumber");
            dsLabels.Tables["Users"].Columns.Add("ForPrint", typeof(int));
            #endregion

            return dsLabels;
        }
    }
}
