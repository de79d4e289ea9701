using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI.Components
{
    /// <summary>
    /// Базовая форма с цветом фона по умолчанию
    /// </summary>
    public class ThemeForm : Form
    {
        /// <summary>
        /// Цвет фона по умолчанию (фон формы)
        /// </summary>
        protected static readonly Color DEFAUT_BACKCOLOR = SystemColors.Control;
    }
}
