/*
 * Edits one BeerTap in a modal dialog. The constructor keeps the tap and fills the status list.
 * Load binds name, mark, note and status to the tap and shows the dates, good and object as
 * read-only text. The "..." buttons open an FDictionary picker and write the chosen ID into the
 * tap, but only while no mark is set. Save checks the good and object, calls AddEdit and closes
 * with OK only if that succeeds; edits reach the passed tap as they are made, and nothing here
 * undoes them on Close.
 */
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using LormeVan.Resources;
using Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Image = System.Drawing.Image;
using Timer = System.Windows.Forms.Timer;
using Font = System.Drawing.Font;
using LormeVan.UI.Properties;

namespace LormeVan.UI.Dictionaries.FormsEdit
{
    public partial class FBeerTapEdit : ThemeForm
    {
        private BeerTap beerTap;

        public FBeerTapEdit(BeerTap beerTap)
        {
            this.beerTap = beerTap;

            InitializeComponent();

            // Runs after InitializeComponent so cbStatus exists, and before Load, whose
            // SelectedIndex binding needs these items present.
            TranslateUI();
        }

        private void TranslateUI()
        {
            // Item order is the mapping to Status, because Status is bound to SelectedIndex: index
            // 0 is the first entry and index 1 the second.
            cbStatus.Items.Clear();
            cbStatus.Items.AddRange(new object[] {
                Lang.Скрытый,
                Lang.Доступен,
                });
        }

        private void FBeerTapEdit_Load(object sender, EventArgs e)
        {
            // OnPropertyChanged pushes each keystroke into the tap, so the tap is already changed
            // before Save is pressed.
            ktbName.DataBindings.Add(nameof(ktbName.Text), beerTap, nameof(beerTap.DisplayName), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbMark.DataBindings.Add(nameof(ktbMark.Text), beerTap, nameof(beerTap.Mark), false, DataSourceUpdateMode.OnPropertyChanged);
            ktbNote.DataBindings.Add(nameof(ktbNote.Text), beerTap, nameof(beerTap.Note), false, DataSourceUpdateMode.OnPropertyChanged);

            cbStatus.DataBindings.Add(nameof(cbStatus.SelectedIndex), beerTap, nameof(beerTap.Status), false, DataSourceUpdateMode.OnPropertyChanged);
            // These are one-way copies; editing these boxes never changes the tap.
            ktbExpirationDate.Text = beerTap.ExpirationDate.ToLongDateString();
            ktbOpenDate.Text = beerTap.ConnectDate.ToString("dd.MMMM.yyyy HH:mm");
            // The null-conditional leaves the box empty when no good or object is attached.
            ktbGood.Text = beerTap.Good?.DisplayName;
            ktbObject.Text = beerTap.ObjectDict?.DisplayName;
        }

        /// <summary>
        /// A tap with a mark keeps its good fixed; the check runs before the picker opens.
        /// </summary>
        private void bsaOpenGoods_Click(object sender, EventArgs e)
        {
            //proof of marking
            if (!String.IsNullOrWhiteSpace(beerTap.Mark))
            {
                AppLogs.MessageLog("Нельзя изменить товар если марка закреплена за краном", ELogStatus.Critical);
                return;
            }

            using (FDictionary fd = new FDictionary("", "", false))
            {
                fd.TypeData = (int)ECodeDataType.Goods;
                fd.TypeChange = (int)TypesChanges.multiply;
                // Preselects the current good; only the first selected item is used, even though
                // multiple selection is set.
                fd.selectedRecordId = beerTap.GoodID;
                if (fd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (fd.selectedItems == null || fd.selectedItems.Count == 0)
                {
                    return;
                }

                Good_v3 good = (Good_v3)fd.selectedItems[0];
                // Only draft beer or draft non-alcohol goods measured in litres are accepted; the
                // measure test ignores case, so "Л" passes as well as "л".
                if (good.Property.GoodSubType != EGoodSubType.DraftBeer && good.Property.GoodSubType != EGoodSubType.DraftNonAlcohol)
                {
                    AppLogs.MessageLog($"Нельзя добавить товар, который не имеет тип [{Lang.DraftBeer}] или [{Lang.DraftNonAlcohol}]", ELogStatus.Critical);
                    return;
                }

                if (!good.MeasureMain.Equals("л.", StringComparison.OrdinalIgnoreCase) && !good.MeasureMain.Equals("литр", StringComparison.OrdinalIgnoreCase) && !good.MeasureMain.Equals("л", StringComparison.OrdinalIgnoreCase))
                {
                    AppLogs.MessageLog($"Нельзя добавить товар с единицей измерения отличающейся от \"литра\"", ELogStatus.Critical);
                    return;
                }

                // A good already used by a tap only prompts: Yes continues, any other answer keeps
                // the previous good.
                if (TeltaRexData.BeerTaps.Any(b => b.GoodID == fd.selectedItems[0].ID))
                    if (MessageBox.Show("Выбранный товар указан и для другого крана.", "Всё равно выбрать товар?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return;

                // Both the ID and the box text are set here, because ktbGood is not data-bound.
                beerTap.GoodID = fd.selectedItems[0].ID;
                ktbGood.Text = fd.selectedItems[0].DisplayName;
            }
        }

        private void tsbSaveApply_Click(object sender, EventArgs e)
        {
            // A GoodID of 0 means no good has been chosen.
            if (beerTap.GoodID == 0)
            {
                AppLogs.MessageLog("Не выбран товар для привязки к крану", ELogStatus.Critical);
                return;
            }
            // With exactly one object it is assigned automatically, replacing any earlier choice;
            // with several, an ObjectID of 0 blocks saving.
            if (TeltaRexData.Objects.Count() == 1)
            {
                beerTap.ObjectID = TeltaRexData.Objects.FirstOrDefault().ID;
            }
            else if (beerTap.ObjectID == 0)
            {
                AppLogs.MessageLog("Не выбран объект для привязки к крану", ELogStatus.Critical);
                return;
            }
            // On failure the dialog stays open with no DialogResult set.
            if (!beerTap.AddEdit())
            {
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void bsaOpenObjects_Click(object sender, EventArgs e)
        {
            //proof of marking
            if (!String.IsNullOrWhiteSpace(beerTap.Mark))
            {
                AppLogs.MessageLog("Нельзя изменить объект если марка закреплена за краном", ELogStatus.Critical);
                return;
            }

            using (FDictionary fd = new FDictionary("", "", false))
            {
                fd.TypeData = (int)ECodeDataType.Objects;
                fd.TypeChange = (int)TypesChanges.multiply;
                fd.selectedRecordId = beerTap.ObjectID;
                if (fd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                if (fd.selectedItems == null || fd.selectedItems.Count == 0)
                {
                    return;
                }

                // Unlike the good picker, any object is accepted without further checks.
                beerTap.ObjectID = fd.selectedItems[0].ID;
                ktbObject.Text = fd.selectedItems[0].DisplayName;
            }
        }

        private void bsaClearObject_Click(object sender, EventArgs e)
        {
            beerTap.ObjectID = 0;
            // After the ID is cleared, the box shows whatever ObjectDict now yields, empty when it
            // is null.
            ktbObject.Text = beerTap.ObjectDict?.DisplayName;
        }
    }
}
