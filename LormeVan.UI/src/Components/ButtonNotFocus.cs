using System.Windows.Forms;

namespace LormeVan.UI.Components
{
  /// <summary>
  /// Кнопка, которая не получает фокус
  /// </summary>
  public class ButtonNotFocus : Button
  {
    public ButtonNotFocus()
    {
      // Clicks and Tab never give this button focus.
      SetStyle(ControlStyles.Selectable, false);
    }

    protected override bool ShowFocusCues
    {
      get
      {
        return false;
      }
    }
  }
}
