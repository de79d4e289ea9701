/*
 * Data grid that always reports double buffering as on, which reduces repaint flicker.
 */
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
  public class TeltaRexDataGridView : DataGridView
  {
    protected override bool DoubleBuffered
    {
      get
      {
        return true;
      }
    }
  }
}
