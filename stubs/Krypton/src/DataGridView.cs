// Stands in for the Krypton toolkit, written from this project's calls: data grid columns.
using System.Windows.Forms;

namespace Krypton.Toolkit
{
    /// <summary>Check box column of a grid.</summary>
    public class KryptonDataGridViewCheckBoxColumn : DataGridViewCheckBoxColumn
    {
    }
}
