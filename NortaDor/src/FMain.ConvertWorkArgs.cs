/*
 * Holds the settings of one conversion run as a private class nested in the main form: include
 * flags, an operation type string, and preview and summary text.
 */
using Npgsql;
using NpgsqlTypes;
using Ookii.Dialogs.WinForms;
using System.Data.SqlClient;
using System.Windows.Forms;
using static NortaDor.TextQuery;

namespace NortaDor
{
    public partial class FMain : Form
    {
        private class ConvertWorkArgs
        {
            public bool IsMidMid;
            public string OperType;
            public bool Recipes;
            public bool Production;
            public bool IsAllIn;
            public bool IsStore;
            public string PreviewText;
            public string OptionsSummary;
        }
    }
}
