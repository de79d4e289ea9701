/*
 * Shows a borderless dialog that confirms a buyer's age, either by a QR code typed or scanned into
 * ktbQR and checked through MAX_api, or by manual confirmation with kbApply. The constructor picks
 * one of three layouts: benefit-only (QR only, cancel reads as skip), MAX-enabled (QR plus a
 * manual fallback), or plain manual confirmation. Enter in the QR box runs the check, and success
 * sets ConfirmedByMax and BenefitFlags before closing with OK. In self-service mode manual
 * confirmation takes two presses, the second needing a staff login. Escape cancels, and F9 or F11
 * act as apply except in benefit-only mode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.BusinesLogic.API.MAX;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.UI;

namespace LormeVan.Modules.FrontOffice
{
    public partial class FRequestAge_Vertical : Form
    {
        private readonly bool _benefitOnly;
        private readonly bool _verificationDetails;
        private bool isSelfService;
        private bool isRequestPassword;

        /// <summary>
        /// Read by the caller after the dialog closes; it stays false when age was confirmed
        /// manually.
        /// </summary>
        public bool ConfirmedByMax { get; private set; }
        /// <summary>
        /// May be null after the GetAge path or a rejected RequestAge result.
        /// </summary>
        public MaxBenefitFlags BenefitFlags { get; private set; }

        public FRequestAge_Vertical(bool isSelfService = false,
            bool benefitOnly = false,
            bool verificationDetails = false)
        {
            this.isSelfService = isSelfService;
            _benefitOnly = benefitOnly;
            _verificationDetails = verificationDetails;
            InitializeComponent();
            PreparingWindow();

            // Benefit-only mode wins over the IsAskAgeMAX setting; in it the apply button is
            // hidden, so only a QR or the skip button can close the dialog.
            if (_benefitOnly)
            {
                lblHeader.Text = "Льгота MAX";
                lblLeftInfo.Text = "Покажите\nQR";
                lblRightInfo.Text = "Цифровой\nID";
                kbApply.Visible = false;
                kbCancel.Values.Text = "Пропустить";
                kgbQR.Visible = true;
                kgbImage.StateCommon.Back.Image = Properties.Resources.MaxRequestAge;
                ktbQR.Select();
            }
            else if (CurrentSettings_v2.IsAskAgeMAX)
            {
                lblRightInfo.Text = "Сканируйте\nQR";
                kbApply.Text = "Подтвердить без MAX";
                kgbImage.StateCommon.Back.Image = Properties.Resources.MaxRequestAge;
                kgbQR.Visible = true;
                ktbQR.Select();
            }

            // Runs after PreparingWindow, so a maximized self-service window overrides the size
            // and location copied from the parent form.
            if (isSelfService)
                WindowState = FormWindowState.Maximized;
        }

        private void PreparingWindow()
        {
            // Takes its geometry from the first open form found among three names; the
            // WindowStateShop setting picks which offsets are applied.
            string formName = "FShopStatic";

            Form parForm = Application.OpenForms[formName];
            if (parForm == null) parForm = Application.OpenForms["FFrontSelfService"];
            if (parForm == null) parForm = Application.OpenForms["FFrontSelfService_Vertical"];

            if (CurrentSettings_v2.WindowStateShop)
            {
                Height = parForm.Height - 24;
                Width = parForm.Width;
                Location = new Point(parForm.Location.X, parForm.Location.Y + 24);
            }
            else
            {
                Height = parForm.Height - 63;
                Width = parForm.Width - 16;
                Location = new Point(parForm.Location.X + 8, parForm.Location.Y + 55);
            }
        }

        private void ktbQR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Without benefit-only mode or IsAskAgeMAX the QR box is hidden, and keystrokes
            // reaching it are ignored.
            if (!_benefitOnly && !CurrentSettings_v2.IsAskAgeMAX) return;
            if (string.IsNullOrWhiteSpace(ktbQR.Text)) return;

            if (_benefitOnly || _verificationDetails)
            {
                var response = MAX_api.RequestAge(ktbQR.Text, true);
                if (!response.Ok)
                {
                    lblWarning.Text = response.Error;
                    ktbQR.Clear();
                    return;
                }

                // An empty MaxBenefitFlags stands in when the response carries no flags.
                BenefitFlags = response.Flags ?? new MaxBenefitFlags();
                ConfirmedByMax = true;

                // Benefit-only mode accepts any valid QR; otherwise the response must report an
                // adult.
                if (_benefitOnly || response.Adult)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }

                // Clears the values set above, so the caller never sees a confirmation for a
                // non-adult.
                ConfirmedByMax = false;
                BenefitFlags = null;
                lblWarning.Text = "Возраст не подтверждён.";
                ktbQR.Clear();
                return;
            }

            var results = MAX_api.GetAge(ktbQR.Text);
            if (!results.IsResult)
            {
                lblWarning.Text = results.Description;
                ktbQR.Clear();
            }
            else
            {
                ConfirmedByMax = true;
                // The as cast leaves BenefitFlags null when Data is not a MaxBenefitFlags.
                BenefitFlags = results.Data as MaxBenefitFlags;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Returns true only when the authorization dialog closes with OK; the barcode delivery
        /// scope lasts exactly as long as that dialog.
        /// </summary>
        private bool UserLogin(bool IsExtendAccess = false, string message = "")
        {
            using (FAuthorization form = new FAuthorization(IsExtendAccess))
            using (BarcodeInput_v2.EnterDeliveryScope(form))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                    return false;
            }

            return true;
        }

        private void kbApply_Click(object sender, EventArgs e)
        {
            if (isSelfService)
            {
                if (!isRequestPassword)
                {
                    lblWarning.Text = "Пожалуйста позовите сотрудника для подтверждения возраста.";
                    isRequestPassword = true;
                    return;
                }

                // Flips the flag back to false, so after this attempt the two-press sequence
                // starts over.
                isRequestPassword = !isRequestPassword;

                if (UserLogin(true, "Проверка возраста"))
                {
                    ApplicationLog.AddWarning("Пользователь подтвердил возраст покупателя без проверки через MAX.");
                    DialogResult = DialogResult.OK;
                }
                else
                    DialogResult = DialogResult.Cancel;
            }
            else if (CurrentSettings_v2.IsAskAgeMAX)
            {
                ApplicationLog.AddWarning("Пользователь подтвердил возраст покупателя без проверки через MAX.");
                DialogResult = DialogResult.OK;
            }
            else
            {
                ApplicationLog.AddWarning("Пользователь подтвердил возраст покупателя.");
                DialogResult = DialogResult.OK;
            }
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FRequestAge_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Both handlers ignore sender and args, so passing null is harmless.
                    kbCancel_Click(null, null);
                    break;

                case Keys.F9:
                case Keys.F11:
                    // Keeps the hidden apply action out of reach from the keyboard in benefit-only
                    // mode.
                    if (_benefitOnly) break;
                    kbApply_Click(null, null);
                    break;
            }
        }
    }
}
