/*
 * A modal dialog that asks for confirmation that a buyer is over 18, either by scanning a MAX
 * digital ID QR code into the text box or by pressing the manual confirm button. The constructor
 * sizes and places the window over an already-open form named FFrontSelfService or FShopStatic. It
 * then changes the texts and shows the QR box for benefit-only mode or when the IsAskAgeMAX
 * setting is on. Setting DialogResult closes the modal dialog, and the caller then reads
 * DialogResult, ConfirmedByMax and BenefitFlags.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.BusinesLogic.API.MAX;
using LormeVan.DeviceManager.BarcodeInput_v2;
using LormeVan.UI;

namespace LormeVan.Modules.FrontOffice
{
    public partial class FRequestAge : Form
    {
        private bool isSelfService = false;
        /// <summary>
        /// In self-service mode this flag makes Apply a two-press action: the first press only
        /// shows the staff warning, and the second press clears the flag and asks for a login.
        /// </summary>
        private bool isRequestPassword = false;
        private readonly bool _benefitOnly;
        private readonly bool _verificationDetails;

        /// <summary>
        /// These are set only by the QR scan paths in ktbQR_KeyDown, so a manual confirmation
        /// leaves them at their defaults.
        /// </summary>
        public bool ConfirmedByMax { get; private set; }
        public MaxBenefitFlags BenefitFlags { get; private set; }

        public FRequestAge(bool isSelfService = false, bool benefitOnly = false, bool verificationDetails = false)
        {
            this.isSelfService = isSelfService;
            _benefitOnly = benefitOnly;
            _verificationDetails = verificationDetails;
            InitializeComponent();
            PreparingWindow();

            // Benefit-only mode hides Apply and renames Cancel to skip, so the dialog ends only by
            // a successful scan or by a skip returning Cancel; F9/F11 are also blocked below.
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

            if (isSelfService)
                this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// The named form must already be open, because its size and location are read. Example for
        /// a 1024x768 form at (0,0): with WindowStateShop the dialog is 1024x744 at (0,24);
        /// otherwise it is 1008x705 at (8,55).
        /// </summary>
        void PreparingWindow()
        {
            var nameOpenForm = isSelfService ? "FFrontSelfService" : "FShopStatic";
            var form1 = System.Windows.Forms.Application.OpenForms[nameOpenForm];
            if (CurrentSettings_v2.WindowStateShop)
            {
                Height = form1.Height - 24;
                Width = form1.Width;
                Location = new System.Drawing.Point(form1.Location.X, form1.Location.Y + 24);
            }
            else
            {
                this.Height = form1.Height - 63;
                this.Width = form1.Width - 16;
                Location = new System.Drawing.Point(form1.Location.X + 8, form1.Location.Y + 55);
            }
        }

        private void ktbQR_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;

            // Enter is ignored unless the QR box was shown, and a blank scan is ignored as well.
            if (!_benefitOnly && !CurrentSettings_v2.IsAskAgeMAX)
                return;

            if (string.IsNullOrWhiteSpace(ktbQR.Text))
                return;

            // The benefit and verification-details paths call RequestAge with its second argument
            // set to true; all other cases use GetAge. The two calls return different result
            // shapes.
            if (_benefitOnly || _verificationDetails)
            {
                var result = MAX_api.RequestAge(ktbQR.Text, true);
                if (!result.Ok)
                {
                    lblWarning.Text = result.Error;
                    ktbQR.Clear();
                    return;
                }

                // A null Flags becomes an empty MaxBenefitFlags, so a successful benefit scan
                // never yields null flags.
                BenefitFlags = result.Flags ?? new MaxBenefitFlags();
                ConfirmedByMax = true;

                // In benefit-only mode adulthood is not checked; otherwise a non-adult result
                // undoes the MAX state and clears the box for another scan.
                if (_benefitOnly || result.Adult)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }

                ConfirmedByMax = false;
                BenefitFlags = null;
                lblWarning.Text = "Возраст не подтверждён.";
                ktbQR.Clear();
                return;
            }

            var maxResponse = MAX_api.GetAge(ktbQR.Text);
            if (!maxResponse.IsResult)
            {
                lblWarning.Text = maxResponse.Description;
                ktbQR.Clear();
                return;
            }

            ConfirmedByMax = true;
            // The cast uses 'as', so BenefitFlags becomes null when Data is not a MaxBenefitFlags.
            BenefitFlags = maxResponse.Data as MaxBenefitFlags;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns true only when the FAuthorization dialog, shown inside a barcode delivery scope,
        /// returns OK.
        /// </summary>
        private bool UserLogin(bool IsExtendAccess = false, string message = "")
        {
            using (var loginForm = new FAuthorization(IsExtendAccess))
            {
                using (BarcodeInput_v2.EnterDeliveryScope(loginForm))
                {
                    var MyDysplay = loginForm.ShowDialog(this);
                    if (MyDysplay != DialogResult.OK)
                        return false;
                }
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
                else
                {
                    isRequestPassword = false;
                    if (UserLogin(true, "Проверка возраста"))
                    {
                        ApplicationLog.AddWarning("Пользователь подтвердил возраст покупателя без проверки через MAX.");
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
            else
            {
                // Outside self-service the confirmation is immediate; only the log text changes,
                // depending on whether MAX was offered.
                if (CurrentSettings_v2.IsAskAgeMAX)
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
        }

        private void kbCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FRequestAge_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is enabled, so these keys reach the form even while the QR box has focus.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    kbCancel_Click(null, null);
                    break;
                case Keys.F9:
                case Keys.F11:
                    if (_benefitOnly)
                        break;

                    kbApply_Click(null, null);
                    break;
            }
        }
    }
}
