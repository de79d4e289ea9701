/*
 * Registers a new partner from a short form. It builds a client record from the typed fields plus
 * the phone, token and SMS code passed in. When a bonus service is set, it registers the client
 * there first, then adds the partner to the database and exposes the new ID. Any failed step
 * returns early, leaving the dialog open without an OK result.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Регистрация нового партнёра (в базе и, если задан, в бонусном сервисе)
    /// </summary>
    public partial class FCreatePartner : ThemeForm
    {
        /// <summary>
        /// ID созданного партнёра
        /// </summary>
        public int partnerId;

        private readonly EBonusesService bonusService;
        private readonly string token;
        private readonly string code;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bonusService">Бонусный сервис, в котором регистрируется клиент (No - только в базе)</param>
        /// <param name="phone">Телефон клиента</param>
        /// <param name="token">Токен запроса сервиса</param>
        /// <param name="code">Код подтверждения из SMS</param>
        public FCreatePartner(EBonusesService bonusService, string phone, string token, string code)
        {
            InitializeComponent();
            this.bonusService = bonusService;
            this.token = token;
            this.code = code;
            tbPhone.Text = phone;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Birthday falls back to DateTime.MinValue when the picker's checkbox is cleared.
            var client = new ClientCommon
            {
                Token = token,
                PIN = code,
                LastName = tbLastName.Text.Trim(),
                FirstName = tbFirstName.Text.Trim(),
                SecondName = tbSecondName.Text.Trim(),
                Phone = tbPhone.Text.Trim(),
                Email = tbEmail.Text.Trim(),
                Birthday = dtpBirthday.Checked ? dtpBirthday.Value.Date : DateTime.MinValue
            };
            // A blank DisplayName stops the save and moves focus to the last-name box.
            if (string.IsNullOrWhiteSpace(client.DisplayName))
            {
                tbLastName.Select();
                return;
            }

            if (bonusService != EBonusesService.None)
            {
                // Maxbonus is built with the configured API key, and any other service comes from
                // Bonuses.Get. If that returns null, the null-conditional call yields a null
                // response and the same warning.
                IBonusService service = bonusService == EBonusesService.Maxbonus
                    ? new Maxbonus(CurrentSettings_v2.BonusesServiceAPIKey)
                    : Bonuses.Get();
                UniversalResponse response = service?.Registration(client);
                if (response == null || !response.IsResult)
                {
                    AppLogs.MessageLog("Не удалось зарегистрировать клиента в бонусном сервисе", ELogStatus.Warning, true);
                    return;
                }
            }

            var partner = new Partner_v3
            {
                DisplayName = client.DisplayName.Trim(),
                Phone = client.Phone,
                Email = client.Email
            };
            // Birthday is copied only when checked, so the MinValue placeholder never reaches the
            // partner.
            if (dtpBirthday.Checked)
            {
                partner.Birthday = client.Birthday;
            }
            // If Add fails the dialog stays open and partnerId keeps its default of 0.
            if (!partner.Add())
            {
                return;
            }
            partnerId = partner.ID;
            DialogResult = DialogResult.OK;
        }
    }
}
