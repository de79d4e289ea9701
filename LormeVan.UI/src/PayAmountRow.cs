/*
 * One payment line with a caption on the left and an amount box docked right.
 * ChequeCorrectionCard.AddPayment places these rows one under another, and ClearPayments removes
 * and disposes them. Keystrokes are filtered to digits and a single decimal separator.
 */
using System;
using System.Windows.Forms;
using LormeVan.BusinesLogic;

namespace LormeVan.UI
{
    public class PayAmountRow:UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtSum;

        public string Caption { get { return lblName.Text; } set { lblName.Text = value; } }
        public string Amount { get { return txtSum.Text; } set { txtSum.Text = value; } }
        /// <summary>
        /// Read-only boxes get a grey back color so they look disabled.
        /// </summary>
        public bool AmountReadOnly { get { return txtSum.ReadOnly; } set { txtSum.ReadOnly = value; txtSum.BackColor = value ? System.Drawing.Color.WhiteSmoke : System.Drawing.Color.White; } }

        /// <summary>
        /// Raised on every text change, including values set through Amount.
        /// </summary>
        public event EventHandler AmountEdited;

        public PayAmountRow()
        {
            InitializeComponent();
            txtSum.KeyPress += OnKeyPress;
            txtSum.TextChanged += delegate { if (AmountEdited != null) AmountEdited(this, EventArgs.Empty); };
        }

        /// <summary>
        /// Same rule as the card's price key filter: '.' or ',' becomes the separator from
        /// settings, ',' by default, and a second one is refused; any other key passes only if it
        /// is a digit or control key.
        /// </summary>
        private void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            char separator = ',';
            if (!string.IsNullOrEmpty(BusinesLogic.CurrentSettings_v2.Separator))
                separator = BusinesLogic.CurrentSettings_v2.Separator[0];
            if (e.KeyChar == '.' || e.KeyChar == ',')
            {
                e.KeyChar = separator;
                e.Handled = txtSum.Text.IndexOf(separator) >= 0;
                return;
            }
            e.Handled = !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The label fills whatever width the right-docked amount box leaves.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txtSum = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // lblName
            this.lblName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblName.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(360, 28);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Наличные";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // txtSum
            this.txtSum.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtSum.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.txtSum.Location = new System.Drawing.Point(360, 2);
            this.txtSum.Name = "txtSum";
            this.txtSum.Size = new System.Drawing.Size(110, 24);
            this.txtSum.TabIndex = 1;
            this.txtSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // PayAmountRow
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtSum);
            this.Font = new System.Drawing.Font("Century Gothic", 9F);
            this.Name = "PayAmountRow";
            this.Size = new System.Drawing.Size(470, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
