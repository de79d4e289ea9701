using System.Windows.Forms;

namespace LormeVan.UI.Controllers
{
    /// <summary>
    /// Показ формы на вкладке главного окна
    /// </summary>
    /// <param name="form">Форма (TopLevel = false)</param>
    public delegate void ShowPageHandler(Form form);

    /// <summary>
    /// Общие обработчики интерфейса, задаются главным окном
    /// </summary>
    public static class CommonUI
    {
        /// <summary>
        /// Открыть форму на вкладке главного окна
        /// </summary>
        public static ShowPageHandler pageHandler;
    }
}
