using System.Windows.Forms;

namespace LormeVan.UI.Components
{
  /// <summary>
  /// Панель с двойной буферизацией (без мерцания при перетаскивании элементов)
  /// </summary>
  public class PanelBuffered : Panel
  {
    public PanelBuffered()
    {
      DoubleBuffered = true;
    }
  }
}
