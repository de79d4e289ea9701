/*
 * Edits a floor plan for each location: each location chosen in cbLocation has a Maket holding
 * table entries, and each table appears on pCenter as a button whose Tag points at its MaketTable.
 * All layouts live in the makets list. Deserializing fills that list from the JSON file at
 * Paths.GetMaket(), and Serializing writes it back after copying each button's position and size
 * into its entry. Changing location can save first, then reloads the file and rebuilds the panel
 * for the new location. The shared context menu cmsMain offers table actions on a button and
 * background actions on the empty panel, while the option tabs set default sizes, a tiled grid and
 * the button look.
 */
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Modules.FrontOffice.Models;
using LormeVan.Resources;
using LormeVan.UI;
using LormeVan.UI.Components;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LormeVan.Modules.FrontOffice
{
    public partial class FMaketEditor : Form
    {
        #region ===== ЗАГРУЗКА =====
        #region --- КОНСТУРКТОРЫ ---
        public FMaketEditor()
        {
            InitializeComponent();

            // LoadTables must run before Deserializing, because it fills cbLocation and selects
            // the first entry, and both Deserializing and AddMaket pick the layout by
            // cbLocation.Text.
            LoadTables();

            Deserializing();
        }
        #endregion
        #region --- СВОЙСТВА ФОРМЫ ---
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // With this extended style Windows paints the form and its children bottom to top
                // with double buffering, which reduces flicker while many table buttons on the
                // panel are redrawn.
                cp.ExStyle = cp.ExStyle | 0x02000000;    // Turn on WS_EX_COMPOSITED            
                return cp;
            }
        }
        #endregion
        private void LoadTables()
        {
            // ЗАГРУЗКА ВСЕХ СТОЛОВ ДЛЯ ВЫВОДА
            Table.GetTables_v2();
            // If no locations come back, the combo stays empty with nothing selected. Otherwise
            // the location list is fetched a second time to fill the items.
            if (Table.GetTableLocations() == null) { return; }
            cbLocation.Items.AddRange(Table.GetTableLocations().ToArray());
            // Setting the index from code does not raise SelectionChangeCommitted, so the save
            // prompt does not appear during construction.
            cbLocation.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// СПИСОК МАКЕТОВ ДЛЯ КАЖДОГО РАПОЛОЖЕНИЯ
        /// </summary>
        private List<Maket> makets = new List<Maket>();

        #region ===== МЕТОДЫ =====
        #region --- РАБОТА СО СХЕМОЙ ---
        /// <summary>
        /// СОХРАНЯЕТ ВО ВРЕМЕННЫЙ ФАЙЛ
        /// </summary>
        private bool Serializing()
        {
            try
            {
                // Only buttons now on pCenter, which belong to the selected location, get their
                // geometry copied back. Entries of other locations keep the values they had when
                // the file was last read. The grid picture box fails the ButtonNotFocus test and
                // is skipped.
                foreach (Control c in pCenter.Controls)
                {
                    if (c is ButtonNotFocus)
                    {
                        (c.Tag as MaketTable).LocationX = c.Location.X;
                        (c.Tag as MaketTable).LocationY = c.Location.Y;
                        (c.Tag as MaketTable).Width = c.Width;
                        (c.Tag as MaketTable).Height = c.Height;
                    }
                }

                // Every layout, not only the current one, is stamped with the current panel size
                // and both display flags. For example, a 672 x 401 panel gives every Maket Width
                // 672 and Height 401.
                foreach (Maket item in makets)
                {
                    item.Height = pCenter.Height;
                    item.Width = pCenter.Width;
                    item.IsNameOrCode = chbIsNameOrCode.Checked;
                    item.IsImageButton = chbIsImageButton.Checked;
                }

                string jsonMakets = JsonConvert.SerializeObject(makets, Formatting.Indented);
                // The whole list is written as indented JSON and replaces the file's previous
                // content.
                File.WriteAllText(Paths.GetMaket(), jsonMakets);
                return true;
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Ошибка сериализация {this.Text} приложения", ELogStatus.Critical, true);
                // On any failure the error is logged and false is returned, which keeps
                // btnSave_Click from closing the dialog.
                return false;
            }
        }
        /// <summary>
        /// ЗАГРУЗИТ ИЗ ВРЕМЕННОГО ФАЙЛА
        /// </summary>
        private void Deserializing()
        {
            try
            {
                string path = Paths.GetMaket();

                // With no saved file, a layout for the selected location is added to the in-memory
                // list and the panel is left as it is.
                if (new FileInfo(path).Exists == false)
                {
                    AddMaket();
                    return;
                }

                string jsonMakets = File.ReadAllText(path);
                // The file's content replaces the whole in-memory list, so any edit that was not
                // saved is dropped.
                makets = JsonConvert.DeserializeObject<List<Maket>>(jsonMakets);
                if (makets == null)
                {
                    AddMaket();
                    return;
                }
                // Takes the layout of the selected location, or creates an empty one when the file
                // has none for it. The checkboxes take its flags before any button is built,
                // because AddButtonTable reads them.
                Maket maket = AddMaket(true);
                chbIsNameOrCode.Checked = maket.IsNameOrCode;
                chbIsImageButton.Checked = maket.IsImageButton;

                //ИЗМЕНЯЕМ РАЗМЕР ОКНА ДЛЯ РЕДАКТИРОВАНИЯ СОЗДАННОГО МАКЕТА
                if (maket.Height > 440) //ЕСЛИ размер высоты схемы больше 440
                {
                    // The window grows or shrinks by the gap between the panel and the saved
                    // layout. For example, a 401 px panel and a 600 px layout add 199 to the form
                    // height, and a 700 px panel and a 600 px layout take 100 off it.
                    Height += maket.Height - pCenter.Height;
                }
                // Only a layout wider than 440 px changes the window width. A narrower saved
                // layout keeps the current width.
                if (maket.Width > 440) //ЕСЛИ размер ширины схемы больше 440
                {
                    Width += maket.Width - pCenter.Width;
                }

                //ИЗМЕНЯЕМ ФОН ДЛЯ РАСПОЛОЖЕНИЯ И ВЫВОДИМ ГОТОВЫЙ МАКЕТ
                if (!String.IsNullOrWhiteSpace(maket.PathBackgroundImage))
                {
                    // If the stored path no longer exists, the panel gets no background, but the
                    // path stays in the layout.
                    if (new FileInfo(maket.PathBackgroundImage).Exists)
                    {
                        //КОПИРУЕМ ИЗОБРАЖЕНИЕ ЧТОБЫ КЛИЕНТ МОГ ЗАМЕНИТЬ ЕГО ВО ВРЕМЯ РАБОТЫ ПРИЛОЖЕНИЯ
                        // The bitmap reads its stream as long as it lives, so the copy in memory stays open.
                        Image img = Bitmap.FromStream(new MemoryStream(File.ReadAllBytes(maket.PathBackgroundImage)));
                        pCenter.BackgroundImage = img;
                    }
                    else
                    {
                        pCenter.BackgroundImage = null;
                    }
                }
                else
                {
                    pCenter.BackgroundImage = null;
                }

                //ДОБАВЛЯЕМ СТОЛЫ НА СХЕМУ
                lblMaketSize.Text = String.Format(Lang.РазмерСхемыX, maket.Width, maket.Height);
                // Removes the previous location's buttons before this location's saved tables are
                // added one by one.
                pCenter.Controls.Clear();
                foreach (MaketTable table in maket.Tables)
                {
                    AddButtonTable(table);
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, $"Ошибка десериализация {this.Text} приложения.", ELogStatus.Critical);
            }
        }
        /// <summary>
        /// ДОБАВИТЬ КНОПКУ ДЛЯ ПРЕДВАРИТЕЛЬНО ЗАПОЛЕННОГО МАКЕТА
        /// </summary>
        /// <param name="maketTable">МАКЕТ</param>
        private void AddButtonTable(MaketTable maketTable)
        {
            // Tables listed in the layout but no longer present in TeltaRexData.Tables get no
            // button. Their entry stays in the layout list and is written out again on the next
            // save.
            Table table = TeltaRexData.Tables.FirstOrDefault(t => t.ID == maketTable.ID);
            if (table == null) { return; }
            // The live Table is attached so that the name/code toggle and table removal can read
            // DisplayName, Code and ID through the button's Tag.
            maketTable.Table = table;

            // Restored buttons take their saved position and size, and the Tag link lets
            // Serializing write later moves and resizes back into this same entry. Unlike buttons
            // for newly picked tables, these also get the Btn_Resize handler.
            ButtonNotFocus btn = new ButtonNotFocus
            {
                ContextMenuStrip = this.cmsMain,
                Cursor = Cursors.Hand,
                Name = String.Format("btnTable{0}", maketTable.ID),
                Text = chbIsNameOrCode.Checked ? maketTable.Table.DisplayName : maketTable.Table.Code,
                BackColor = chbIsImageButton.Checked ? Color.Transparent : Color.DarkOrange,
                ForeColor = Color.White,
                Location = new Point(maketTable.LocationX, maketTable.LocationY),
                Width = maketTable.Width,
                Height = maketTable.Height,
                FlatStyle = FlatStyle.Flat,
                Tag = maketTable,
                BackgroundImageLayout = ImageLayout.Zoom
            };
            //ДОБАВЛЯЕТ ОБРАБОТЧИК СОБЫТИЙ ИЗМЕНЕНИЯ РАЗМЕРА
            btn.Resize += Btn_Resize;

            //ОПРЕДЕЛЯЕТ ЦВЕТА ДЛЯ РАБОТЫ С МЫШЬЮ
            btn.FlatAppearance.BorderSize = 1;
            btn.FlatAppearance.BorderColor = Color.White;
            // An alpha of 50 out of 255 gives a light tint of the back colour on hover and press.
            // With Color.Transparent, whose RGB is white, it gives a faint white overlay.
            btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(50, btn.BackColor);
            btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(50, btn.BackColor);

            //НАЗНАЧАЕТ ACTIVE BUTTON HELPER`У.
            ControlMover.Add(btn);

            //ДОБАВЛЯЕТ КНОПКУ НА ФОРМУ
            pCenter.Controls.Add(btn);
            // Bringing the button to the front keeps it above the grid picture box, which DrawGrid
            // sends to the back.
            btn.BringToFront();

            //ДЕЛАЕТ КАЖДУЮ КНОПКУ В ВИДЕ ИЗОБРАЖЕНИЯ (ЕСЛИ ИЗОБРАЖЕНИЕ ЗАПИСАНО)
            if (chbIsImageButton.Checked)
            {
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.DarkSlateGray;
                // In image mode SetImage gets empty strings for both string arguments, while the
                // context menu passes the chosen item's tag.
                MaketTable.SetImage(btn, String.Empty, String.Empty);
            }

            //МЕНЯЕТ ЗНАЧОК КУРСОРА МЫШИ ПРИ НАВЕДЕНИЕ
            btn.MouseMove += Btn_MouseMove;
            // MouseMove sets the cursor and forces a 1 px border, and MouseLeave restores the
            // border that fits the current mode.
            btn.MouseLeave += Btn_MouseLeave;
        }
        /// <summary>
        /// ДОБАВИТЬ НОВУЮ КНОПКУ
        /// </summary>
        /// <param name="table">TABLE</param>
        private void AddButtonTable(Table table)
        {
            // A rejected table gets a message from CheckTable and no button.
            if (!CheckTable(table)) { return; }

            // New buttons start at the panel's top-left corner with the default size from the
            // options tab: 60 x 60 unless changed, within 40 to 512.
            ButtonNotFocus btn = new ButtonNotFocus
            {
                ContextMenuStrip = this.cmsMain,
                Cursor = Cursors.Hand,
                Name = String.Format("btnTable{0}", table.ID),
                Text = chbIsNameOrCode.Checked ? table.DisplayName : table.Code,
                BackColor = chbIsImageButton.Checked ? Color.Transparent : Color.DarkOrange,
                ForeColor = Color.White,
                Location = new Point(0, 0),
                Width = Convert.ToInt32(this.nudSizeDefaultWidth.Value),
                Height = Convert.ToInt32(this.nudSizeDefaultHeight.Value),
                FlatStyle = FlatStyle.Flat,
                BackgroundImageLayout = ImageLayout.Zoom
            };

            //ОПРЕДЕЛЯЕТ ЦВЕТА ДЛЯ РАБОТЫ С МЫШЬЮ
            btn.FlatAppearance.BorderSize = 1;
            btn.FlatAppearance.BorderColor = Color.White;
            btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(50, btn.BackColor);
            btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(50, btn.BackColor);

            //НАЗНАЧАЕТ ACTIVE BUTTON HELPER`У.
            ControlMover.Add(btn);

            //ДОБАВЛЯЕТ КНОПКУ НА ФОРМУ
            pCenter.Controls.Add(btn);
            btn.BringToFront();

            //СОЗДАЕТ ОБЪЕКТ МАКЕТА И СТОЛ НА КНОПКУ
            Maket maket = AddMaket(true);
            // The entry starts with only ID and Table. Its position and size are filled in from
            // the button when Serializing runs.
            MaketTable maketTable = new MaketTable()
            {
                ID = table.ID,
                Table = table
            };
            maket.Tables.Add(maketTable);
            // The Tag lets every button on the panel be traced back to its layout entry, which
            // saving, removal and the display toggles all depend on.
            btn.Tag = maketTable;

            //ДЕЛАЕТ КАЖДУЮ КНОПКУ В ВИДЕ ИЗОБРАЖЕНИЯ (ЕСЛИ ИЗОБРАЖЕНИЕ ЗАПИСАНО)
            if (chbIsImageButton.Checked)
            {
                btn.FlatAppearance.BorderSize = 0;
                btn.ForeColor = Color.DarkSlateGray;
                MaketTable.SetImage(btn, String.Empty, String.Empty);
            }

            //МЕНЯЕТ ЗНАЧОК КУРСОРА МЫШИ ПРИ НАВЕДЕНИЕ
            btn.MouseMove += Btn_MouseMove;
            btn.MouseLeave += Btn_MouseLeave;
        }
        /// <summary>
        /// ПРОВЕРЯЕТ НА НАЛИЧИЕ КНОПКИ НА КАРТЕ 
        /// </summary>
        /// <param name="table">СТОЛИК</param>
        /// <returns>TRUE - ОТСУТСТВУЕТ / FALSE - ИМЕЕТСЯ</returns>
        private bool CheckTable(Table table)
        {
            // The duplicate check covers all locations, so a table already placed anywhere is
            // refused. The location check sits inside the loop and runs only when at least one
            // layout exists. For example, a table of location A is refused while location B is
            // selected.
            foreach (Maket maket in makets)
            {
                if (maket.Tables.FirstOrDefault(t => t.ID == table.ID) != null)
                {
                    AppLogs.MessageLog($"{String.Format(Lang.УжеДобавленНаСхему, table.DisplayName, maket.Location)}", ELogStatus.Critical, true);
                    return false;
                }
                switch (table.Location == cbLocation.Text)
                {
                    case true: break;
                    default:
                        AppLogs.MessageLog($"{table.DisplayName} [{table.Location}] не принадлежит к выбранному расположению.", ELogStatus.Critical, true);
                        return false;
                }
            }
            // true means the table is not placed yet and may be added.
            return true;
        }

        /// <summary>
        /// ЗАГРУЗИТЬ ФОНОВОЕ ИЗОБРАЖЕНИЕ
        /// </summary>
        private void LoadBackground()
        {
            try
            {
                //ВЫБОР И КОПИРОВАНИЕ ИЗОБРАЖЕНИЯ
                if (ofdImage.ShowDialog() != DialogResult.OK) { return; }
                FileInfo fileInfo = new FileInfo(ofdImage.FileName);
                if (!fileInfo.Exists) { return; }
                // The copy is named from the location and keeps the source extension. For example,
                // location Hall with a .png file gives BackgroundHall.png, appended directly to
                // Paths.Makets. Picking again with the same extension overwrites it.
                string pathImg = $"{Paths.Makets}Background{cbLocation.Text}{fileInfo.Extension}";
                // Copying is skipped when the chosen file already is that copy, since a file
                // cannot be copied onto itself.
                if (pathImg != fileInfo.FullName) { fileInfo.CopyTo(pathImg, true); }

                //КОПИРУЕМ ИЗОБРАЖЕНИЕ ЧТОБЫ КЛИЕНТ МОГ ЗАМЕНИТЬ ЕГО ВО ВРЕМЯ РАБОТЫ ПРИЛОЖЕНИЯ
                // The bitmap reads its stream as long as it lives, so the copy in memory stays open.
                Image img = Bitmap.FromStream(new MemoryStream(File.ReadAllBytes(pathImg)));
                pCenter.BackgroundImage = img;

                //УСТАНОВКА ФОНА ДЛЯ МАКЕТА В ТЕКУЩЕМ РАСПОЛОЖЕНИИ
                AddMaket(true).PathBackgroundImage = pathImg;
            }
            catch (Exception ex)
            {
                // If the dialog, the copy or the image decoding throws, the error is logged and
                // the layout path is not changed.
                AppLogs.MessageLog(ex, $"Метод [FMakeEditor.LoadBackground]", ELogStatus.Critical);
            }
        }

        /// <summary>
        /// ДОБАВЛЯЕТ МАКЕТ ДЛЯ ТЕКУЩЕГО РАСПОЛОЖЕНИЯ
        /// </summary>
        /// <param name="isFind">УСТАНАВЛИВАЕТ ЧТО НУЖНО ПРОВЕРИТЬ</param>
        /// <returns>MAKET</returns>
        private Maket AddMaket(bool isFind = false)
        {
            // With isFind true, an existing layout for cbLocation.Text is returned. Otherwise, or
            // when none matches, a new layout for that location is appended and returned. For
            // example, two calls to AddMaket(true) for Hall give the same object, while two calls
            // to AddMaket() add two.
            Maket maket = null;
            if (isFind == true)
            {
                maket = makets.FirstOrDefault(m => m.Location == cbLocation.Text);
                if (maket != null) return maket;
            }
            maket = new Maket(cbLocation.Text);
            makets.Add(maket);
            return maket;
        }
        #endregion
        #region --- ФУНКЦИИ КНОПОК ---
        private void Btn_MouseLeave(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            // Restores the border removed or kept by mode after MouseMove forced it on: 0 in image
            // mode, 1 otherwise.
            switch (chbIsImageButton.Checked)
            {
                case true: btn.FlatAppearance.BorderSize = 0; break;
                case false: btn.FlatAppearance.BorderSize = 1; break;
            }
        }
        private void Btn_MouseMove(object sender, MouseEventArgs e)
        {
            Button btn = sender as Button;
            int width = btn.Width;
            int height = btn.Height;
            // A point counts as the corner when both coordinates are within delta of the far
            // edges. For a 60 x 60 button, X and Y of at least 55 show the diagonal resize cursor,
            // and everywhere else shows the move cursor.
            int delta = 5;            // Можно увеличить для точности
            int buttonX = btn.Location.X;
            int buttonY = btn.Location.Y;

            if (e.X >= width - delta &&
                e.Y >= height - delta) // правый нижний уголок
            {
                btn.Cursor = Cursors.SizeNWSE;
            }
            else                  // остальное
            {
                btn.Cursor = Cursors.SizeAll;
            }

            // The border shows while hovering, even in image mode, where it is otherwise 0.
            btn.FlatAppearance.BorderSize = 1;
        }
        #endregion
        private void Btn_Resize(object sender, EventArgs e)
        {
            //ПРИРАВНИВАЕТ ТЕКСТ И DESCRIPTION КО ВСЕМ КНОПКАМ
            Button btn = sender as Button;
            // Keeps the last-size menu item in step with the latest resize. For example, resizing
            // to 80 x 120 sets Tag "80;120", which tsmiSizeChange_Click parses when that item is
            // clicked.
            tsmiSizeTableLast.Text = String.Format("Последний размер стола: {0}x{1}", btn.Width, btn.Height);
            tsmiSizeTableLast.Tag = String.Format($"{btn.Width};{btn.Height}");
        }
        #endregion
        #region ===== ФУНКЦИИ =====
        #region --- ИЗМЕНЕНИЕ СХЕМЫ ---
        private void btnTables_Click(object sender, EventArgs e)
        {
            // Opens the dictionary for tables in multi-select mode. Each chosen item is cast to
            // Table and goes through AddButtonTable, which checks each one separately.
            using (FDictionary fDictionary = new FDictionary(String.Empty, String.Empty, false))
            {
                fDictionary.TypeData = (int)ECodeDataType.Tables;
                fDictionary.TypeChange = (int)TypesChanges.multiply;
                if (fDictionary.ShowDialog(this) != DialogResult.OK) { return; }
                if (fDictionary.selectedItems == null || fDictionary.selectedItems.Count == 0) { return; }
                foreach (IDictionary_v2 item in fDictionary.selectedItems)
                {
                    Table table = (Table)item;
                    AddButtonTable(table);
                }
            }
        }

        private void cbLocation_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Yes saves all layouts, including the one being left, before the reload.
            DialogResult dialogResult = MessageBox.Show(this, "Сохранить план текущего расположения?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes) { Serializing(); }
            // Reads the file again and builds the panel for the newly selected location. If the
            // save was declined or failed, changes not yet saved are replaced by the file's
            // content.
            Deserializing();
        }

        private void tsmiBackgroundImage_Click(object sender, EventArgs e)
        {
            LoadBackground();
        }
        #endregion

        #region --- ОПЕРАЦИИ С ОКНОМ ---

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK only after the file has been written. On failure it stays
            // open.
            if (!Serializing()) { return; }
            this.DialogResult = DialogResult.OK;
        }

        private void FMaketEditor_SizeChanged(object sender, EventArgs e)
        {
            // pCenter fills the percentage row, so its size follows the window. Serializing stores
            // this same size, so the label shows what will be saved.
            this.lblMaketSize.Text = $"Размер схемы: {this.pCenter.Width} x {this.pCenter.Height}";
        }
        #endregion

        #region --- ОПЕРАЦИИ С ИЗОБРАЖЕНИЯМИ ---
        private void tsmiEditPaint_Click(object sender, EventArgs e)
        {
            try
            {
                // Requires a background on the panel. The path passed to Paint comes from the
                // current location's layout, not from the image in memory.
                if (pCenter.BackgroundImage == null) { return; }
                Maket maket = AddMaket(true);
                // The path is quoted so spaces stay in one argument. The panel shows a copy held
                // in memory, so changes made in Paint appear only after the layout is loaded
                // again.
                System.Diagnostics.Process.Start("mspaint", $"\"{maket.PathBackgroundImage}\"");
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, String.Empty, ELogStatus.Critical);
            }
        }

        private void tsmiRemoveImage_Click(object sender, EventArgs e)
        {
            if (pCenter.BackgroundImage == null)
            {
                AppLogs.MessageLog(Lang.НетФоновогоИзображенияДляУдаления, ELogStatus.Critical, true);
                return;
            }
            switch (MessageBox.Show(this, Lang.ВыДействительноХотитеУдалитьФоновоеИзображение, Lang.УдалениеФона, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                case true:
                    // Only the layout's path is cleared. The copied file is not deleted here, and
                    // the change reaches the file at the next save.
                    AddMaket(true).PathBackgroundImage = String.Empty;
                    pCenter.BackgroundImage = null;
                    break;
                case false: return;
            }
        }
        #endregion
        #region --- ДЕЙСТВИЯ С СЕТКОЙ ---
        /// <summary>
        /// Holds the grid overlay while chbGrid is checked, and is null otherwise.
        /// </summary>
        private PictureBox pbGrid;
        private void chbGrid_Click(object sender, EventArgs e)
        {
            if (!chbGrid.Checked)
            {
                // Disposing the overlay also takes it off pCenter.
                pbGrid.Dispose();
                pbGrid = null;
                return;
            }
            DrawGrid();
        }

        private void DrawGrid()
        {
            // A call while the overlay exists does nothing.
            if (pbGrid != null) return;
            pbGrid = new PictureBox();
            pbGrid.BackColor = Color.Transparent; // Чтобы линий не было видно
            pbGrid.BackgroundImageLayout = ImageLayout.Tile;
            pbGrid.Dock = DockStyle.Fill;
            pCenter.Controls.Add(pbGrid);
            // Sent to the back so table buttons stay above the lines.
            pbGrid.SendToBack();
            pbGrid.BackgroundImage = new Bitmap((int)nudGrid.Value, (int)nudGrid.Value);
            Graphics gMask = Graphics.FromImage(pbGrid.BackgroundImage);
            // The bitmap is n x n, so the rectangle's right and bottom edges fall on pixel n,
            // outside it, and only the top and left lines are drawn. Tiling gives a grid of n px
            // cells, 10 px at the minimum and default value.
            gMask.DrawRectangle(Pens.Green, 0, 0, (int)nudGrid.Value, (int)nudGrid.Value);
        }

        private void nudGrid_ValueChanged(object sender, EventArgs e)
        {
            // When the grid is off there is no overlay to rebuild.
            if (!chbGrid.Checked) { return; }
            pbGrid.Dispose();
            pbGrid = null;
            // Rebuilds the tile at the new cell size.
            DrawGrid();
        }
        #endregion
        #region --- СОБЫТИЯ КОНТЕКСТНОГО МЕНЮ ---
        private void cmsMain_Opening(object sender, CancelEventArgs e)
        {
            // SourceControl is the control the menu opened on. A table button shows only the four
            // table items, and the empty panel shows only the three background items.
            foreach (ToolStripItem item in cmsMain.Items)
            {
                switch (cmsMain.SourceControl is Button)
                {
                    case true: item.Visible = item == this.tsmiSizeTable || item == this.tsmiSizeTableLast || item == this.tsmiImageTable || item == this.tsmiRemoveTable; break;
                    case false: item.Visible = item != this.tsmiSizeTable && item != this.tsmiSizeTableLast && item != this.tsmiImageTable && item != this.tsmiRemoveTable; break;
                }

            }
        }

        private void tsmiSizeChange_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripItem;
            if (menuItem.Tag == null) { return; }
            // Ignored when the menu was opened on the panel rather than a button.
            if (!(cmsMain.SourceControl is Button)) { return; }

            // Tags hold "width;height", so "80;120" gives 80 x 120. A part that fails to parse
            // falls back to the default for that dimension.
            int width; if (!int.TryParse(menuItem.Tag.ToString().Split(';')[0], out width)) { width = Convert.ToInt32(nudSizeDefaultWidth.Value); }
            int height; if (!int.TryParse(menuItem.Tag.ToString().Split(';')[1], out height)) { height = Convert.ToInt32(nudSizeDefaultHeight.Value); }

            Button button = (Button)cmsMain.SourceControl;
            button.Width = width;
            button.Height = height;

            tsmiSizeTableLast.Text = String.Format("Последний размер стола: {0}x{1}", button.Width, button.Height);
            // Copying the clicked item's tag makes the last-size item apply this same size next
            // time. The last-size item itself also runs through this handler.
            tsmiSizeTableLast.Tag = menuItem.Tag;
        }

        private void chbIsNameOrCode_Click(object sender, EventArgs e)
        {
            // Click fires after the check state has flipped, so Checked holds the new value. The
            // label and every button switch together.
            chbIsNameOrCode.Text = chbIsNameOrCode.Checked ? "Показывать имя стола" : "Показывать код стола";
            foreach (var control in pCenter.Controls)
            {
                if (control is Button)
                {
                    Button btn = (Button)control;
                    // Each button's Tag must be a MaketTable with Table set, as both
                    // AddButtonTable overloads arrange.
                    btn.Text = chbIsNameOrCode.Checked ? (btn.Tag as MaketTable).Table.DisplayName : (btn.Tag as MaketTable).Table.Code;
                }
            }
        }

        private void chbIsImageButton_Click(object sender, EventArgs e)
        {
            foreach (var control in pCenter.Controls)
            {
                if (control is Button)
                {
                    Button btn = (Button)control;

                    //ВКЛЮЧАЕТ ИЗОБРАЖЕНИЯ СТОЛОВ
                    switch (chbIsImageButton.Checked)
                    {
                        case true:

                            //УДАЛЯЕТ ТЕКУЩЕЕ ИЗОБРАЖЕНИЕ ДЛЯ СТОЛА
                            if (btn.BackgroundImage != null)
                            {
                                btn.BackgroundImage.Dispose();
                                btn.BackgroundImage = null;
                            }

                            btn.ForeColor = Color.DarkSlateGray; //МЕНЯЕТ ЦВЕТ ШРИФТА
                            // Every button gets the same four-seat picture here, whatever image
                            // was chosen earlier from the context menu.
                            btn.BackgroundImage = MaketImages.TableMaket_SquareSeat4White; //устанваливает изображение для стола
                            btn.BackColor = Color.Transparent;  //ВОЗВРАЩАЕТ ПРОЗРАЧНОСТЬ КНОПКЕ
                            btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(50, btn.BackColor);  //УСТАНАВЛИВАЕТ ЦВЕТ ПРИ НАВЕДЕНИИ НА ЭЛЕМЕНТ
                            btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(50, btn.BackColor);  //УСТАНАВЛИВАЕТ ЦВЕТ ПРИ НАЖАТИИ НА ЭЛЕМЕНТ

                            break;
                        case false:

                            //УДАЛЯЕТ ТЕКУЩЕЕ ИЗОБРАЖЕНИЕ ДЛЯ СТОЛА
                            if (btn.BackgroundImage != null)
                            {
                                btn.BackgroundImage.Dispose();
                                btn.BackgroundImage = null;
                            }

                            btn.ForeColor = Color.White; //МЕНЯЕТ ЦВЕТ ШРИФТА
                            btn.BackColor = Color.DarkOrange; //ВОЗВРАЩАЕТ ЦВЕТ КНОПКИ
                            // Leaving image mode uses hover and press colours with alpha 200,
                            // stronger than the 50 given when buttons are created.
                            btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, btn.BackColor);  //УСТАНАВЛИВАЕТ ЦВЕТ ПРИ НАВЕДЕНИИ НА ЭЛЕМЕНТ
                            btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(200, btn.BackColor);  //УСТАНАВЛИВАЕТ ЦВЕТ ПРИ НАЖАТИИ НА ЭЛЕМЕНТ


                            break;
                    }
                }
            }
        }

        private void tsmiDefaultSize_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripItem;
            if (!(cmsMain.SourceControl is Button)) { return; }
            Button button = (Button)cmsMain.SourceControl;
            button.Width = Convert.ToInt32(nudSizeDefaultWidth.Value);
            button.Height = Convert.ToInt32(nudSizeDefaultHeight.Value);

            tsmiSizeTableLast.Text = String.Format("Последний размер стола: {0}x{1}", button.Width, button.Height);
            tsmiSizeTableLast.Tag = String.Format($"{button.Width};{button.Height}");
        }
        #endregion

        /// <summary>
        /// УСТАНОВИТЬ ЦВЕТ КНОПОК
        /// </summary>
        private void btnTableColor_Click(object sender, EventArgs e)
        {
            // The colour applies only to plain buttons, so image mode refuses with a message.
            if (chbIsImageButton.Checked)
            {
                AppLogs.MessageLog("Цвет стола можно изменить только если не используется изображение для стола.", ELogStatus.Critical, true);
                return;
            }
            // The dialog starts at the current swatch colour, and the swatch button keeps the
            // colour that was picked.
            this.cdMain.Color = this.btnTableColor.BackColor;
            if (this.cdMain.ShowDialog(this) != DialogResult.OK) { return; }
            this.btnTableColor.BackColor = this.cdMain.Color;
            if (this.chbIsImageButton.Checked) { return; }
            // Recolours every table button of the current location, with alpha 200 hover and press
            // tints.
            foreach (var control in pCenter.Controls)
            {
                if (control is Button)
                {
                    Button btn = (Button)control;
                    btn.BackColor = this.cdMain.Color; //УСТАНАВЛИВАЕТ ЦВЕТ
                    btn.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, this.cdMain.Color);  //УСТАНАВЛИВАЕТ ЦВЕТ ПРИ НАВЕДЕНИИ НА ЭЛЕМЕНТ
                    btn.FlatAppearance.MouseDownBackColor = Color.FromArgb(200, this.cdMain.Color);  //УСТАНАВЛИВАЕТ ЦВЕТ ПРИ НАЖАТИИ НА ЭЛЕМЕНТ
                }
            }
        }

        private void tsmiImageTableChange_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item.Tag == null) { return; }
            if (!(cmsMain.SourceControl is Button)) { return; }
            // The item's Tag names the picture, for example "SquareSeat2", and goes to SetImage
            // with an empty third argument.
            MaketTable.SetImage((Button)cmsMain.SourceControl, item.Tag.ToString(), "");
        }
        #region --- РАЗМЕРЫ СТОЛОВ ---
        /// <summary>
        /// ЗАДАЕТ РАЗМЕР ПО УМОЛЧАНИЮ ВСЕЙ СХЕМЕ
        /// </summary>
        private void btnSizeForAll_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Вы действительно хотите установить размер по умолчанию для всех добавленных столов?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            // Resizes every table button of the current location. The new sizes reach the layouts
            // when Serializing copies them from the buttons.
            foreach (Control control in pCenter.Controls)
            {
                if (control is Button)
                {
                    Button btn = (Button)control;
                    btn.Width = Convert.ToInt32(nudSizeDefaultWidth.Value);
                    btn.Height = Convert.ToInt32(nudSizeDefaultHeight.Value);
                }
            }
        }

        private void tsmiRemoveTable_Click(object sender, EventArgs e)
        {
            // Confirmation comes before the source check, so the prompt also appears when the menu
            // was not opened on a button.
            if (MessageBox.Show("Вы действительно хотите удалить стол со схемы?", "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) { return; }
            if (!(cmsMain.SourceControl is Button)) { return; }
            Button btn = (Button)cmsMain.SourceControl;
            MaketTable maketTable = (MaketTable)btn.Tag;
            // Searches all layouts by table ID and removes only the first match, then takes the
            // button off the panel.
            foreach (Maket maket in makets)
            {
                MaketTable tbl = maket.Tables.FirstOrDefault(t => t.ID == maketTable.Table.ID);
                if (tbl != null)
                {
                    maket.Tables.Remove(tbl);
                    break;
                }
            }
            pCenter.Controls.Remove(btn);
        }
        #endregion
    }
        #endregion
}
