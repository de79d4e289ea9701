/*
 * Dialog that credits or debits a partner's bonuses by a signed amount with a note, showing the
 * balance read at opening.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Начисление и списание бонусов партнёра
    /// </summary>
    public partial class FChangeBonuses : ThemeForm
    {
        /// <summary>
        /// Партнёр
        /// </summary>
        private readonly Partner_v3 partner;

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="partner">Партнёр</param>
        public FChangeBonuses(Partner_v3 partner)
        {
            InitializeComponent();
            this.partner = partner;
            Text = "Изменение бонусов: " + partner.DisplayName;
            Bonuses.GetBonuseSum(partner.ID, out decimal sum);
            lblBalance.Text = "Бонусы: " + sum.ToString("N2");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A zero amount does nothing and leaves the dialog open.
            if (nudSum.Value == 0)
            {
                return;
            }
            // A result of 0 is treated as failure: a warning is shown and the dialog stays open
            // for another try.
            if (Bonuses.InsertBonuse(partner.ID, nudSum.Value, 0, tbNote.Text) == 0)
            {
                AppLogs.MessageLog("Не удалось изменить бонусы партнёра", ELogStatus.Warning, true);
                return;
            }
            // The logged amount keeps its sign, so debits appear negative.
            ApplicationLog.Add(string.Format("Изменены бонусы партнёра {0} на {1:N2}", partner.DisplayName, nudSum.Value));
            DialogResult = DialogResult.OK;
        }
    }
}
