/*
 * Shows the result of a marking-code check as a modal dialog. The constructor sizes it over the
 * open shop window, and Preparing turns each status cell red where a check fails and writes any
 * error text. The buttons and keys then log the outcome and set DialogResult to OK or Cancel. When
 * isClose or the block setting is on, only a full-width close button remains, so the user can only
 * cancel.
 */
using LormeVan.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FCheckMarkRR : Form
    {
        #region Field
        private readonly BusinesLogic.API.ChestnyZnak.Code response;
        private readonly string _productName;
        private readonly string message;
        /// <summary>
        /// Set by the first Enter, F9 or F11 release. Until then those keys do nothing, so a key
        /// release that arrives right after the dialog opens does not confirm or close it.
        /// </summary>
        private bool isStart = false;
        #endregion
        #region Constructor
        public FCheckMarkRR(BusinesLogic.API.ChestnyZnak.Code response, string productName, string message, bool isClose = false) {
            this.response = response;
            _productName = productName;
            this.message = message;
            string nameForm = "FShopStatic";
            // A form named FShopStatic must be open, because its size and location are read below.
            var form = Application.OpenForms[nameForm];

            InitializeComponent();
            StartPosition = FormStartPosition.Manual;
            // The dialog covers the shop form minus a 24 px top strip. In windowed mode it is also
            // inset 8 px at the sides and bottom and 55 px at the top. For example, a 1024x768
            // shop form at (0,0) gives 1008x705 at (8,55).
            if(BusinesLogic.CurrentSettings_v2.WindowStateShop) {
                Width = form.Width;
                Height = form.Height - 24;
                Location = new Point(form.Location.X, form.Location.Y + 24);
            } else {
                Width = form.Width - 16;
                Height = form.Height - 55 - 8;
                Location = new Point(form.Location.X + 8, form.Location.Y + 55);
            }
            // Clears the question so it stays empty unless Preparing maps a known error code to a
            // message.
            lblQuestion.Text = string.Empty;
            Preparing();

            // The cancel button moves to column 0 and spans both columns, so the single button
            // fills the row.
            if(isClose || BusinesLogic.CurrentSettings_v2.IsBlockNotCheckMarkChz) {
                btnApply.Visible = false;
                // Under Mono a hidden control still holds its cell, so the button leaves the table.
                tlpMain.Controls.Remove(btnApply);
                btnCancel.Text = Lang.Закрыть;
                tlpMain.SetColumn(btnCancel, 0);
                tlpMain.SetColumnSpan(btnCancel, 2);
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// Every status cell starts as a green "ОК" from the designer values, and each check below
        /// only overrides failing cells. Calling this method again therefore never turns a red cell
        /// back to green.
        /// </summary>
        public void Preparing() {
            if(!response.IsFound) {
                lblFound.Text = Lang.Нет.ToUpper();
                lblFound.BackColor = Color.Firebrick;
            }
            if(!response.IsUtilised) {
                lblUtilised.Text = Lang.Нет.ToUpper();
                lblUtilised.BackColor = Color.Firebrick;
            }
            if(!response.IsValid) {
                lblValid.Text = Lang.Нет.ToUpper();
                lblValid.BackColor = Color.Firebrick;
            }
            if(!response.IsVerified) {
                lblVerified.Text = Lang.Нет.ToUpper();
                lblVerified.BackColor = Color.Firebrick;
            }
            // Unlike the checks above, this one marks the cell red when the flag is true.
            if(response.IsSold) {
                lblSold.Text = "Выведен".ToUpper();
                lblSold.BackColor = Color.Firebrick;
            }
            if(response.IsBlocked) {
                lblBlocked.Text = Lang.Заблокирована.ToUpper();
                lblBlocked.BackColor = Color.Firebrick;
            }
            // Red only when IsSold, IsRealizable and IsGrayZone are all false. For example, a sold
            // code turns lblSold red but leaves lblSoldMark at "ОК".
            if(!response.IsSold && !response.IsRealizable && !response.IsGrayZone) {
                lblSoldMark.Text = "Выведен".ToUpper();
                lblSoldMark.BackColor = Color.Firebrick;
            }
            if(BusinesLogic.CurrentSettings_v2.IsCheckMarkData) {
                // Compared with local time. A date exactly equal to now already counts as expired.
                if(response.ExpireDate <= DateTime.Now) {
                    lblExpireDate.Text = $"Истёк [{response.ExpireDate}]";
                    lblExpireDate.BackColor = Color.Firebrick;
                }
            } else {
                lblExpireDate.Text = "Не включена проверка";
            }
            if(BusinesLogic.CurrentSettings_v2.IsCheckOwnerChz) {
                if(!response.IsOwner) {
                    lblOwner.Text = Lang.Нет.ToUpper();
                    lblOwner.BackColor = Color.Firebrick;
                }
            } else {
                lblOwner.Text = "Не включена проверка";
            }
            // Codes 1 to 11 each get a message. Any other nonzero code returns early, leaving the
            // question empty and appending no prompt.
            if(response.ErrorCode != 0) {
                switch(response.ErrorCode) {
                    case 1:
                        lblQuestion.Text = "Ошибка валидации КМ."; break;
                    case 2:
                        lblQuestion.Text = "КМ не содержит GTIN."; break;
                    case 3:
                        lblQuestion.Text = "КМ не содержит серийный номер."; break;
                    case 4:
                        lblQuestion.Text = "КМ содержит недопустимые символы."; break;
                    case 5:
                        lblQuestion.Text = "Формат криптоподписи не соответствует типу КМ."; break;
                    case 6:
                        lblQuestion.Text = "Криптоподпись невалидная."; break;
                    case 7:
                        lblQuestion.Text = "Крипто-ключ не валиден."; break;
                    case 8:
                        lblQuestion.Text = "КМ не прошел верификацию в стране эмитента."; break;
                    case 9:
                        lblQuestion.Text = "Найденные AI в КМ не поддерживаются."; break;
                    case 10:
                        lblQuestion.Text = "КМ не найден в ГИС МТ."; break;
                    case 11:
                        lblQuestion.Text = "КМ не найден в трансгране."; break;
                    default:
                        return;
                }
                // The prompt to add the item anyway appears only when adding unchecked items is
                // not blocked by settings.
                if(!BusinesLogic.CurrentSettings_v2.IsBlockNotCheckMarkChz) {
                    lblQuestion.Text += $"\n{Lang.ЖелаетеВсёРавноДобавитьТоварВЧек}";
                }
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// Both handlers log the same prefix and message, and this one adds the user's
        /// confirmation. For a form shown with ShowDialog, setting DialogResult closes it.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e) {
            BusinesLogic.ApplicationLog.Add(Lang.МаркированныйТовар0НеПрошёлПроверкуВЧестномЗнаке + message + "Пользователь подтвердил добавление товара с отрицательной проверкой в чек.", _productName);
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            BusinesLogic.ApplicationLog.Add(Lang.МаркированныйТовар0НеПрошёлПроверкуВЧестномЗнаке + message, _productName);
            DialogResult = DialogResult.Cancel;
        }
        /// <summary>
        /// KeyPreview lets the form see these keys first. Escape always cancels, and Enter, F9 or
        /// F11 confirm when Apply is visible and cancel otherwise.
        /// </summary>
        private void FCheckMarkRR_KeyUp(object sender, KeyEventArgs e) {
            switch(e.KeyCode) {
                case Keys.Escape:
                    btnCancel_Click(null, null);
                    break;
                case Keys.F11:
                case Keys.F9:
                case Keys.Enter:
                    if(!isStart) {
                        isStart = true;
                        return;
                    }
                    if(btnApply.Visible) {
                        btnApply_Click(null, null);
                    } else {
                        btnCancel_Click(null, null);
                    }
                    break;
            }
        }
        #endregion
    }
}
