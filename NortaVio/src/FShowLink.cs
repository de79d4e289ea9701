using NortaVio.Models;
using System.Windows.Forms;

namespace NortaVio
{
    public partial class FShowLink : Form
    {
        #region Конструктор

        public FShowLink(EnumApplication application)
        {
            InitializeComponent();

            // Адреса для скачивания приложений нигде не заданы, поэтому окно называет приложение
            // и сообщает, что ссылки нет.
            lblApplication.Text = application.ToString();
            lblLink.Text = "Ссылка для скачивания приложения не задана.";
        }

        #endregion;
    }
}
