/*
 * Provides the goods edit form's save checks, hot key capture, close handling, image capture and
 * loading, barcode generation, unit-of-measure entry, attribute deletion guard and layout saving.
 * CheckDataSave runs every field check in turn against TeltaRexData.Goods, marks each failing
 * control and returns whether saving may go ahead. On closing, the form stops the camera, then
 * either commits the good's edit and saves its layout through Serializing or cancels the edit, and
 * finally unbinds every grid in ClearCache. Hot key entry writes the captured combination into
 * good.Property.HotKey, which CheckDataSave checks again for conflicts before saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using Krypton.Docking;
using Krypton.Navigator;
using Krypton.Toolkit;
using Ookii.Dialogs.WinForms;
using AForge.Video.DirectShow;


using LormeVan.BusinesLogic;
using Resx = LormeVan.Resources;
using System.Text;
using System.Drawing.Imaging;
using LormeVan.UI.Components;
using System.Runtime.CompilerServices;
using LormeVan.Resources;

namespace LormeVan.UI
{
    public partial class FGoodsEdit : ThemeForm
    {
        #region Validation
        /// <summary>
        /// Сохранить данные
        /// </summary>
        private bool CheckDataSave()
        {
            // isSave starts true and each failed check only sets it to false, with no early
            // return, so every failing field gets marked and focus ends on the last failing
            // control. Confirmation prompts below are shown only while isSave is still true, so
            // once a hard error is found the user is not asked about soft duplicates.
            bool isSave = true;
            #region Checked
            //checked Code
            if (string.IsNullOrWhiteSpace(ktbCode.Text))
                ktbCode.Text = good.GetMaxCode();

            // A blank code has just been filled from good.GetMaxCode(), so this check fails only
            // when that call also gave a blank value.
            if (string.IsNullOrWhiteSpace(ktbCode.Text))
            {
                ktbCode.BackColor = Color.LightSalmon;
                ttGoodsEdit.SetToolTip(ktbCode, Lang.КодНеУказан);
                ktbCode.Focus();
                isSave = false;
            }

            // Goods with the same ID as the edited one are ignored, so re-saving a good with its
            // own code passes. A duplicate code is a hard error with no prompt.
            if (TeltaRexData.Goods.Any(g => (g.Code == ktbCode.Text && g.ID != good.ID)))
            {
                ktbCode.BackColor = Color.LightSalmon;
                ttGoodsEdit.SetToolTip(ktbCode, Lang.КодДублируется);
                ktbCode.Focus();
                isSave = false;
            }


            //checked DisplayName
            if (string.IsNullOrWhiteSpace(ktbDisplayName.Text))
            {
                kgbDisplayName.StateCommon.Border.Color1 = Color.Red;
                ttGoodsEdit.SetToolTip(ktbDisplayName, Lang.ИмяНеУказано);
                ktbDisplayName.Focus();
                isSave = false;
            }
            
            // A duplicate display name is soft: the field is marked, and only when the Foolproof
            // setting is on and nothing has failed so far is the user asked. Any answer but Yes
            // blocks the save, and with Foolproof off the duplicate is marked but does not block.
            if (TeltaRexData.Goods.Any(g => (g.DisplayName == ktbDisplayName.Text && g.ID != good.ID)))
            {
                kgbDisplayName.StateCommon.Border.Color1 = Color.Red;
                ttGoodsEdit.SetToolTip(ktbDisplayName, Lang.ИмяДублируется);
                ktbDisplayName.Focus();

                if (CurrentSettings_v2.Foolproof & isSave)
                {
                    if (MessageBox.Show(Lang.ИмяДублируетсяЖелаетеПродолжить, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        isSave = false;
                }
            }

            // проверяем ввод имени для печати
            if (string.IsNullOrWhiteSpace(ktbPrintName.Text))
            {
                // A blank print name takes the display name, written to both the box and
                // good.PrintName, so the duplicate check below compares the copied value.
                ktbPrintName.Text = ktbDisplayName.Text;
                good.PrintName = ktbDisplayName.Text;
            }
                

            // Same soft rule as the display name, but no tooltip is set for the print name.
            if (TeltaRexData.Goods.Any(g => (g.PrintName == ktbPrintName.Text && g.ID != good.ID)))
            {
                kgbPrintName.StateCommon.Border.Color1 = Color.Red;
                ktbPrintName.Focus();

                if (CurrentSettings_v2.Foolproof & isSave)
                {
                    if (MessageBox.Show(Lang.ИмяДляПечатиДублируетсяЖелаетеПродолжить, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        isSave = false;
                }
            }

            //checked BarcodeMain
            if (!string.IsNullOrWhiteSpace(ktbBarcodeMain.Text))
            {
                // Only an entered main barcode is checked. When the DublicationGoodByBarcode
                // setting is off, a duplicate is a hard error with a warning box whatever earlier
                // checks gave; when it is on, the user is asked only if saving is still allowed.
                if (TeltaRexData.Goods.Any(g => (g.Barcode == ktbBarcodeMain.Text && g.ID != good.ID)))
                {
                    kgbBarcodeMain.StateCommon.Border.Color1 = Color.Red;
                    ktbBarcodeMain.Focus();


                    if (!CurrentSettings_v2.ToSetting("DublicationGoodByBarcode"))
                    {
                        MessageBox.Show(Lang.ЗапрещеноСозданиеТовараСДублирующимсяОсновнымШтрихкодом, Lang.ОсновныйШтрихкодДублируется, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        isSave = false;
                    }
                    else if(isSave)
                    { 
                        if (MessageBox.Show(Lang.ОсновныйШтрихкодДублируетсяЖелаетеПродолжить, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            isSave = false;
                    }
                }
            }

            // A recipe good must have at least one ingredient with a non-zero ComponentID. For a
            // new good (ID 0) a null data source counts as empty, while for an existing good a
            // null data source skips the check. For example, a single placeholder row with
            // ComponentID 0 gives Count 1 yet is treated as no ingredients.
            if (good.TypeID == (int)EGoodType.Recipe)//Рецепт
            {
                if (good.ID == 0) //Нельзя создавать без записей в рецепте
                {
                    if (bsRecipe.DataSource == null || bsRecipe.Count == 0)
                    {
                        AppLogs.MessageLog(Lang.ВРецептеНетИнгредиентов, ELogStatus.Warning, true);
                        isSave = false;
                    }
                    else if (bsRecipe.Count == 1 && (bsRecipe.DataSource as List<Recipe>).FirstOrDefault().ComponentID == 0)
                    {//Если только одна запись и без компонентов
                        AppLogs.MessageLog(Lang.ВРецептеНетИнгредиентов, ELogStatus.Warning, true);
                        isSave = false;
                    }
                }
                else if (good.ID > 0)
                {
                    if (bsRecipe.DataSource != null)
                    {
                        if (bsRecipe.Count == 0)
                        {
                            AppLogs.MessageLog(Lang.ВРецептеНетИнгредиентов, ELogStatus.Warning, true);
                            isSave = false;
                        }

                        // The cast expects the data source to be a List<Recipe>; the single-row
                        // test runs independently of the empty test above.
                        if (bsRecipe.Count == 1 && (bsRecipe.DataSource as List<Recipe>).FirstOrDefault().ComponentID == 0)
                        {//Если только одна запись и без компонентов
                            AppLogs.MessageLog(Lang.ВРецептеНетИнгредиентов, ELogStatus.Warning, true);
                            isSave = false;
                        }
                    }
                }
            }
            else if (good.TypeID == (int)EGoodType.GoodWithAttributes)//С характеристиками
            {
                // A new good with attributes needs at least one attribute row; for an existing
                // good the check fails only when an attribute list is bound but empty.
                if (good.ID == 0) //Нельзя создавать без записей в характеристиках
                {
                    if (bsAttributes.DataSource == null || bsAttributes.Count == 0)
                    {
                        AppLogs.MessageLog(Lang.ДляТовараСХарактеристикойДолжнаБытьОбязательноДобавленаКакМинимумОднаХарактеристика, ELogStatus.Warning, true);
                        isSave = false;
                    }
                }

                if (good.ID > 0 && bsAttributes.DataSource != null && bsAttributes.Count == 0)
                {
                    AppLogs.MessageLog(Lang.ДляТовараСХарактеристикойДолжнаБытьОбязательноДобавленаКакМинимумОднаХарактеристика, ELogStatus.Warning, true);
                    isSave = false;
                }
            }
        #endregion

            #region HotKey
            // The conflict check excludes this good's ID; the out value describes the conflicting
            // owner and is formatted into both the tooltip and the logged warning.
            if (!GoodHotKeyHelper.IsEmpty(good.Property.HotKey))
            {
                if (GoodHotKeyHelper.TryFindConflict(good.Property.HotKey, out var error, good.ID))
                {
                    kgbHotKey.StateCommon.Border.Color1 = Color.Red;
                    ttGoodsEdit.SetToolTip(ktbHotKey, string.Format(Lang.ДаннаяКомбинацияУжеНазначенаДля, error));
                    ktbHotKey.Focus();

                    AppLogs.MessageLog(
                        string.Format(Lang.ДаннаяКомбинацияУжеНазначенаДля, error),
                        ELogStatus.Warning,
                        true
                    );

                    isSave = false;
                }
            }
            #endregion


            return isSave;
        }

        /// <summary>
        /// Adds a hot key property row to good.Properties when none exists, taking its name from
        /// the HotKey property type and its value from good.Property.HotKey, with null becoming an
        /// empty string. It returns unchanged when Properties is null, when a row already exists
        /// (which is not updated), or when PropertyTypes has no HotKey type.
        /// </summary>
        private void EnsureHotKeyPropertyRow()
        {
            if (good.Properties == null)
                return;

            var exists = good.Properties.Any(p => p.TypeID == (int)EPropertyType.HotKey); //Горячая клавиша
            if (exists)
                return;

            var type = TeltaRexData.PropertyTypes?.FirstOrDefault(t => t.ID == (int)EPropertyType.HotKey);
            if (type == null)
                return;

            var row = new GoodProperty_v3
            {
                GoodID = good.ID,
                TypeID = type.ID,
                Name = type.Name,
                Value = good.Property.HotKey ?? string.Empty
            };

            good.Properties.Add(row);
        }


        private void ktbHotKey_KeyDown(object sender, KeyEventArgs e)
        {
            // Modifier flags are built from Control, Alt and Shift and passed with the key code to
            // HotKeyConverter.Keys2String; for example, Ctrl+Shift+F5 gives Control|Shift with key
            // F5.
            var mods = HotKeyModifiers.None;
            if (e.Control) mods |= HotKeyModifiers.Control;
            if (e.Alt) mods |= HotKeyModifiers.Alt;
            if (e.Shift) mods |= HotKeyModifiers.Shift;

            var keyString = HotKeyConverter.Keys2String(e.KeyCode, mods);

            // The key is marked handled before any check, so it never types into the box, even
            // when the combination is rejected.
            e.Handled = true;
            e.SuppressKeyPress = true;

            if (GoodHotKeyHelper.IsEmpty(keyString))
                return;

            // A conflicting combination is only logged; the stored hot key and the box keep their
            // previous value.
            if (GoodHotKeyHelper.TryFindConflict(keyString, out var error, good.ID))
            {
                AppLogs.MessageLog(
                    string.Format(Lang.ДаннаяКомбинацияУжеНазначенаДля, error),
                    ELogStatus.Warning,
                    true
                );
                return;
            }

            // Model and box are updated together so the box always shows what will be saved.
            good.Property.HotKey = keyString;
            ktbHotKey.Text = keyString;
        }


        private void bsaClearHotKey_Click(object sender, EventArgs e)
        {
            // Clears the model and the box together so they stay in step.
            good.Property.HotKey = string.Empty;
            ktbHotKey.Text = string.Empty;
        }


        #region Events
        /// <summary>
        /// Перетаскивание строки рецепта
        /// </summary>
        private void DataGrid_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking a row header switches to keystroke-or-F2 editing and commits any open edit,
            // so the click selects the row for dragging instead of opening an editor.
            DataGridView dataGridView = (DataGridView)sender;
            dataGridView.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            dataGridView.EndEdit();
        }

        private void DataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dataGridView = (DataGridView)sender;
            // A cell click switches back to edit-on-enter and opens the editor at once;
            // BeginEdit(false) keeps the cell text unselected.
            dataGridView.EditMode = DataGridViewEditMode.EditOnEnter;
            dataGridView.BeginEdit(false);
        }

        private void FGoodsEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The camera is stopped before anything else on closing.
                Disconnect();

                // On OK an edit in Change mode is committed and the layout saved; on any other
                // result a Change-mode edit is rolled back and the layout is not saved.
                if (DialogResult == DialogResult.OK)
                {
                    if(typeChange == TypesChanges.Change)
                        good.EndEdit();

                    Serializing();
                }
                else if(typeChange == TypesChanges.Change)
                    good.CancelEdit();
            }
            finally
            {
                // In finally so grids are unbound even when committing or saving throws.
                ClearCache();
            }
        }

        private void ClearCache()
        {
            // The handler is detached before the recipe source is reset, so clearing the source
            // does not raise the recipe item-changed handler.
            bsRecipe.CurrentItemChanged -= BsRecipe_CurrentItemChanged;
            tbRecipeDescription.DataBindings.Clear();
            tbRecipePreparation.DataBindings.Clear();
            bsRecipe.DataSource = null;
            dgvRecipe.DataSource = null;
            // Summary labels are reset to zero values of their formatted texts.
            lblPriceIn.Text = string.Format(Lang.Себестоимость, 0);
            lblWeightBrutto.Text = string.Format(Lang.ВесБрутто, 0);
            lblWeightNetto.Text = string.Format(Lang.ВесСУчётомПотерь, 0);

            // Under Mono the grid is unbound first: a list reset under it after a row was added throws.
            dgvModifiers.DataSource = null;
            bsModifiers.DataSource = null;

            // Under Mono the grid is unbound first: a list reset under the cell it is editing throws.
            dgvBarcodeList.DataSource = null;
            bsGoodsBarcodes.DataSource = null;

            bsAlcohols.DataSource = null;
            dgvAlcohol.DataSource = null;

            bsModifiers.DataSource = null;
            dgvModifiers.DataSource = null;

            // Under Mono the grid is unbound first: a list reset under it after a row was added throws.
            dgvAnalogs.DataSource = null;
            bsAnalogs.DataSource = null;

            bsAttributes.DataSource = null;
            dgvAttributes.DataSource = null;

            bsProperties.DataSource = null;
            dgvProperties.DataSource = null;

            bsQuantities.DataSource = null;
            dgvMinQuantity.DataSource = null;

            bsPrices.DataSource = null;
            dgvPrices.DataSource = null;
            dgvPricesHistory.DataSource = null;

            dgvBalance.DataSource = null;

            // The preview button's image reference is dropped along with the picture boxes below.
            btnPreviewGoodButton.BackgroundImage = null;

            ClearPictureBoxImage(pbImage);
            ClearPictureBoxImage(pbImageAttribute);
        }

        #endregion

        #region Image

        /// <summary>
        /// Видеоустройство по умолчанию
        /// </summary>
        private void cbVideoDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected combo index is used directly as an index into videoDevices, so the
            // combo must list devices in the same order. With no devices, videoDevice keeps its
            // previous value.
            if (videoDevices.Count != 0)
                videoDevice = new VideoCaptureDevice(videoDevices[kcbVideoDevice.SelectedIndex].MonikerString);
        }

        /// <summary>
        /// Отключить устройство
        /// </summary>
        private void Disconnect()
        {
            // Returns at once when no source is attached, so it can be called when the camera was
            // never started; WaitForStop blocks until capture has stopped before the source is
            // detached.
            if (vspGood.VideoSource == null) return;
            vspGood.SignalToStop();
            vspGood.WaitForStop();
            vspGood.VideoSource = null;
            vspGood.Visible = false;
        }

        /// <summary>
        /// Работа с изображениями
        /// </summary>
        private void GetGoodImage(bool IsPhoto = false)
        {
            try
            {
                // Camera mode is a two-press toggle: the first press with a device chosen and no
                // source attached starts the preview, and the second grabs the current frame,
                // stores it and stops the camera. With no device selected nothing happens.
                if (IsPhoto)//Фото
                {
                    if (videoDevice != null && vspGood.VideoSource == null)
                    {
                        kbOpenImage.Enabled = false;
                        kcbVideoDevice.Visible = true;
                        vspGood.Visible = true;
                        vspGood.VideoSource = videoDevice;
                        vspGood.Start();
                    }
                    else if (videoDevice != null && vspGood.VideoSource != null)
                    {
                        kbOpenImage.Enabled = false;
                        // On the attributes page the frame is not kept, though the preview is
                        // still stopped below.
                        if (knMain.SelectedPage != kpAttributes)
                        {
                            pbImage.Image = vspGood.GetCurrentVideoFrame();
                            using (MemoryStream ms = new MemoryStream())
                            {
                                if (tsmiCompressImage.Checked)
                                {
                                    //настройка качества JPEG для сжатия изображения
                                    ImageCodecInfo jpgEncoder = GetEncoder(ImageFormat.Jpeg);

                                    // With compression on, the JPEG encoder gets quality 15 on its
                                    // 0 to 100 scale; otherwise the default JPEG settings are
                                    // used.
                                    EncoderParameters myEncoderParameters = new EncoderParameters(1);
                                    EncoderParameter myEncoderParameter;

                                    myEncoderParameter = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 15L);
                                    myEncoderParameters.Param[0] = myEncoderParameter;

                                    pbImage.Image.Save(ms, jpgEncoder, myEncoderParameters);
                                }
                                else
                                {
                                    pbImage.Image.Save(ms, ImageFormat.Jpeg);
                                }
                                // ToArray copies the encoded bytes, so good.ImageData holds the
                                // JPEG of the shown frame after the stream is disposed.
                                good.ImageData = ms.ToArray();
                            }
                        }

                        vspGood.Visible = false;
                        kcbVideoDevice.Visible = false;
                        Disconnect();
                        kbOpenImage.Enabled = true;
                    }
                }
                else//галерея
                {
                    if (ofdImage.ShowDialog(this) != DialogResult.OK) return;
                    FileName = ofdImage.FileName;
                    FileInfo fi = new FileInfo(FileName);

                    if (!fi.Exists)
                        return;

                    // 256000 bytes equals 250 × 1024, matching the 250 KB in the message; larger
                    // files are rejected before reading.
                    if (fi.Length > 256000)
                    {
                        AppLogs.MessageLog(string.Format(Lang.РазмерЗагружаемогоФайлаНеМожетПревышатьКб, 250), ELogStatus.Warning, true);
                        return;
                    }

                    // On the attributes page the chosen file is only recorded in FileName and not
                    // loaded here.
                    if (knMain.SelectedPage != kpAttributes)
                    {
                        using (FileStream fs = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Read))
                        {
                            // The buffer is sized to the whole file and the picture is decoded
                            // from a memory stream over the same bytes stored in good.ImageData.
                            good.ImageData = new byte[fs.Length];
                            fs.Read(good.ImageData, 0, good.ImageData.Length);
                            pbImage.Image = Image.FromStream(new MemoryStream(good.ImageData));
                        }
                    }
                }
            }
            catch (IOException ex)
            {
                // Both handlers only log; neither rethrows, so a failed capture or read leaves the
                // form open.
                AppLogs.MessageLog(ex);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
            }
        }

        /// <summary>
        /// Открыть фото с камеры
        /// </summary>
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            GetGoodImage(true);
        }

        #endregion

        #region Barcode
        /// <summary>
        /// Добавить стандартный штрихкод
        /// </summary>
        private void tsmiDefaultEAN13_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ktbBarcodeMain.Text))
            {
                // An EAN-13 code is generated only when the main barcode is empty, and only then
                // are both measures set to pieces.
                ktbBarcodeMain.Text = GeneratedBarcode.BarcodeMainEAN13();
                kcbMeasureMain.Text = Lang.Шт;
                kcbMeasureAdv.Text = Lang.Шт;
            }
           
        }

        /// <summary>
        /// Добавить штрихкод для весового товара
        /// </summary>
        private void tsmiBarcodeWeight_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(ktbBarcodeMain.Text))
            {
                // The weight barcode is built from the current code and only when the main barcode
                // is empty, but both measures are set to kilograms every time.
                ktbBarcodeMain.Text = GeneratedBarcode.BarcodeWeight(ktbCode.Text);
            }
            kcbMeasureMain.Text = Lang.Кг;
            kcbMeasureAdv.Text = Lang.Кг;
        }
        #endregion

        /// <summary>
        /// Проверка введенной пользователем единицы измерения
        /// Пользователь может ввести новую единицу измерения, которая сразу же сохраняется в словарь еденицы измерения
        /// </summary>
        private void MeasureMain_Leave(object sender, EventArgs e)	
        {
            // The sender is cast to a combo box, so this handler can serve any KryptonComboBox.
            string measure = (sender as KryptonComboBox).Text;

            if (string.IsNullOrWhiteSpace(measure))
                return;

            // Matching is an exact string comparison on ShortName; blank input returns earlier and
            // a new text is added as a measure with the same Name and ShortName.
            bool exist = TeltaRexData.Measures.Any(m => m.ShortName == measure);

            if (exist)
                return;

            new Measure
            {
                Name = measure,
                ShortName = measure
            }.Add();
        }

        #region Характеристики

        /// <summary>
        /// УДалениме характеристики,  если она не задействована в операциях
        /// </summary>
        private void dgvAttributes_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The guard applies only when editing an existing good; in other modes attribute rows
            // are deleted freely.
            if (typeChange != TypesChanges.Change)
                return;

            // The deleted row's bound item is taken as the attribute being deleted.
            GoodAttribute_v3 attr = (GoodAttribute_v3)e.Row.DataBoundItem;

            // An ID of 0 marks an attribute not yet saved, which is deleted without checking
            // operations.
            if (attr.ID == 0)
                return;

            // An attribute used in operations cancels the deletion with a warning message and a
            // log entry; otherwise the deletion is logged with the good's display name.
            if (good.IsExistOperations(attr.ID))
            {
                AppLogs.MessageLog(Lang.ТоварСУказаннойХарактеристикойУчаствуетВОперацииУдалениеХарактеристикиНеВозможно, ELogStatus.Warning, true);
                ApplicationLog.AddWarning(Lang.ПопыткаУдаленияХарактеристикиУТовараУдалениеНеВозможноДаннаяХарактеристикаУчаствуетВОперациях, ktbDisplayName.Text);
                e.Cancel = true;
                return;
            }

            ApplicationLog.Add(Lang.УдаленаХарактеристикаУТовара, ktbDisplayName.Text);
        }

        #endregion

        /// <summary>
        /// Сериализация
        /// </summary>
        private void Serializing()
        {
            try
            {
                // Collects the form's layout and choices and saves them under the form's Name; the
                // unboxing casts of selected values throw if nothing is selected, which the catch
                // below logs.
                var data = new SerializationData();
                data.FormEdit = new FormEdit()
                {
                    AutoCode = bsaAutoCode.Checked == ButtonCheckState.Checked,                    
                    VatGroup = (int)kcbVatGroups.SelectedValue
                };
                data.FormEdit.WindowMode = (int)WindowState;
                // Size and location are recorded only in the normal window state; the window mode
                // is always recorded.
                if (WindowState != FormWindowState.Maximized && WindowState != FormWindowState.Minimized)
                {
                    data.FormEdit.Width = Width;
                    data.FormEdit.Height = Height;
                    data.FormEdit.LocationX = Location.X;
                    data.FormEdit.LocationY = Location.Y;
                }
                // The tax system is stored only when the country setting is Russia.
                if(CurrentSettings_v2.Country == (int)COUNTRY.Россия)
                    data.FormEdit.TaxSystem = (int)kcbTaxSystem.SelectedValue;
                // The tab flags compare the selected pages, so at most one of them is true.
                data.FormEdit.IsSummaryTab = knMain.SelectedPage == kpSummary;
                data.FormEdit.IsMainTab = knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpCommon;
                data.FormEdit.IsPricesTab = knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpPrices;
                data.FormEdit.IsBarcodesTab = knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpBarcodes;
                data.FormEdit.IsPropertiesTab = knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpProperties;
                data.FormEdit.IsFavoriteTab = knMain.SelectedPage == kpMain && knCommon.SelectedPage == kpFavorites;
                if (kcbMeasureMain.SelectedValue != null)
                    data.FormEdit.MeasureMain = (int)kcbMeasureMain.SelectedValue;
                if (kcbMeasureAdv.SelectedValue != null)
                    data.FormEdit.MeasureAdv = (int)kcbMeasureAdv.SelectedValue;
                data.FormEdit.LabelPrint = kcmiPreview.Checked;
                data.FormEdit.IsCompressImage = tsmiCompressImage.Checked;
                // Recipe column visibility is stored only when a recipe source is bound.
                if (bsRecipe.DataSource != null)
                {
                    List<DictMenu> dictMenus = new List<DictMenu>();

                    foreach (DataGridViewColumn col in dgvRecipe.Columns)
                        dictMenus.Add(new DictMenu()
                        {
                            Name = col.Name,
                            Checked = col.Visible
                        });

                    // When the grid itself is unbound, the stored column list falls back to
                    // RecipeDataGridColumn instead of the freshly read columns.
                    data.FormEdit.GridHeaderMenu = dgvRecipe.DataSource == null ? RecipeDataGridColumn : dictMenus;
                }
                data.FormEdit.FavoriteComponents = favoriteComponents;

                Serializing_v2.Save(Name, data);
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failed save does not stop the form from
                // closing.
                AppLogs.MessageLog(ex, "Method [FGoodsEdit.Serializing]");
            }
        }

        #endregion
    }
}
