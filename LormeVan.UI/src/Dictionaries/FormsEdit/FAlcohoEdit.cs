/*
 * Edits, in a modal dialog, the alcohol details attached to a good. Load copies the fields of
 * goodAlcohol into the controls. Save checks the input, writes it back into that same object and
 * closes with OK; Close just sets Cancel. The producer and importer boxes each hold a partner
 * UniqueCode, which can be picked from the partner dictionary, and the matching partner can be
 * opened for editing.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Dictionaries;
using LormeVan.UI.Properties;

namespace LormeVan.UI.Dictionaries.FormsEdit
{
    public partial class FAlcohoEdit : Components.ThemeForm
    {
        /// <summary>
        /// Edited in place: the caller's object is changed only when btnSave_Click passes every
        /// check, so a Cancel result leaves it untouched.
        /// </summary>
        readonly GoodAlcohol goodAlcohol;
        readonly Good_v3 good;

        public FAlcohoEdit(GoodAlcohol goodAlcohol, Good_v3 good)
        {
            Partner_v3.GetAll();
            this.goodAlcohol = goodAlcohol;
            this.good = good;
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The alco code is checked only while GoodID is 0, because Load makes the field
            // read-only for any other record.
            if (goodAlcohol.GoodID == 0)
            {
                var alcoCode = tbAlcoCode.Text;
                // A duplicate is another good's entry with the same code, compared
                // case-sensitively; while good.ID is 0 the lambda is always false, so nothing
                // counts as a duplicate.
                var dublicate = TeltaRexData.Alcohols.FirstOrDefault(a => good.ID != 0 && a.GoodID != good.ID && a.AlcoCode.Equals(alcoCode));
                if (dublicate != null)
                {
                    AppLogs.MessageLog(string.Format(Lang.АлкокодУжеПривязанКДругомуТовару, alcoCode), ELogStatus.Critical, true);
                    return;
                }
                // The duplicate check runs before the length check, so a duplicated code is
                // reported first even when its length is also wrong.
                if (alcoCode.Length != 19)
                {
                    AppLogs.MessageLog(String.Format(Lang.ДлинаАлкоКодаДолжнаБытьСимволов, 19), ELogStatus.Critical, true);
                    return;
                }                
            }


            // A failed parse leaves producer at 0, so the length rule applies only to text that
            // parses as a positive number. For example, "123" is rejected, while "abc" or an empty
            // box passes.
            long.TryParse(ktbProducer.Text, out long producer);
            if ((ktbProducer.Text.Length != 12) && producer > 0)
            {
                AppLogs.MessageLog(String.Format(Lang.ДлинаФСРАРИДПроизводителяДолжнаБытьСимволов, 12), ELogStatus.Critical, true);
                return;
            }

            // Same rule as for the producer, applied to the importer box.
            long.TryParse(ktbImporter.Text, out long importer);
            if ((ktbImporter.Text.Length != 12) && importer > 0)
            {
                AppLogs.MessageLog(String.Format(Lang.ДлинаФСРАРИДИмпортёраДолжнаБытьСимволов, 12), ELogStatus.Critical, true);
                return;
            }


            // All checks have passed, so all six values are written together before OK is set.
            goodAlcohol.AlcoCode = tbAlcoCode.Text;
            // Convert.ToInt32 on a decimal rounds it. nudCodeAP shows no decimal places and its
            // Maximum is 999999, so the value always fits an int.
            goodAlcohol.CodeAP = Convert.ToInt32(nudCodeAP.Value);
            goodAlcohol.Capacity = nudCapacity.Value;
            goodAlcohol.Volume = nudVolume.Value;
            goodAlcohol.Producer = ktbProducer.Text;
            goodAlcohol.Importer = ktbImporter.Text;            
            DialogResult = DialogResult.OK;
        }

        private void FAlcohoEdit_Load(object sender, EventArgs e)
        {
            tbAlcoCode.Text = goodAlcohol.AlcoCode;

            // Same GoodID rule as in btnSave_Click.
            if (goodAlcohol.GoodID == 0)
            {
                tbAlcoCode.ReadOnly = false;
            }
            else
            {
                tbAlcoCode.ReadOnly = true;
            }

            // Setting NumericUpDown.Value outside the control's Minimum–Maximum range throws.
            // Capacity and volume keep the default limits, which are not changed in
            // InitializeComponent.
            nudCodeAP.Value = goodAlcohol.CodeAP;
            nudCapacity.Value = goodAlcohol.Capacity;
            nudVolume.Value = goodAlcohol.Volume;
            ktbProducer.Text = goodAlcohol.Producer;
            ktbImporter.Text = goodAlcohol.Importer;            
        }        

        private void bsaOpenProducer_Click(object sender, EventArgs e)
        {
            var frmDict = new FDictionary("")
            {
                TypeData = (int)ECodeDataType.Partners,
                TypeChange = 5
            };

            if (frmDict.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            // If the dialog is closed without OK, or nothing is selected, the box keeps its
            // current text.
            if (frmDict.selectedItems == null || frmDict.selectedItems.Count == 0)
            {
                return;
            }

            // Only the first selected item is used.
            ktbProducer.Text = (frmDict.selectedItems[0] as Partner_v3).UniqueCode;
        }

        private void bsaOpenImporter_Click(object sender, EventArgs e)
        {
            var frmDict = new FDictionary("")
            {
                TypeData = (int)ECodeDataType.Partners,
                TypeChange = 5
            };

            if (frmDict.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            if (frmDict.selectedItems == null || frmDict.selectedItems.Count == 0)
            {
                return;
            }

            // Same flow as bsaOpenProducer_Click, but the result fills the importer box.
            ktbImporter.Text = (frmDict.selectedItems[0] as Partner_v3).UniqueCode;
        }

        private void bsaProducerEdit_Click(object sender, EventArgs e)
        {
            OpenPartnerEdit(ktbProducer.Text);
        }

        ///<summary>
        ///Открыть карточку контрагента на редактирование
        ///</summary>
        ///<param name="uniqueCode">ФСРАР ИД контрагента</param>
        private void OpenPartnerEdit(string uniqueCode)
        {
            if (string.IsNullOrWhiteSpace(uniqueCode))
            {
                AppLogs.MessageLog("ФСРАР ИД не указан.", ELogStatus.Warning, true);
                return;
            }

            // Looks for an exact UniqueCode match in TeltaRexData.Partners; the first match wins.
            var partner = TeltaRexData.Partners.FirstOrDefault(p => p.UniqueCode == uniqueCode);
            if (partner == null)
            {
                AppLogs.MessageLog(Lang.ПроизводительСУказаннымЗначениемНеНайден, ELogStatus.Critical, true);
                return;
            }

            // BeginEdit comes before the dialog so that CancelEdit can restore the partner if the
            // user does not confirm; EndEdit runs only after an OK result.
            partner.BeginEdit();
            using (var frmNewEditPartner = new FPartnersEdit(partner, TypesChanges.Change))
            {
                if (frmNewEditPartner.ShowDialog(this) != DialogResult.OK)
                {
                    partner.CancelEdit();
                    return;
                }
            }
            partner.EndEdit();            
        }

        private void bsaImporterEdit_Click(object sender, EventArgs e)
        {
            OpenPartnerEdit(ktbImporter.Text);
        }        
    }
}
