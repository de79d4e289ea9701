/*
 * Lets the user pick one of three note lists in a combo box, load it into a multiline text box,
 * edit it and save it back. Loading fills the shared `notes` field and locks the selector, and
 * Apply needs that field to be set. Apply rebuilds the list from the text lines and writes it to
 * the store chosen by the same index. Indexes 0 and 1 use Serializing_v2 keys, while index 2 uses
 * a single Configuration_v2 value.
 */
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LormeVan.UI
{
    /// <summary>Редактирование примечаний на фронте.</summary>
    public class FNotesEdit : ThemeForm
    {
        /// <summary>Хранилище примечаний.</summary>
        private SerializationData notes;

        private IContainer components;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private TableLayoutPanel tlpMain;
        private Panel pTop;
        private Label lblNote;
        private ComboBox cbNote;
        private TextBox tbNote;
        private FlowLayoutPanel flpTop;
        private Krypton.Toolkit.KryptonButton kbSave;
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonGroupBox kryptonGroupBox1;
        private Krypton.Toolkit.KryptonButton kbLoad;

        #region Конструкторы

        /// <summary>Конструктор классу.</summary>
        public FNotesEdit()
        {
		    InitializeComponent();

            // Added after InitializeComponent so it lands at index 2, after the two designer
            // items; case 2 in Apply and btnLoad_Click depends on this order.
            cbNote.Items.Add(Lang.УдалениеПозицииИзЧека);
        }

        #endregion

        #region Обработчики событий

        /// <summary>
        /// Wired to the save button; F9 in OnKeyDown reaches the same Apply.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) =>
            Apply();

        #endregion

        /// <summary>Вызов сохранения</summary>
        private void Apply()
        {
            // Nothing can be saved before a list is loaded.
            if (notes == null)
            {
                AppLogs.MessageLog(Lang.НетДанныхДляСохраненияВыполнитеЗагрузку, ELogStatus.Warning, true);
                return;
            }

            // The list is replaced, not merged, so a line deleted in the text box is gone after
            // saving.
            notes.FormNote.ListNotes.Clear();
            // Splitting on both characters turns "a\r\nb" into "a", "", "b"; the blank piece is
            // skipped, giving ["a", "b"].
            foreach (string item in tbNote.Text.Split('\n', '\r'))
            {
                // Whitespace-only lines are dropped and the others trimmed, so "  x " is saved as
                // "x".
                if (!string.IsNullOrWhiteSpace(item))
                    notes.FormNote.ListNotes.Add(item.Trim());
            }
            notes.FormNote.LastNote = string.Empty;
            switch (cbNote.SelectedIndex)
            {
                case 0:
                    Serializing_v2.SaveCommon("FNote", notes);
                    break;
                case 1:
                    // This key must match the one btnLoad_Click builds for index 1, or saving and
                    // loading use different lists.
                    Serializing_v2.SaveCommon($"FNote{ENoteType.PollClient.ToString()}", notes);
                    break;
                case 2:
                    // This list is stored as one ';'-joined value, e.g. ["x", "y"] becomes "x;y",
                    // so an entry containing ';' comes back as two entries on load.
                    Configuration_v2.AddUpdateCommon("DeletePositionNotes", string.Join(";", notes.FormNote.ListNotes));
                    break;
            }
            // Setting DialogResult closes a form shown with ShowDialog. It is reached only after
            // the write, so the early return above keeps the form open.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without writing; edits in the text box are discarded.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) =>
            DialogResult = DialogResult.Cancel;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base call comes first, so KeyDown subscribers still see every key before the
            // shortcuts here.
            base.OnKeyDown(e);

            // KeyPreview lets these keys work while the text box has focus.
            if (e.KeyCode == Keys.F9)
                this.Apply();
            else if (e.KeyCode == Keys.Escape)
                this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>Загрузка формы.</summary>
        private void FPricesGroups_Load(object sender, EventArgs e)
        {
            // Starts on the first list, so a load with no user choice reads the "FNote" key.
            this.cbNote.SelectedIndex = 0;
        }

        /// <summary>Загрузка примечаний из базы</summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // AppendLine puts each note on its own line and leaves a trailing line break; Apply
            // later drops the empty piece that break produces.
            var sb = new System.Text.StringBuilder();
            // Used for index 0 and for any index not matched below.
            var path = "FNote";

            switch (cbNote.SelectedIndex)
            {
                case 1:
                    path = $"FNote{ENoteType.PollClient.ToString()}";
                    break;
                case 2:
                    var deletePositionNotes = Configuration_v2.Get("DeletePositionNotes", 0);
                    // "NotConf" is read as no stored list; splitting the empty string then yields
                    // one empty entry, which Apply drops on save.
                    deletePositionNotes = deletePositionNotes.Equals("NotConf") ? string.Empty : deletePositionNotes;
                    // A fresh object is built here, so Apply finds `notes` set for this list too.
                    notes = new SerializationData { FormNote = new FormNote { ListNotes = new List<string>() } };
                    foreach (string item in deletePositionNotes.Split(';'))
                    {
                        sb.AppendLine(item);
                        notes.FormNote.ListNotes.Add(item);
                    }
                    tbNote.Text = sb.ToString();
                    cbNote.Enabled = false;
                    kbLoad.Enabled = false;
                    // Returns early so LoadCommon below is not called for the configuration-based
                    // list.
                    return;

                case 0:
                default:
                    break;
            }

            // LoadCommon returns false when nothing is stored under the key; `notes` is then
            // replaced below before use.
            if (!Serializing_v2.LoadCommon(path, out notes))
            {
                AppLogs.MessageLog(Lang.НетДанныхДляВыбранногоСправочника, ELogStatus.Warning, false);
                // A missing list starts empty, so saving creates it.
                notes = new SerializationData { FormNote = new FormNote { ListNotes = new List<string>() } };
            }
            // Writes one line per stored entry, in list order.
            notes.FormNote.ListNotes.ForEach(x => { sb.AppendLine(x); });
            tbNote.Text = sb.ToString();
            // Locking the choice keeps SelectedIndex on the list that was loaded, so Apply writes
            // back to the same key.
            cbNote.Enabled = false;
            kbLoad.Enabled = false;
        }

        /// <summary>
        /// Releases the designer container before the base form's own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a column layout: a 50-pixel button row on top, then a group box with the list
        /// selector and load button above the note text box. KeyPreview is set here, which the
        /// shortcuts in OnKeyDown need. cbNote gets its first two items here, ahead of the one the
        /// constructor adds.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FNotesEdit));
            this.tlpMain = new TableLayoutPanel();
            this.flpTop = new FlowLayoutPanel();
            this.tbNote = new TextBox();
            this.kbSave = new Krypton.Toolkit.KryptonButton();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kryptonGroupBox1 = new Krypton.Toolkit.KryptonGroupBox();
            this.pTop = new Panel();
            this.lblNote = new Label();
            this.cbNote = new ComboBox();
            this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            this.kbLoad = new Krypton.Toolkit.KryptonButton();
            this.tlpMain.SuspendLayout();
            this.flpTop.SuspendLayout();
            ((ISupportInitialize)this.kryptonGroupBox1).BeginInit();
            ((ISupportInitialize)this.kryptonGroupBox1.Panel).BeginInit();
            this.kryptonGroupBox1.Panel.SuspendLayout();
            this.kryptonGroupBox1.SuspendLayout();
            this.pTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 1;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.flpTop, 0, 0);
            this.tlpMain.Controls.Add(this.kryptonGroupBox1, 0, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(3, 0);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 2;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(347, 518);
            this.tlpMain.TabIndex = 14;
            // 
            // flpTop
            // 
            this.flpTop.BackColor = Color.Transparent;
            this.flpTop.Controls.Add(this.kbSave);
            this.flpTop.Controls.Add(this.kbClose);
            this.flpTop.Dock = DockStyle.Fill;
            this.flpTop.Location = new Point(0, 0);
            this.flpTop.Margin = new Padding(0);
            this.flpTop.Name = "flpTop";
            this.flpTop.Size = new Size(347, 50);
            this.flpTop.TabIndex = 77;
            // 
            // tbNote
            // 
            this.tbNote.BackColor = Color.White;
            this.tbNote.BorderStyle = BorderStyle.None;
            this.tbNote.Dock = DockStyle.Fill;
            this.tbNote.Location = new Point(0, 58);
            this.tbNote.Margin = new Padding(0);
            this.tbNote.Multiline = true;
            this.tbNote.Name = "tbNote";
            this.tbNote.Size = new Size(337, 398);
            this.tbNote.TabIndex = 15;
            // 
            // kbSave
            // 
            this.kbSave.Cursor = Cursors.Hand;
            this.kbSave.Location = new Point(3, 3);
            this.kbSave.Name = "kbSave";
            this.kbSave.OverrideDefault.Back.Color1 = Color.White;
            this.kbSave.OverrideDefault.Back.Color2 = Color.White;
            this.kbSave.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.Size = new Size(202, 44);
            this.kbSave.StateCommon.Back.Color1 = Color.White;
            this.kbSave.StateCommon.Back.Color2 = Color.White;
            this.kbSave.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Border.Rounding = 20F;
            this.kbSave.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbSave.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbSave.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbSave.StateTracking.Back.Color1 = Color.Transparent;
            this.kbSave.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Color1 = Color.DarkOrange;
            this.kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbSave.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbSave.StateTracking.Border.Rounding = 20F;
            this.kbSave.TabIndex = 21;
            this.kbSave.Values.Image = Properties.Resources.btnSaveOK;
            this.kbSave.Values.Text = "Сохранить и закрыть";
            this.kbSave.Click += new EventHandler(this.btnOK_Click);
            // 
            // kbClose
            // 
            this.kbClose.Cursor = Cursors.Hand;
            this.kbClose.Location = new Point(211, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = Color.Transparent;
            this.kbClose.OverrideDefault.Back.Color2 = Color.Transparent;
            this.kbClose.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.OverrideDefault.Border.Rounding = 20F;
            this.kbClose.Size = new Size(94, 44);
            this.kbClose.StateCommon.Back.Color1 = Color.Transparent;
            this.kbClose.StateCommon.Back.Color2 = Color.Transparent;
            this.kbClose.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbClose.StateTracking.Back.Color1 = Color.Transparent;
            this.kbClose.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Color1 = Color.Firebrick;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 22;
            this.kbClose.Values.Text = "Закрыть";
            this.kbClose.Click += new EventHandler(this.btnCancel_Click);
            // 
            // kryptonGroupBox1
            // 
            this.kryptonGroupBox1.CaptionStyle = Krypton.Toolkit.LabelStyle.GroupBoxCaption;
            this.kryptonGroupBox1.Dock = DockStyle.Fill;
            this.kryptonGroupBox1.GroupBackStyle = Krypton.Toolkit.PaletteBackStyle.ControlGroupBox;
            this.kryptonGroupBox1.GroupBorderStyle = Krypton.Toolkit.PaletteBorderStyle.ControlGroupBox;
            this.kryptonGroupBox1.Location = new Point(3, 53);
            this.kryptonGroupBox1.Name = "kryptonGroupBox1";
            this.kryptonGroupBox1.PaletteMode = Krypton.Toolkit.PaletteMode.Global;
            this.kryptonGroupBox1.Panel.Controls.Add(this.tbNote);
            this.kryptonGroupBox1.Panel.Controls.Add(this.pTop);
            this.kryptonGroupBox1.Size = new Size(341, 462);
            this.kryptonGroupBox1.TabIndex = 78;
            this.kryptonGroupBox1.Values.Heading = "";
            // 
            // pTop
            // 
            this.pTop.BackColor = Color.Transparent;
            this.pTop.Controls.Add(this.kbLoad);
            this.pTop.Controls.Add(this.lblNote);
            this.pTop.Controls.Add(this.cbNote);
            this.pTop.Dock = DockStyle.Top;
            this.pTop.Location = new Point(0, 0);
            this.pTop.Margin = new Padding(0);
            this.pTop.Name = "pTop";
            this.pTop.Size = new Size(337, 58);
            this.pTop.TabIndex = 14;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Font = new Font("Segoe UI Variable Display", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblNote.Location = new Point(3, 7);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(27, 16);
            this.lblNote.TabIndex = 1;
            this.lblNote.Text = "Тип";
            // 
            // cbNote
            // 
            this.cbNote.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbNote.FormattingEnabled = true;
            this.cbNote.Items.AddRange(new object[] {
            "Комментарий к позиции",
            "Опрос"});
            this.cbNote.Location = new Point(6, 26);
            this.cbNote.Name = "cbNote";
            this.cbNote.Size = new Size(194, 21);
            this.cbNote.TabIndex = 0;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "ID";
            this.dataGridViewTextBoxColumn1.HeaderText = "ID";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Visible = false;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Name";
            this.dataGridViewTextBoxColumn2.HeaderText = "Имя ценовой группы";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.Visible = false;
            // 
            // kbLoad
            // 
            this.kbLoad.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left)));
            this.kbLoad.Cursor = Cursors.Hand;
            this.kbLoad.Location = new Point(206, 7);
            this.kbLoad.Name = "kbLoad";
            this.kbLoad.OverrideDefault.Back.Color1 = Color.White;
            this.kbLoad.OverrideDefault.Back.Color2 = Color.White;
            this.kbLoad.OverrideDefault.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbLoad.OverrideDefault.Border.Color1 = Color.Gainsboro;
            this.kbLoad.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbLoad.OverrideDefault.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbLoad.Size = new Size(128, 44);
            this.kbLoad.StateCommon.Back.Color1 = Color.FromArgb(242, 242, 249);
            this.kbLoad.StateCommon.Back.Color2 = Color.FromArgb(242, 242, 249);
            this.kbLoad.StateCommon.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbLoad.StateCommon.Border.Color1 = Color.Gainsboro;
            this.kbLoad.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbLoad.StateCommon.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbLoad.StateCommon.Border.Rounding = 20F;
            this.kbLoad.StateCommon.Content.ShortText.Font = new Font("Segoe UI Variable Display", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.kbLoad.StateCommon.Content.ShortText.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbLoad.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbLoad.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbLoad.StateCommon.Content.ShortText.Trim = Krypton.Toolkit.PaletteTextTrim.Inherit;
            this.kbLoad.StateTracking.Back.Color1 = Color.Transparent;
            this.kbLoad.StateTracking.Back.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbLoad.StateTracking.Border.Color1 = Color.DarkOrange;
            this.kbLoad.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbLoad.StateTracking.Border.ImageStyle = Krypton.Toolkit.PaletteImageStyle.Inherit;
            this.kbLoad.StateTracking.Border.Rounding = 20F;
            this.kbLoad.TabIndex = 23;
            this.kbLoad.Values.Text = "Загрузить";
            this.kbLoad.Click += new EventHandler(this.btnLoad_Click);
            // 
            // FNotesEdit
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(242, 242, 249);
            this.ClientSize = new Size(353, 521);
            this.Controls.Add(this.tlpMain);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FNotesEdit";
            this.Padding = new Padding(3, 0, 3, 3);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Примечания в фронте";
            this.Load += new EventHandler(this.FPricesGroups_Load);
            this.tlpMain.ResumeLayout(false);
            this.flpTop.ResumeLayout(false);
            ((ISupportInitialize)this.kryptonGroupBox1.Panel).EndInit();
            this.kryptonGroupBox1.Panel.ResumeLayout(false);
            this.kryptonGroupBox1.Panel.PerformLayout();
            ((ISupportInitialize)this.kryptonGroupBox1).EndInit();
            this.kryptonGroupBox1.ResumeLayout(false);
            this.pTop.ResumeLayout(false);
            this.pTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
