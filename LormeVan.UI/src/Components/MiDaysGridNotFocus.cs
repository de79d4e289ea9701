/*
 * Double-buffered data grid that can never take focus, because its constructor clears the
 * Selectable style.
 */
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
  public class MiDaysGridNotFocus : DataGridView
  {
    protected override bool DoubleBuffered
    {
      get
      {
        return true;
      }
    }

    public MiDaysGridNotFocus()
    {
      SetStyle(ControlStyles.Selectable, false);
    }
  }
}
