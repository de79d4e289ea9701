using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Авторизация пользователя (вход в программу или подтверждение прав другим пользователем)
    /// </summary>
    public partial class FAuthorization : ThemeForm
    {
        /// <summary>
        /// ID пользователя, прошедшего авторизацию
        /// </summary>
        public int AccessUserID { get; private set; }

        /// <summary>
        /// ID роли пользователя, прошедшего авторизацию
        /// </summary>
        public int AccessRoleID { get; private set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="auth">Запрос расширения прав (true) или вход в программу (false)</param>
        public FAuthorization(bool auth)
        {
            InitializeComponent();
            if (auth)
            {
                Text = "Подтверждение прав доступа";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbPassword.Text))
            {
                return;
            }
            // Пароли пользователей не повторяются, поэтому пользователь определяется по паролю
            // (или по отсканированной карте); хранятся они зашифрованными
            User_v3 user = TeltaRexData.Users.FirstOrDefault(u => u.Status == (int)EDictionaryStatus.Available
                && (u.PasswordDecrypt == tbPassword.Text || u.CardNumberDecrypt == tbPassword.Text));
            if (user == null)
            {
                lblError.Text = "Неверный пароль";
                tbPassword.SelectAll();
                tbPassword.Select();
                return;
            }
            AccessUserID = user.ID;
            AccessRoleID = user.RoleID;
            DialogResult = DialogResult.OK;
        }

        private void FAuthorization_Shown(object sender, EventArgs e)
        {
            tbPassword.Select();
        }
    }
}
