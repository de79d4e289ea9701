/*
 * Button column whose cells are MiDaysImageButtonCell. The cells read this column's image and its
 * hover cursor, which defaults to Hand.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
  public class MiDaysImageButtonColumn : DataGridViewButtonColumn
  {
    public Image ButtonImage { get; set; }

    public Cursor Cursor { get; set; } = Cursors.Hand;

    public MiDaysImageButtonColumn()
    {
      CellTemplate = new MiDaysImageButtonCell();
    }
  }
}
