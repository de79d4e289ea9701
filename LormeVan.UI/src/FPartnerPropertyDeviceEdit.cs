/*
 * Shows a fixed dialog for editing the code and name of a PartnerProperty passed in by the caller.
 * The constructor copies both values into text boxes. Save, by button or F9, writes them back into
 * that same object and returns OK, while Close or Escape returns Cancel and leaves the object
 * untouched. KeyPreview lets the form's KeyDown see these keys before the focused text box does.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public class FPartnerPropertyDeviceEdit : ThemeForm
    {
        private readonly PartnerProperty property;
        private IContainer components;
        private TableLayoutPanel tlpForm;
        private KryptonGroupBox kgbName;
        private KryptonTextBox ktbName;
        private KryptonGroupBox kgbCode;
        private KryptonTextBox ktbCode;
        private FlowLayoutPanel flpTop;
        private KryptonButton kbSave;
        private KryptonButton kbClose;

        public FPartnerPropertyDeviceEdit(PartnerProperty property)
        {
            this.property = property;
            InitializeComponent();
            ktbCode.Text = property.Code;
            ktbName.Text = property.Name;

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(ktbName.Text))
            {
                // A blank or whitespace-only name keeps the dialog open and changes nothing on the
                // object.
                AppLogs.MessageLog("Поле название не заполнено", ELogStatus.Warning, true);
                return;
            }

            // Code is not checked and may be empty; its text box limits it to 10 characters.
            property.Code = ktbCode.Text;
            property.Name = ktbName.Text;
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
                case Keys.Escape:
                    // Null arguments are fine here because neither handler reads sender or e.
                    btnCancel_Click(null, null);
                    break;
                case Keys.F9:
                    btnSave_Click(null, null);
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FPartnerPropertyDeviceEdit));
            tlpForm = new TableLayoutPanel();
            kgbCode = new KryptonGroupBox();
            ktbCode = new KryptonTextBox();
            kgbName = new KryptonGroupBox();
            ktbName = new KryptonTextBox();
            flpTop = new FlowLayoutPanel();
            kbSave = new KryptonButton();
            kbClose = new KryptonButton();
            tlpForm.SuspendLayout();
            ((ISupportInitialize)kgbCode).BeginInit();
            ((ISupportInitialize)kgbCode.Panel).BeginInit();
            kgbCode.Panel.SuspendLayout();
            kgbCode.SuspendLayout();
            ((ISupportInitialize)kgbName).BeginInit();
            ((ISupportInitialize)kgbName.Panel).BeginInit();
            kgbName.Panel.SuspendLayout();
            kgbName.SuspendLayout();
            flpTop.SuspendLayout();
            SuspendLayout();
            // 
            // tlpForm
            // 
            tlpForm.ColumnCount = 2;
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tlpForm.Controls.Add(flpTop, 0, 0);
            tlpForm.Controls.Add(kgbCode, 0, 1);
            tlpForm.Controls.Add(kgbName, 1, 1);
            tlpForm.Dock = DockStyle.Fill;
            tlpForm.Location = new System.Drawing.Point(3, 0);
            tlpForm.Name = "tlpForm";
            tlpForm.RowCount = 3;
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 52F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tlpForm.Size = new System.Drawing.Size(456, 103);
            tlpForm.TabIndex = 0;
            // 
            // kgbCode
            // 
            kgbCode.Dock = DockStyle.Fill;
            kgbCode.Location = new System.Drawing.Point(3, 53);
            kgbCode.Panel.Controls.Add(ktbCode);
            kgbCode.Size = new System.Drawing.Size(134, 46);
            kgbCode.StateCommon.Back.Color1 = System.Drawing.Color.White;
            kgbCode.TabIndex = 1;
            kgbCode.Values.Heading = "Номер";
            // 
            // ktbCode
            // 
            ktbCode.Dock = DockStyle.Fill;
            ktbCode.Location = new System.Drawing.Point(0, 0);
            ktbCode.MaxLength = 10;
            ktbCode.Name = "ktbCode";
            ktbCode.Size = new System.Drawing.Size(130, 21);
            ktbCode.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            ktbCode.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            ktbCode.TabIndex = 0;
            // 
            // kgbName
            // 
            kgbName.Dock = DockStyle.Fill;
            kgbName.Location = new System.Drawing.Point(143, 53);
            kgbName.Panel.Controls.Add(ktbName);
            kgbName.Size = new System.Drawing.Size(310, 46);
            kgbName.StateCommon.Back.Color1 = System.Drawing.Color.White;
            kgbName.TabIndex = 0;
            kgbName.Values.Heading = "Наименование";
            // 
            // ktbName
            // 
            ktbName.Dock = DockStyle.Fill;
            ktbName.Location = new System.Drawing.Point(0, 0);
            ktbName.Name = "ktbName";
            ktbName.Size = new System.Drawing.Size(306, 21);
            ktbName.StateCommon.Border.Draw = Krypton.Toolkit.InheritBool.False;
            ktbName.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            ktbName.TabIndex = 1;
            // 
            // flpTop
            // 
            flpTop.BackColor = System.Drawing.Color.Transparent;
            tlpForm.SetColumnSpan(flpTop, 2);
            flpTop.Controls.Add(kbSave);
            flpTop.Controls.Add(kbClose);
            flpTop.Dock = DockStyle.Fill;
            flpTop.Location = new System.Drawing.Point(0, 0);
            flpTop.Margin = new Padding(0);
            flpTop.Name = "flpTop";
            flpTop.Size = new System.Drawing.Size(456, 50);
            flpTop.TabIndex = 78;
            // 
            // kbSave
            // 
            kbSave.Cursor = Cursors.Hand;
            kbSave.Location = new System.Drawing.Point(3, 3);
            kbSave.Name = "kbSave";
            kbSave.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            kbSave.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            kbSave.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSave.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.Size = new System.Drawing.Size(202, 44);
            kbSave.StateCommon.Back.Color1 = System.Drawing.Color.White;
            kbSave.StateCommon.Back.Color2 = System.Drawing.Color.White;
            kbSave.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbSave.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.StateCommon.Border.Rounding = 20F;
            kbSave.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbSave.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSave.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbSave.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbSave.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            kbSave.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbSave.StateTracking.Border.Rounding = 20F;
            kbSave.TabIndex = 21;
            kbSave.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            kbSave.Values.Image = Properties.Resources.btnSaveOK;
            kbSave.Values.Text = "Сохранить и закрыть";
            kbSave.Click += btnSave_Click;
            // 
            // kbClose
            // 
            kbClose.Cursor = Cursors.Hand;
            kbClose.DialogResult = DialogResult.Cancel;
            kbClose.Location = new System.Drawing.Point(211, 3);
            kbClose.Name = "kbClose";
            kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.OverrideDefault.Border.Rounding = 20F;
            kbClose.Size = new System.Drawing.Size(94, 44);
            kbClose.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateCommon.Border.Rounding = 20F;
            kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            kbClose.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            kbClose.StateTracking.Border.Rounding = 20F;
            kbClose.TabIndex = 22;
            kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            kbClose.Values.Text = "Закрыть";
            kbClose.Click += btnCancel_Click;
            // 
            // FPartnerPropertyDeviceEdit
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(462, 106);
            Controls.Add(tlpForm);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Segoe UI", 9F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FPartnerPropertyDeviceEdit";
            Padding = new Padding(3, 0, 3, 3);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Устройство";
            KeyDown += FPartnerPropertyAutoEdit_KeyDown;
            tlpForm.ResumeLayout(false);
            ((ISupportInitialize)kgbCode.Panel).EndInit();
            kgbCode.Panel.ResumeLayout(false);
            kgbCode.Panel.PerformLayout();
            ((ISupportInitialize)kgbCode).EndInit();
            kgbCode.ResumeLayout(false);
            ((ISupportInitialize)kgbName.Panel).EndInit();
            kgbName.Panel.ResumeLayout(false);
            kgbName.Panel.PerformLayout();
            ((ISupportInitialize)kgbName).EndInit();
            kgbName.ResumeLayout(false);
            flpTop.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
