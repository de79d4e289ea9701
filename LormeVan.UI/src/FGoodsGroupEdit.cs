/*
 * Edits one goods group: its image (from a file, a camera or the clipboard), the look of its front
 * button (background colour, font and text colour) and five per-group flags. The constructor
 * translates the captions. LoadConfigurations then reads the stored image, the button design and
 * the group record, taking the record from the caller's list when one is passed and from
 * TeltaRexData.GoodsGroups otherwise; Load lists the cameras. ImageData is the state shared
 * between the image paths and btnSave_Click, which writes the flags as comma-separated ID lists
 * through CheckGroup (only while the options box is shown), stores the image, updates the group
 * record and closes only if Setting.Save succeeds. Removing the image and applying the design to
 * all groups are written at once instead of waiting for Save, and closing the form always stops
 * the camera preview.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using AForge.Controls;
using System.Windows.Forms.VisualStyles;

namespace LormeVan.UI
{
    /// <summary>
    /// Описывает класс формы <see cref="FGoodsGroupEdit"/>.
    /// </summary>
    public partial class FGoodsGroupEdit : ThemeForm
    {
        #region Поля

        /// <summary>
        /// Переменная для работы с видеоустройствами.
        /// </summary>
        private FilterInfoCollection videoDevices;

        /// <summary>
        /// Переменная для работы с выбранным видеоустройством.
        /// </summary>
        private VideoCaptureDevice videoDevice;

        /// <summary>
        /// Хранит поток.
        /// </summary>
        private MemoryStream stream;

        /// <summary>
        /// Хранит идентификатор группы.
        /// </summary>
        private int GroupID;

        /// <summary>
        /// Bytes that btnSave_Click passes to UpdateGroupImage, where null means no image is
        /// written. LoadConfigurations, the camera path and the clipboard path fill it with JPEG
        /// bytes, the file path fills it with the file's own bytes unchanged, and RemoveImage sets
        /// it back to null.
        /// </summary>
        public byte[] ImageData;

        /// <summary>
        /// Хранит путь к файлу.
        /// </summary>
        public string FileName;

        /// <summary>
        /// Font of the group button as a string in the form FontConverter reads and writes, filled
        /// by GetGroupButtonDesign. When it is null or empty, LoadConfigurations falls back to
        /// Verdana 8.25.
        /// </summary>
        private string GroupFont;
        /// <summary>
        /// ARGB value of the button's text colour from GetGroupButtonDesign; no value means black.
        /// </summary>
        private int? GroupFontColor;
        /// <summary>
        /// Set to true in tsmiChangeColorButton_Click once a colour is accepted in the dialog.
        /// </summary>
        private bool IsChangeColorButton { get; set; }
        /// <summary>
        /// Group list given by the caller. When it is not null, it is searched instead of
        /// TeltaRexData.GoodsGroups and the options, preview and info areas stay hidden.
        /// </summary>
        private List<DictionaryGroups> goodsGroups;
        #endregion

        #region Конструкторы

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="FGoodsGroupEdit"/>.
        /// </summary>
        /// <param name="GroupID">Идентификатор группы товаров.</param>
        /// <param name="displayName">Название группы товаров.</param>
        /// <param name="goodsGroups">Список групп товаров. (нужен для учетки продавца, который не имеет прав на изменение групп).</param>
        public FGoodsGroupEdit(int GroupID, string displayName, List<DictionaryGroups> goodsGroups = null)
        {
            // Stored first because LoadConfigurations and every save path key on this ID.
            this.GroupID = GroupID;

            InitializeComponent();

            // Translate runs before the next three lines: it puts generic captions into
            // lblDisplayName and the preview button, and these lines then replace them with the
            // real group name.
            Translate();

            this.Text = Lang.ГруппаТоваров + ":" + displayName;
            this.lblDisplayName.Text = displayName;
            this.btnGroupColorButton.Text = displayName;
            // A supplied list switches the form to an image-only mode; with kgbOptions hidden,
            // btnSave_Click also skips writing the five flag lists.
            if (goodsGroups != null)
            {
                this.kgbOptions.Visible = false;
                this.kgbPreviewGoodButton.Visible = false;
                this.lblInfo.Visible = false;
                this.goodsGroups = goodsGroups;
            }

            // Runs last, once the controls exist and goodsGroups is set, because it picks the
            // group record from that list when one is present.
            LoadConfigurations();
        }

        #endregion

        #region Методы

        /// <summary>
        /// Выполняет перевод.
        /// </summary>
        private void Translate()
        {
            this.kbClose.Text = Lang.Закрыть;
            this.kbSave.Text = Lang.СохранитьИЗакрыть;
            this.kgbPreviewGoodButton.Text = Lang.ВнешнийВидКнопкиГруппы;
            this.btnGroupColorButton.Text = Lang.ТестоваяГруппа;
            this.tsmiPasteImageBuffer.Text = Lang.ВставитьИзображениеИзБуфера;
            this.tsmiRemoveImage.Text = Lang.УдалитьИзображение;
            this.tsmiChangeColorButton.Text = Lang.ИзменитьЦветКнопки;
            this.tsmiChangeFontButton.Text = Lang.ИзменитьШрифтКнопки;
            this.tsmiColorFontAllGroups.Text = Lang.ПрименитьДляВсехГрупп;

            this.kgbOptions.Text = Lang.ЛокальныеНастройкиГрупп;
            this.chbGoodsGroupsPriceNotZero.Text = Lang.РазрешенаПродажаСНулевойЦеной;
            this.chbGoodsGroupsNotQuantity.Text = Lang.СкрыватьТоварыСНулевымКоличеством;
            this.chbGoodsGroupsVisible.Text = Lang.ОтображатьГруппуВФронте;
            this.chbGoodsGroupsChangePrice.Text = Lang.ЗапрещеноМенятьПродажнуюЦенуПриПродаже;
            this.chbGoodsGroupsSearch.Text = Lang.РазрешенПоискТоваровВФронте;
            this.lblInfo.Text = Lang.ДанныеНастройкиХранятсяТолькоНаТекущемРабочемМесте;

            this.lblDisplayName.Text = Lang.Группа;
            this.lblCamera.Text = Lang.WebКамера;

            ofdImage.Filter = Lang.ИзображенияJpgJpegPngВсеФайлы;
            ofdImage.Title = Lang.ВыберитеИзображение;

            // Replaces the lblInfo text assigned above. The wording and colours show whether group
            // settings are saved to the database (common mode) or kept on this workstation only.
            this.lblInfo.Text = CurrentSettings_v2.IsCommonGoodsGroupSettings ? "Настройки групп сохраняются в базе данных" : "Настройки хранятся только на текущем рабочем месте.";
            this.lblInfo.BackColor = CurrentSettings_v2.IsCommonGoodsGroupSettings ? Color.Tomato : Color.AntiqueWhite;
            this.lblInfo.ForeColor = CurrentSettings_v2.IsCommonGoodsGroupSettings ? Color.White : Color.Black;
        }

        /// <summary>
        /// Выполняет загрузку окна конфигурации.
        /// </summary>
        private void LoadConfigurations()
        {
            // Fresh stream for the JPEG copy of the stored image; the camera path creates its own
            // stream.
            stream = new MemoryStream();
            this.pbAdvGood.Image = DictionaryGroups.ReadImage(GroupID);
            if (this.pbAdvGood.Image != null)
            {
                // The stored image is re-encoded as JPEG so that ImageData is set. Saving without
                // touching the picture therefore writes this JPEG copy back through
                // UpdateGroupImage.
                pbAdvGood.Image.Save(stream, ImageFormat.Jpeg);
                ImageData = stream.ToArray();
            }
            // Looks the group up by ID in the caller's list or, if none was given, in
            // TeltaRexData.GoodsGroups. No match leaves the defaults from InitializeComponent:
            // visible, search and zero-price checked, the other two unchecked.
            DictionaryGroups group = this.goodsGroups == null ? TeltaRexData.GoodsGroups.FirstOrDefault(g => g.ID == GroupID) : this.goodsGroups.FirstOrDefault(g => g.ID == GroupID);

            if (group != null)
            {
                // Setting chbGoodsGroupsVisible raises chbGoodsGroupsVisible_CheckedChanged when
                // the value actually changes, and that handler locks or unlocks the search box in
                // the same way.
                if (group.IsVisibleFront)
                {
                    this.chbGoodsGroupsVisible.Checked = true;
                    this.chbGoodsGroupsSearch.Checked = true;
                    this.chbGoodsGroupsSearch.Enabled = false;
                }
                else
                {
                    this.chbGoodsGroupsVisible.Checked = false;
                }

                // Applied after the branch above, so the search box ends up with the stored value
                // even while it stays disabled for a visible group.
                this.chbGoodsGroupsSearch.Checked = group.IsSearchFront;
                this.chbGoodsGroupsPriceNotZero.Checked = group.IsPriceNotZero;
                this.chbGoodsGroupsChangePrice.Checked = group.IsNotAllowedChangePrice;
                this.chbGoodsGroupsNotQuantity.Checked = group.IsHideNotQuantity;
            }



            FontConverter fc = new FontConverter();

            int? Color;

            // Color, GroupFont and GroupFontColor may come back empty; each gets a fallback below:
            // Silver, Verdana 8.25 and Black.
            DictionaryGroups.GetGroupButtonDesign(GroupID, out Color, out GroupFont, out GroupFontColor);

            this.btnGroupColorButton.BackColor = !Color.HasValue ? System.Drawing.Color.Silver : System.Drawing.Color.FromArgb(Color.Value);

            if (string.IsNullOrEmpty(GroupFont))
            {
                this.btnGroupColorButton.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            }
            else
            {
                // A non-empty GroupFont needs at least two ';'-separated parts, because
                // tempFont[1] is read without a check. Only that second part, the size in
                // FontConverter's name; size; style form, goes through
                // ConvertString.ChangeSeparator.
                string[] tempFont = GroupFont.Split(';');
                string tempFont_v1 = ConvertString.ChangeSeparator(tempFont[1]);

                // Rebuilds the string part by part, swapping in the converted part at index 1.
                // Example: "Verdana; 10pt; style=Bold" splits into three parts and comes back as
                // "Verdana" + ";" + the converted " 10pt" + ";" + " style=Bold".
                int count = 0;
                string rFont = string.Empty;
                foreach (string s in tempFont)
                {
                    if (count == 1)
                    {
                        rFont += string.IsNullOrWhiteSpace(rFont) ? tempFont_v1 : ";" + tempFont_v1;
                        count++;
                    }
                    else
                    {
                        rFont += string.IsNullOrWhiteSpace(rFont) ? s : ";" + s;
                        count++;
                    }
                }

                // ConvertFromString parses the rebuilt string with the current culture.
                this.btnGroupColorButton.Font = (Font)fc.ConvertFromString(rFont);
            }

            this.btnGroupColorButton.ForeColor = !GroupFontColor.HasValue ? System.Drawing.Color.Black : System.Drawing.Color.FromArgb(GroupFontColor.Value);

            // Tag works as a flag: it is false here and set to true only by
            // tsmiChangeFontButton_Click after a font is accepted.
            this.btnGroupColorButton.Tag = false;
        }

        /// <summary>
        /// Вызывается при загрузке окна редактирования.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void FOrganizationsEdit_Load(object sender, EventArgs e)
        {
            // Enumerates DirectShow video input devices. Their names go into cbVideoDevice in
            // enumeration order, so a combo index is also an index into videoDevices.
            videoDevices = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            if (videoDevices.Count != 0)
            {
                foreach (FilterInfo device in videoDevices)
                {
                    cbVideoDevice.Items.Add(device.Name);
                }
            }
            else
            {
                // With no cameras the combo holds one placeholder line.
                // cbVideoDevice_SelectedIndexChanged then creates no device, videoDevice stays
                // null and the camera button does nothing.
                cbVideoDevice.Items.Add(Lang.ДоступныеКамерыНеОбнаружены);
            }

            // Selecting index 0 raises SelectedIndexChanged, which creates videoDevice for the
            // first camera before the camera button can be used.
            cbVideoDevice.SelectedIndex = 0;

            ApplicationLog.Add(Lang.ОткрытыНастройкиДля, this.Text);
        }

        /// <summary>
        /// Rebuilds a comma-separated list of group IDs with this group removed, starting from
        /// CurrentGroup, which is either empty or this group's ID. An empty result becomes "0",
        /// which also stands for an empty list on input. Examples with GroupID 5: ("5", "3,5,7")
        /// gives "5,3,7", ("", "3,5,7") gives "3,7" and ("", "5") gives "0". Groups must not be
        /// null, since it is split directly.
        /// </summary>
        private string CheckGroup(string CurrentGroup, string Groups)
        {
            foreach (string group in Groups.Split(','))
            {
                // A lone "0" means the stored list is empty, so nothing is copied. A "0" inside a
                // longer list is copied like any other ID.
                if (Groups.Split(',').Length == 1 && group == "0")
                {
                    break;
                }

                if (group != GroupID.ToString())
                    CurrentGroup = string.IsNullOrWhiteSpace(CurrentGroup) ? group : string.Format("{0},{1}", CurrentGroup, group);
            }

            CurrentGroup = string.IsNullOrWhiteSpace(CurrentGroup) ? "0" : CurrentGroup;
            return CurrentGroup;
        }
        #endregion

        #region События

        /// <summary>
        /// Обработчик события клика по чекбоксу с настройками.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void chbOptions_Click(object sender, EventArgs e)
        {
            // The cast assumes the handler is attached only to checkboxes, as it is for the five
            // option boxes.
            CheckBox CheckBox = (CheckBox)sender;

            ApplicationLog.Add(Lang.ИзмененаНастройкаДля, CheckBox.Text, this.Text);
        }

        /// <summary>
        /// Обработчик события клика по кнопке сохранить.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The five flags are saved as ID lists only when the options box is shown, so in the
            // image-only mode the lists keep their previous content.
            if (this.kgbOptions.Visible)
            {
                // The Visible, Search and PriceNotZero lists collect the groups whose box is
                // unchecked, while ChangePrice and NotQuantity collect those whose box is checked.
                // An empty string tells CheckGroup to drop this group from that list.
                string t_GoodsGroupsVisible = this.chbGoodsGroupsVisible.Checked ? string.Empty : GroupID.ToString();
                string t_GoodsGroupsSearch = this.chbGoodsGroupsSearch.Checked ? string.Empty : GroupID.ToString();
                string t_GoodsGroupsChangePrice = this.chbGoodsGroupsChangePrice.Checked ? GroupID.ToString() : string.Empty;
                string t_GoodsGroupsNotQuantity = this.chbGoodsGroupsNotQuantity.Checked ? GroupID.ToString() : string.Empty;
                string t_GoodsGroupsPriceNotZero = this.chbGoodsGroupsPriceNotZero.Checked ? string.Empty : GroupID.ToString();

                // Each list is first updated in CurrentSettings_v2 and then handed to SetSetting
                // under the matching key; the five pairs do not depend on one another.
                CurrentSettings_v2.GoodsGroupsVisible = this.CheckGroup(t_GoodsGroupsVisible, CurrentSettings_v2.GoodsGroupsVisible);
                CurrentSettings_v2.SetSetting("GoodsGroupsVisible", CurrentSettings_v2.GoodsGroupsVisible, false);

                CurrentSettings_v2.GoodsGroupsSearch = this.CheckGroup(t_GoodsGroupsSearch, CurrentSettings_v2.GoodsGroupsSearch);
                CurrentSettings_v2.SetSetting("GoodsGroupsSearch", CurrentSettings_v2.GoodsGroupsSearch, false);

                CurrentSettings_v2.GoodsGroupsChangePrice = this.CheckGroup(t_GoodsGroupsChangePrice, CurrentSettings_v2.GoodsGroupsChangePrice);
                CurrentSettings_v2.SetSetting("GoodsGroupsChangePrice", CurrentSettings_v2.GoodsGroupsChangePrice, false);

                CurrentSettings_v2.GoodsGroupsNotQuantity = this.CheckGroup(t_GoodsGroupsNotQuantity, CurrentSettings_v2.GoodsGroupsNotQuantity);
                CurrentSettings_v2.SetSetting("GoodsGroupsNotQuantity", CurrentSettings_v2.GoodsGroupsNotQuantity, false);

                CurrentSettings_v2.GoodsGroupsPriceNotZero = this.CheckGroup(t_GoodsGroupsPriceNotZero, CurrentSettings_v2.GoodsGroupsPriceNotZero);
                CurrentSettings_v2.SetSetting("GoodsGroupsPriceNotZero", CurrentSettings_v2.GoodsGroupsPriceNotZero, false);

            }

            // Null after RemoveImage or when the group had no image, in which case no image is
            // written; otherwise the current bytes are written on every save.
            if (ImageData != null)
            {
                DictionaryGroups.UpdateGroupImage("GoodsGroups", GroupID, ImageData);
            }

            // In common mode a new record is built from the form and written with UpdateGroup.
            // Only the GUID is taken from the existing record, and it becomes an empty string when
            // the group is not found.
            if (CurrentSettings_v2.IsCommonGoodsGroupSettings)
            {
                DictionaryGroups group = this.goodsGroups == null ? TeltaRexData.GoodsGroups.FirstOrDefault(g => g.ID == GroupID) : this.goodsGroups.FirstOrDefault(g => g.ID == GroupID);

                DictionaryGroups _group = new DictionaryGroups
                {
                    ID = GroupID,
                    Color = this.btnGroupColorButton.BackColor.ToArgb(),
                    FontColor = this.btnGroupColorButton.ForeColor.ToArgb(),
                    Font = new FontConverter().ConvertToString(this.btnGroupColorButton.Font),
                    IsHideNotQuantity = this.chbGoodsGroupsNotQuantity.Checked,
                    IsVisibleFront = this.chbGoodsGroupsVisible.Checked,
                    IsSearchFront = this.chbGoodsGroupsSearch.Checked,
                    IsPriceNotZero = this.chbGoodsGroupsPriceNotZero.Checked,
                    IsNotAllowedChangePrice = this.chbGoodsGroupsChangePrice.Checked,
                    GUID = group?.GUID ?? string.Empty
                };

                _group.UpdateGroup();
            }
            else
            {
                // Otherwise the found record is changed in place, so the list the form read from
                // sees the new values at once. This branch relies on the group being present,
                // since group is used without a null check.
                DictionaryGroups group = this.goodsGroups == null ? TeltaRexData.GoodsGroups.FirstOrDefault(g => g.ID == GroupID) : this.goodsGroups.FirstOrDefault(g => g.ID == GroupID);

                group.IsHideNotQuantity = this.chbGoodsGroupsNotQuantity.Checked;
                group.IsVisibleFront = this.chbGoodsGroupsVisible.Checked;
                group.IsSearchFront = this.chbGoodsGroupsSearch.Checked;
                group.IsPriceNotZero = this.chbGoodsGroupsPriceNotZero.Checked;
                group.IsNotAllowedChangePrice = this.chbGoodsGroupsChangePrice.Checked;
                group.Color = this.btnGroupColorButton.BackColor.ToArgb();
                group.FontColor = this.btnGroupColorButton.ForeColor.ToArgb();
                group.Font = new FontConverter().ConvertToString(this.btnGroupColorButton.Font);

                // Only a record with MenuID above zero is also written with UpdateGroup; otherwise
                // the changes stay on the in-memory record.
                if (group.MenuID > 0)
                {
                    group.UpdateGroup();
                }
            }

            // If Setting.Save reports failure, the method returns without setting DialogResult and
            // the form stays open. The group record and image have already been written by this
            // point.
            if (!LormeVan.BusinesLogic.Setting.Save())
                return;

            ApplicationLog.Add(Lang.ВыполненоСохранениеНастроекДля, this.Text);
            // Assigning DialogResult on a modally shown form closes it, which raises FormClosing
            // and stops the camera.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Обработчик события клика по кнопке закрыть.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Only logs and closes, so colours, fonts and images picked so far are dropped. An
            // image removal or a design applied to all groups has already been written by then.
            ApplicationLog.Add(Lang.ЗакрытыБезИзмененияНастройкиДля, this.Text);
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Переопределяет метод <see cref="Form.OnKeyDown"/>.
        /// </summary>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so F9 and Escape reach this method even
            // when a child control has focus. The handlers are called with null arguments, which
            // neither of them reads.
            base.OnKeyDown(e);

            if (e.KeyCode == Keys.F9)
            {
                btnSave_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
        }

        /// <summary>
        /// Обработчик события клика по открытию файла.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void btnOpenImage_Click(object sender, EventArgs e)
        {
            GetGoodImage();
        }

        /// <summary>
        /// Вызывается при закрытии формы.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void FGoodsEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops a running camera preview so its capture does not outlive the form.
            this.Disconnect();
        }

        /// <summary>
        /// Отключает камеру.
        /// </summary>
        private void Disconnect()
        {
            // VideoSource is non-null only while a preview runs, so the method does nothing
            // otherwise.
            if (vspGroup.VideoSource == null)
                return;

            // SignalToStop asks the capture to end and WaitForStop blocks until it has. Clearing
            // VideoSource afterwards makes the next camera click start a new preview instead of
            // grabbing a frame.
            this.vspGroup.SignalToStop();
            this.vspGroup.WaitForStop();
            vspGroup.VideoSource = null;

            this.vspGroup.Visible = false;
        }

        /// <summary>
        /// Обработчик события клика по подключению фото.
        /// </summary>
        /// <param name="IsPhoto">Хранит булевое значение для проверки отключения камеры. Получает и устанавливает.</param>
        private void GetGoodImage(bool IsPhoto = false)
        {
            // The camera flow has two steps keyed on vspGroup.VideoSource. The first click starts
            // a live preview over the picture, and the second copies the current frame into
            // pbAdvGood and ImageData and stops the camera. When videoDevice is null, neither
            // branch runs.
            try
            {
                if (IsPhoto)
                {
                    if (videoDevice != null && vspGroup.VideoSource == null)
                    {
                        // The file button stays disabled while the preview runs and is enabled
                        // again only after a frame is taken.
                        this.kbOpenImage.Enabled = false;
                        this.lblCamera.Visible = true;
                        this.cbVideoDevice.Visible = true;
                        this.vspGroup.Visible = true;
                        vspGroup.VideoSource = videoDevice;

                        vspGroup.Start();
                    }
                    else if (videoDevice != null && vspGroup.VideoSource != null)
                    {

                        pbAdvGood.Image = vspGroup.GetCurrentVideoFrame();

                        stream = new MemoryStream();

                        // The frame is encoded as JPEG into a new stream, so ImageData matches
                        // what the picture shows.
                        pbAdvGood.Image.Save(stream, ImageFormat.Jpeg);
                        ImageData = stream.ToArray();

                        this.vspGroup.Visible = false;
                        this.lblCamera.Visible = false;
                        this.cbVideoDevice.Visible = false;

                        // Called after the frame has been copied; Disconnect also hides vspGroup.
                        Disconnect();

                        this.kbOpenImage.Enabled = true;
                    }
                }
                else
                {
                    // Cancelling the dialog leaves the current picture and ImageData untouched.
                    if (ofdImage.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    FileName = ofdImage.FileName;

                    FileInfo fileInfo = new FileInfo(FileName);
                    if (!fileInfo.Exists)
                    {
                        return;
                    }

                    // Files over 250 * 1024 = 256000 bytes are refused with a warning before
                    // anything is read, so a 300 KB file stops here.
                    if (fileInfo.Length > 250 * 1024)
                    {
                        AppLogs.ShowWarning(Lang.РазмерЗагружаемогоФайлаНеМожетПревышать250Кб);
                        return;
                    }

                    // The file's bytes are kept as they are, not re-encoded, so a PNG is stored as
                    // PNG data.
                    using (FileStream fs = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Read))
                    {
                        ImageData = new Byte[fs.Length];
                        fs.Read(ImageData, 0, ImageData.Length);
                    }

                    // The picture is loaded from the path separately, for display. ImageData is
                    // already set at this point, so if loading fails here, the exception is logged
                    // and ImageData keeps the new bytes.
                    pbAdvGood.Image = Image.FromFile(ofdImage.FileName);
                }
            }
            catch (IOException ex)
            {
                // Both handlers log the exception with Critical status. The form stays open and
                // keeps whatever state was set before the failure.
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false);
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false);
            }
        }

        /// <summary>
        /// Обработчик события клика по кнопке загрузки изображения с камеры.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void btnPhoto_Click(object sender, EventArgs e)
        {
            GetGoodImage(true);
        }

        /// <summary>
        /// Обработчик события выбора объекта вебкамеры.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void cbVideoDevice_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (videoDevices.Count != 0)
            {
                // Builds a device from the moniker at the selected index. A preview that is
                // already running keeps the source it was started with, so a change applies to the
                // next preview.
                videoDevice = new VideoCaptureDevice(videoDevices[cbVideoDevice.SelectedIndex].MonikerString);
            }
        }

        private void chbGoodsGroupsVisible_CheckedChanged(object sender, EventArgs e)
        {
            // A group shown in the front always has search on, so the search box is checked and
            // locked. Unchecking visibility only unlocks the box and keeps its value.
            if ((sender as CheckBox).Checked)
            {
                this.chbGoodsGroupsSearch.Checked = true;
                this.chbGoodsGroupsSearch.Enabled = false;
            }
            else
            {
                this.chbGoodsGroupsSearch.Enabled = true;
            }
        }

        /// <summary>
        /// Обработчик события изменения цвета фона кнопки.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void btnGroupColorButton_Click(object sender, EventArgs e)
        {
            // Each click toggles a preview of the picture as the button background: with no
            // background the picture is stretched onto the button, and with one the background is
            // removed. The text is reset to the group name each time.
            this.btnGroupColorButton.BackgroundImageLayout = ImageLayout.Stretch;
            btnGroupColorButton.BackgroundImage = btnGroupColorButton.BackgroundImage == null ? pbAdvGood.Image : null;
            btnGroupColorButton.Text = lblDisplayName.Text;
        }

        /// <summary>
        /// Обработчик события клика по кнопке удаления изображения.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void tsmiRemoveImage_Click(object sender, EventArgs e)
        {
            this.RemoveImage();
        }

        /// <summary>
        /// Удаляет изображение группы выбранного канала.
        /// </summary>
        private void RemoveImage()
        {
            try
            {
                // Nothing is removed when no picture is shown; otherwise the user must confirm the
                // deletion first.
                if (this.pbAdvGood.Image == null)
                {
                    return;
                }

                if (MessageBox.Show(Lang.ВыДействительноХотитеУдалитьДанноеИзображение, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                // The stored image is deleted at once, not on Save. The log entry is written only
                // when RemoveGroupImage reports success.
                if (DictionaryGroups.RemoveGroupImage(this.GroupID))
                {
                    ApplicationLog.Add(Lang.ПользовательУдалилИзображениеДляГруппыТовараСID + this.GroupID);
                }

                // The picture and ImageData are cleared whatever RemoveGroupImage returned, so
                // btnSave_Click writes no image afterwards.
                this.pbAdvGood.Image = null;
                this.ImageData = null;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex);
            }
        }

        /// <summary>
        /// Обработчик события клика по кнопке изменения цвета кнопки.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void tsmiChangeColorButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current colour, and Cancel leaves the button unchanged.
            cdGroupButton.Color = btnGroupColorButton.BackColor;
            if (cdGroupButton.ShowDialog(this) == DialogResult.OK)
            {
                this.IsChangeColorButton = true;
                btnGroupColorButton.BackColor = cdGroupButton.Color;
            }
        }

        /// <summary>
        /// Обработчик события клика по кнопке изменения шрифта.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void tsmiChangeFontButton_Click(object sender, EventArgs e)
        {
            // ShowColor is set in InitializeComponent, so this one dialog sets both the font and
            // the text colour.
            fdGroupButton.Font = btnGroupColorButton.Font;
            fdGroupButton.Color = btnGroupColorButton.ForeColor;

            if (fdGroupButton.ShowDialog(this) == DialogResult.OK)
            {
                btnGroupColorButton.ForeColor = fdGroupButton.Color;
                btnGroupColorButton.Font = fdGroupButton.Font;

                btnGroupColorButton.Tag = true;
            }
        }

        /// <summary>
        /// Обработчик события нажатия кнопки в контекстном меню.
        /// </summary>
        /// <param name="sender">Параметр со ссылкой на объект, который инициировал событие.</param>
        /// <param name="e">Параметр, описывающий аргументы события.</param>
        private void cmsAdvanced_Opening(object sender, CancelEventArgs e)
        {
            // One menu serves both the preview button and the picture. SourceControl tells which
            // of them was right-clicked, and each sees only its own items.
            if (this.cmsAdvanced.SourceControl is Button && (Button)this.cmsAdvanced.SourceControl == btnGroupColorButton)
            {
                tsmiChangeColorButton.Visible = true;
                tsmiChangeFontButton.Visible = true;
                this.tsmiColorFontAllGroups.Visible = true;
                this.tsmiSeparator.Visible = true;
                tsmiPasteImageBuffer.Visible = false;
                tsmiRemoveImage.Visible = false;
            }
            else
            {
                tsmiChangeColorButton.Visible = false;
                tsmiChangeFontButton.Visible = false;
                this.tsmiColorFontAllGroups.Visible = false;
                this.tsmiSeparator.Visible = false;
                tsmiPasteImageBuffer.Visible = true;
                tsmiRemoveImage.Visible = true;
            }
        }

        private void tsmiPasteImageBuffer_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an image on the clipboard is taken; any other content leaves the form as it
                // was.
                if (Clipboard.ContainsImage())
                {
                    Image image = Clipboard.GetImage();

                    using (MemoryStream Ms = new MemoryStream())
                    {
                        // The image is re-encoded as JPEG for ImageData while the original image
                        // object is shown, and the clipboard is emptied afterwards.
                        image.Save(Ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        this.ImageData = Ms.ToArray();
                    }

                    pbAdvGood.Image = image;
                    Clipboard.Clear();
                }
            }
            catch (Exception ex)
            {
                // Failures here are logged with Information status, unlike the Critical status
                // used in GetGoodImage.
                AppLogs.MessageLog(ex, "Method [FGoodsGroupEdit.tsmiPasteImageBuffer_Click]", ELogStatus.Information, false);
            }
        }

        private void tsmiColorFontAllGroups_Click(object sender, EventArgs e)
        {
            // Unlike the rest of the form, this action writes at once after confirmation,
            // independently of Save.
            if (MessageBox.Show(Lang.ДанноеИзменениеБудетПримененоСразуЖеЖелаетеПродолжить, Lang.Внимание, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // The record carries no ID or GUID, unlike the one built in btnSave_Click, and it
            // holds the five flags along with the button design.
            DictionaryGroups group = new DictionaryGroups
            {
                Color = this.btnGroupColorButton.BackColor.ToArgb(),
                FontColor = this.btnGroupColorButton.ForeColor.ToArgb(),
                Font = new FontConverter().ConvertToString(this.btnGroupColorButton.Font),
                IsHideNotQuantity = this.chbGoodsGroupsNotQuantity.Checked,
                IsVisibleFront = this.chbGoodsGroupsVisible.Checked,
                IsSearchFront = this.chbGoodsGroupsSearch.Checked,
                IsPriceNotZero = this.chbGoodsGroupsPriceNotZero.Checked,
                IsNotAllowedChangePrice = this.chbGoodsGroupsChangePrice.Checked
            };

            group.UpdateGroup();

            // The log text puts the font string next to the background colour as a signed ARGB
            // integer; for example, Silver (0xFFC0C0C0) appears as -4144960.
            string font = Lang.Шрифт + ": " + group.Font + " " + Lang.Цвет + ": " + group.Color.ToString();

            ApplicationLog.AddWarning(Lang.ПользовательИзменилДляВсехТоваров, this.kgbPreviewGoodButton.Text, font);
            // Tells the user the reference list must be reopened before the change is shown.
            AppLogs.ShowInfo(Lang.МассовоеИзменениеДляВыполненоДляОтображенияИзмененийТребуетсяОбязательноПерезапуститьСправочник, this.kgbPreviewGoodButton.Text);
        }

        #endregion
    }
}
