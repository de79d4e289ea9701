/*
 * Sends one typed text as an SMS to partners who have a phone number. The constructor fixes the
 * recipients once: the checked partners, or the current partner when none is checked, minus those
 * with a blank phone. The send button hands the sender text to TargetSms_api and sends to each
 * phone. It logs how many sends succeeded and closes with OK only if at least one went out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Отправка SMS партнёрам
    /// </summary>
    public partial class FSendSMS : ThemeForm
    {
        /// <summary>
        /// Партнёры с номером телефона
        /// </summary>
        private readonly List<Partner_v3> recipients;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="bsPartners">Список партнёров справочника: отмеченные, а если их нет - текущий</param>
        public FSendSMS(BindingSource bsPartners)
        {
            InitializeComponent();
            var partners = bsPartners.List.OfType<Partner_v3>().Where(p => p.IsChecked).ToList();
            if (partners.Count == 0 && bsPartners.Current is Partner_v3 current)
            {
                partners.Add(current);
            }
            // Partners without a phone are dropped silently, so the label may list nobody.
            recipients = partners.Where(p => !string.IsNullOrWhiteSpace(p.Phone)).ToList();
            lblRecipients.Text = "Получатели: " + string.Join(", ", recipients.Select(p => p.DisplayName));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(tbMessage.Text) || recipients.Count == 0)
            {
                return;
            }
            var api = new TargetSms_api(tbSender.Text);
            // Send is called once per recipient, in list order, and each true result is counted.
            // For example, 3 recipients with one failure log "2 из 3".
            int sent = recipients.Count(p => api.Send(tbMessage.Text, p.Phone));
            ApplicationLog.Add(string.Format("Отправлено SMS: {0} из {1}", sent, recipients.Count));
            AppLogs.MessageLog(string.Format("Отправлено SMS: {0} из {1}", sent, recipients.Count), ELogStatus.Information, true);
            if (sent > 0)
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
