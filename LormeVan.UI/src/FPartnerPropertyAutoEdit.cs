/*
 * Edits a car stored in a partner property: the plate number sits in the property's Code and the
 * other car details sit in its Name as JSON. The constructor loads both into the controls, the VIN
 * lookup can overwrite brand, chassis and year, and saving rebuilds the JSON and writes it back
 * onto the same property object.
 */
using LormeVan.BusinesLogic;
using LormeVan.BusinesLogic.API;
using LormeVan.UI.Components;
using System;
using System.Windows.Forms;

namespace LormeVan.UI
{
    public partial class FPartnerPropertyAutoEdit : ThemeForm
    {
        private readonly PartnerProperty property;

        public FPartnerPropertyAutoEdit(PartnerProperty property)
        {
            this.property = property;

            InitializeComponent();

            ktbCarNumber.Text = property.Code;

            // If deserialization returns null, only the number is shown and the other controls
            // keep their designer defaults.
            PartnerAuto auto = Serializing_v2.ToDeSerializeJson<PartnerAuto>(property.Name);
            if (auto == null)
                return;

            ktbVIN.Text = auto.Vin;
            ktbBrand.Text = auto.Brand;
            ktbBodyNumber.Text = auto.BodyId;
            ktbEngineNumber.Text = auto.EngineId;
            ktbChassis.Text = auto.ChassisId;
            // Mileage must fit the designer range of 0 to 1,000,000, and Year must be no earlier
            // than 1900, the picker's minimum.
            knudKm.Value = auto.Mileage;
            kdtpCreateYear.Value = new DateTime(auto.Year, 1, 1);
        }

        private void bsaGetInfoVIN_Click(object sender, EventArgs e)
        {
            DbVinResponse response = DbVin.Get(ktbVIN.Text);
            // On a failed lookup, nothing on the form changes.
            if (response == null)
            {
                AppLogs.MessageLog("Не удалось получить данные.", ELogStatus.Critical);
                return;
            }

            // Brand, model and fuel type are joined, for example "A B, C"; body number, engine
            // number and mileage are left as they are.
            ktbBrand.Text = $"{response.Brand} {response.Model}, {response.FuelType}";
            ktbChassis.Text = response.Version;
            kdtpCreateYear.Value = new DateTime(response.Year, 1, 1);
        }

        private void ktbVIN_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                bsaGetInfoVIN_Click(null, null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Brand is the only field that must be filled.
            if (string.IsNullOrWhiteSpace(ktbBrand.Text))
            {
                AppLogs.MessageLog("Поле марка не заполнено", ELogStatus.Critical);
                return;
            }

            PartnerAuto car = new PartnerAuto
            {
                Number = ktbCarNumber.Text,
                Brand = ktbBrand.Text,
                Year = kdtpCreateYear.Value.Year,
                Mileage = ConvertString.ToInt(knudKm.Value),
                BodyId = ktbBodyNumber.Text,
                EngineId = ktbEngineNumber.Text,
                ChassisId = ktbChassis.Text,
                Vin = ktbVIN.Text
            };

            // The caller's property is changed in place, so it keeps the new values after the
            // dialog closes.
            property.Code = car.Number;
            property.Name = Serializing_v2.ToSerializeJson(car, Newtonsoft.Json.Formatting.None);

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void FPartnerPropertyAutoEdit_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: btnCancel_Click(null, null); break;
                // The form has KeyPreview set, so F9 saves from any control and still passes the
                // brand check.
                case Keys.F9: btnSave_Click(null, null); break;
            }
        }
    }
}
