/*
 * Shows the newest log file from the application's Logs folder in a read-only FastColoredTextBox
 * and colours its lines by level. The constructor builds the folder path, creates the controls,
 * hooks the colouring handler and then starts the load. The load assigns the file text, which
 * raises TextChanged, and the handler styles the changed range. Toolbar buttons open the folder in
 * Explorer or page the view up and down by sending keys to the box, and Escape closes the window.
 */
using FastColoredTextBoxNS;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace LormeVan.UI
{
    /// <summary>
    /// Read-only journal window that loads the newest .log file from the log folder and colours its
    /// lines by level.
    /// </summary>
    public class FLogViewer : Components.ThemeForm
    {
        /// <summary>
        /// Set once in the constructor and shared by the file load and the open-folder button.
        /// </summary>
        string pathApp;

        public FLogViewer()
        {
            // The path is joined without a separator, so PathDataApp must already end with one.
            pathApp = BusinesLogic.Paths.PathDataApp + @"Logs";

            InitializeComponent();

            // Must be subscribed before OpenLastFile, because assigning the loaded text raises
            // TextChanged and that is what colours it.
            rtbLog.TextChanged += RtbLog_TextChanged;

            // Runs synchronously up to its first await, so the title is already updated when the
            // constructor returns, while the text arrives later on the UI thread.
            OpenLastFile();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The base handler runs first, then Escape closes the form whichever control has
            // focus.
            base.OnKeyDown(e);

            // This only sees Escape before the text box does because KeyPreview is set on the
            // form.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private async void OpenLastFile()
        {
            try
            {

                var dirInfo = new DirectoryInfo(pathApp);
                var logFiles = dirInfo.GetFiles("*.log");

                // With no log files the box stays empty and the title is unchanged. A missing
                // folder throws and lands in the catch below.
                if (logFiles.Length == 0)
                {
                    return;
                }

                // Picks by last write time, not by name: with a.log and b.log, whichever was
                // written to last is shown.
                var lastFile = logFiles.OrderByDescending(f => f.LastWriteTime).FirstOrDefault();

                if (lastFile == null)
                {
                    return;
                }

                this.Text += ": " + lastFile.Name;
                rtbLog.Language = Language.HTML;

                // ReadWrite sharing lets the file open while the logger still holds it for
                // writing.
                using (var fs = new FileStream(lastFile.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var sr = new StreamReader(fs, System.Text.Encoding.UTF8))
                    {
                        // The read does not block the window. Assigning Text replaces any earlier
                        // content and raises TextChanged over the whole text.
                        rtbLog.Text = await sr.ReadToEndAsync();
                        // Caret and scroll both go to the end so the newest entries are visible.
                        rtbLog.SelectionStart = this.rtbLog.TextLength;
                        rtbLog.GoEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a missing Logs folder or an unreadable file, ends here.
                // The box then holds only this message, which passes through the same colouring
                // handler but contains no level keyword.
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
                rtbLog.Text = "Ошибка загрузки лог файла.";
            }
        }

        private void RtbLog_TextChanged(object sender, TextChangedEventArgs e)
        {
            // ERROR text gets the red style, WARN the blue one and INFO gray, as the SetStyle
            // calls below pair them.
            var errorStyle = new TextStyle(Brushes.Blue, null, FontStyle.Regular);
            var warnStyle = new TextStyle(Brushes.Red, null, FontStyle.Regular);
            var negativeStyle = new TextStyle(Brushes.Gray, null, FontStyle.Regular);

            // Each pattern styles from line start through the keyword; "12:00 INFO start" styles
            // only "12:00 INFO".
            e.ChangedRange.SetStyle(warnStyle, @"^(.*ERROR)", RegexOptions.Multiline);
            // Unlike the ERROR pattern this one has no ^, but .* cannot cross a line end, so a
            // match still starts where the line starts. Being greedy, "a WARN b WARN" is styled up
            // to the second WARN.
            e.ChangedRange.SetStyle(errorStyle, @"(.*WARN)", RegexOptions.Multiline);
            e.ChangedRange.SetStyle(negativeStyle, @"(.*INFO)", RegexOptions.Multiline);
        }

        private void btnOpenFolder_Click(object sender, EventArgs e)
        {
            // Starts Explorer with the Logs folder path as its argument.
            System.Diagnostics.Process.Start("explorer", pathApp);
        }

        private void btnKeyUp_Click(object sender, EventArgs e)
        {
            // SendKeys goes to the focused control, so the box takes focus first.
            rtbLog.Select();
            SendKeys.Send("{PGUP}");
        }

        private void btnKeyDown_Click(object sender, EventArgs e)
        {
            rtbLog.Select();
            // Same focus-then-send order as the page-up button.
            SendKeys.Send("{PGDN}");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so it is only null if disposal happens
            // before that runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FLogViewer));
            this.rtbLog = new FastColoredTextBoxNS.FastColoredTextBox();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.tlpTop = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.kbClose = new Krypton.Toolkit.KryptonButton();
            this.kbOpenFolder = new Krypton.Toolkit.KryptonButton();
            this.flpSpecial = new System.Windows.Forms.FlowLayoutPanel();
            this.kbKeyDown = new Krypton.Toolkit.KryptonButton();
            this.kbKeyUp = new Krypton.Toolkit.KryptonButton();
            this.kgMain = new Krypton.Toolkit.KryptonGroup();
            ((System.ComponentModel.ISupportInitialize)(this.rtbLog)).BeginInit();
            this.tlpForm.SuspendLayout();
            this.tlpTop.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.flpSpecial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).BeginInit();
            this.kgMain.Panel.SuspendLayout();
            this.kgMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbLog
            // 
            this.rtbLog.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.rtbLog.AutoIndentCharsPatterns = "^\\s*[\\w\\.]+(\\s\\w+)?\\s*(?<range>=)\\s*(?<range>[^;=]+);\n^\\s*(case|default)\\s*[^:]*" +
    "(?<range>:)\\s*(?<range>[^;]+);";
            this.rtbLog.AutoScrollMinSize = new System.Drawing.Size(0, 15);
            this.rtbLog.BackBrush = null;
            this.rtbLog.CharHeight = 15;
            this.rtbLog.CharWidth = 7;
            this.rtbLog.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.rtbLog.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.rtbLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbLog.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.rtbLog.IsReplaceMode = false;
            this.rtbLog.Location = new System.Drawing.Point(0, 0);
            this.rtbLog.Margin = new System.Windows.Forms.Padding(0);
            this.rtbLog.Name = "rtbLog";
            this.rtbLog.Paddings = new System.Windows.Forms.Padding(0);
            this.rtbLog.ReadOnly = true;
            this.rtbLog.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.rtbLog.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("rtbLog.ServiceColors")));
            this.rtbLog.Size = new System.Drawing.Size(784, 387);
            this.rtbLog.TabIndex = 14;
            this.rtbLog.WordWrap = true;
            this.rtbLog.Zoom = 100;
            // 
            // tlpForm
            // 
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.tlpTop, 0, 0);
            this.tlpForm.Controls.Add(this.kgMain, 0, 1);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(3, 0);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 2;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpForm.Size = new System.Drawing.Size(794, 447);
            this.tlpForm.TabIndex = 15;
            // 
            // tlpTop
            // 
            this.tlpTop.ColumnCount = 2;
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 280F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpTop.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tlpTop.Controls.Add(this.flpSpecial, 1, 0);
            this.tlpTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpTop.Location = new System.Drawing.Point(0, 0);
            this.tlpTop.Margin = new System.Windows.Forms.Padding(0);
            this.tlpTop.Name = "tlpTop";
            this.tlpTop.RowCount = 1;
            this.tlpTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpTop.Size = new System.Drawing.Size(794, 50);
            this.tlpTop.TabIndex = 106;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.Controls.Add(this.kbClose);
            this.flowLayoutPanel1.Controls.Add(this.kbOpenFolder);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(280, 50);
            this.flowLayoutPanel1.TabIndex = 104;
            // 
            // kbClose
            // 
            this.kbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.kbClose.Location = new System.Drawing.Point(3, 3);
            this.kbClose.Name = "kbClose";
            this.kbClose.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbClose.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbClose.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.Size = new System.Drawing.Size(202, 44);
            this.kbClose.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbClose.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbClose.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbClose.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateCommon.Border.Rounding = 20F;
            this.kbClose.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbClose.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbClose.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbClose.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbClose.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbClose.StateTracking.Border.Rounding = 20F;
            this.kbClose.TabIndex = 28;
            this.kbClose.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbClose.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbClose.Values.Image")));
            this.kbClose.Values.Text = "Закрыть";
            // 
            // kbOpenFolder
            // 
            this.kbOpenFolder.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbOpenFolder.Location = new System.Drawing.Point(211, 3);
            this.kbOpenFolder.Name = "kbOpenFolder";
            this.kbOpenFolder.OverrideDefault.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbOpenFolder.OverrideDefault.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbOpenFolder.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbOpenFolder.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbOpenFolder.OverrideDefault.Border.Rounding = 20F;
            this.kbOpenFolder.Size = new System.Drawing.Size(44, 44);
            this.kbOpenFolder.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbOpenFolder.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.kbOpenFolder.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbOpenFolder.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbOpenFolder.StateCommon.Border.Rounding = 20F;
            this.kbOpenFolder.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbOpenFolder.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbOpenFolder.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbOpenFolder.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbOpenFolder.StateTracking.Border.Color1 = System.Drawing.Color.Firebrick;
            this.kbOpenFolder.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbOpenFolder.StateTracking.Border.Rounding = 20F;
            this.kbOpenFolder.TabIndex = 27;
            this.kbOpenFolder.Tag = "";
            this.kbOpenFolder.ToolTipValues.Description = "";
            this.kbOpenFolder.ToolTipValues.EnableToolTips = true;
            this.kbOpenFolder.ToolTipValues.Heading = "Папка с логами";
            this.kbOpenFolder.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbOpenFolder.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbOpenFolder.Values.Image")));
            this.kbOpenFolder.Values.Text = "";
            this.kbOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // flpSpecial
            // 
            this.flpSpecial.Controls.Add(this.kbKeyDown);
            this.flpSpecial.Controls.Add(this.kbKeyUp);
            this.flpSpecial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSpecial.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flpSpecial.Location = new System.Drawing.Point(280, 0);
            this.flpSpecial.Margin = new System.Windows.Forms.Padding(0);
            this.flpSpecial.Name = "flpSpecial";
            this.flpSpecial.Size = new System.Drawing.Size(514, 50);
            this.flpSpecial.TabIndex = 106;
            // 
            // kbKeyDown
            // 
            this.kbKeyDown.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbKeyDown.Location = new System.Drawing.Point(467, 3);
            this.kbKeyDown.Name = "kbKeyDown";
            this.kbKeyDown.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbKeyDown.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbKeyDown.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbKeyDown.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbKeyDown.Size = new System.Drawing.Size(44, 44);
            this.kbKeyDown.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbKeyDown.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbKeyDown.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbKeyDown.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbKeyDown.StateCommon.Border.Rounding = 20F;
            this.kbKeyDown.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbKeyDown.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbKeyDown.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbKeyDown.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbKeyDown.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbKeyDown.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbKeyDown.StateTracking.Border.Rounding = 20F;
            this.kbKeyDown.TabIndex = 110;
            this.kbKeyDown.Tag = "Изменить";
            this.kbKeyDown.ToolTipValues.Description = "";
            this.kbKeyDown.ToolTipValues.Heading = "";
            this.kbKeyDown.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbKeyDown.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbKeyDown.Values.Image")));
            this.kbKeyDown.Values.Text = "";
            this.kbKeyDown.Click += new System.EventHandler(this.btnKeyDown_Click);
            // 
            // kbKeyUp
            // 
            this.kbKeyUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.kbKeyUp.Location = new System.Drawing.Point(417, 3);
            this.kbKeyUp.Name = "kbKeyUp";
            this.kbKeyUp.OverrideDefault.Back.Color1 = System.Drawing.Color.White;
            this.kbKeyUp.OverrideDefault.Back.Color2 = System.Drawing.Color.White;
            this.kbKeyUp.OverrideDefault.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbKeyUp.OverrideDefault.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbKeyUp.Size = new System.Drawing.Size(44, 44);
            this.kbKeyUp.StateCommon.Back.Color1 = System.Drawing.Color.White;
            this.kbKeyUp.StateCommon.Back.Color2 = System.Drawing.Color.White;
            this.kbKeyUp.StateCommon.Border.Color1 = System.Drawing.Color.Gainsboro;
            this.kbKeyUp.StateCommon.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbKeyUp.StateCommon.Border.Rounding = 20F;
            this.kbKeyUp.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Segoe UI Variable Display", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.kbKeyUp.StateCommon.Content.ShortText.TextH = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbKeyUp.StateCommon.Content.ShortText.TextV = Krypton.Toolkit.PaletteRelativeAlign.Center;
            this.kbKeyUp.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.kbKeyUp.StateTracking.Border.Color1 = System.Drawing.Color.DarkOrange;
            this.kbKeyUp.StateTracking.Border.DrawBorders = Krypton.Toolkit.PaletteDrawBorders.All;
            this.kbKeyUp.StateTracking.Border.Rounding = 20F;
            this.kbKeyUp.TabIndex = 111;
            this.kbKeyUp.Tag = "Изменить";
            this.kbKeyUp.ToolTipValues.Description = "";
            this.kbKeyUp.ToolTipValues.Heading = "";
            this.kbKeyUp.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kbKeyUp.Values.Image = ((System.Drawing.Image)(resources.GetObject("kbKeyUp.Values.Image")));
            this.kbKeyUp.Values.Text = "";
            this.kbKeyUp.Click += new System.EventHandler(this.btnKeyUp_Click);
            // 
            // kgMain
            // 
            this.kgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kgMain.Location = new System.Drawing.Point(3, 53);
            this.kgMain.Panel.Controls.Add(this.rtbLog);
            this.kgMain.Size = new System.Drawing.Size(788, 391);
            this.kgMain.StateCommon.Border.Rounding = 4F;
            this.kgMain.TabIndex = 107;
            // 
            // FLogViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.tlpForm);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FLogViewer";
            this.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Журнал событий";
            ((System.ComponentModel.ISupportInitialize)(this.rtbLog)).EndInit();
            this.tlpForm.ResumeLayout(false);
            this.tlpTop.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flpSpecial.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain.Panel)).EndInit();
            this.kgMain.Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kgMain)).EndInit();
            this.kgMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private FastColoredTextBoxNS.FastColoredTextBox rtbLog;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.TableLayoutPanel tlpTop;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flpSpecial;
        private Krypton.Toolkit.KryptonButton kbKeyDown;
        private Krypton.Toolkit.KryptonButton kbOpenFolder;
        /// <summary>
        /// It has no Click handler. It closes the form through its DialogResult of Cancel, which
        /// takes effect when the form is shown as a dialog.
        /// </summary>
        private Krypton.Toolkit.KryptonButton kbClose;
        private Krypton.Toolkit.KryptonButton kbKeyUp;
        private Krypton.Toolkit.KryptonGroup kgMain;
    }
}
