using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Окно подсказки
    /// </summary>
    public partial class FAssistent : ThemeForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="message">Текст подсказки</param>
        /// <param name="formName">Имя формы, из которой вызвана подсказка</param>
        /// <param name="isHelp">Справка (иначе описание)</param>
        public FAssistent(string message, string formName, bool isHelp)
        {
            InitializeComponent();
            if (!isHelp)
            {
                Text = "Описание";
            }
            tbMessage.Text = message;
            tbMessage.Select(0, 0);
        }
    }
}
