/*
 * Provides a borderless, topmost wait dialog with an image docked left and a message label filling
 * the rest of the window. The index constructor makes Load pick an image and append a caption by
 * number, or use a plain loader when GlobalEvent.isSeriousMode is set. The message constructor
 * sets special mode instead: Load shows a fixed loader, replaces the label text and subscribes
 * OnProgressTextChanged, so later progress text from any thread lands in the label.
 * CloseLoadingForm undoes that subscription and ends ShowDialog through DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LormeVan.Resources;
using Images = ValsaVio.Properties.Resources;

namespace LormeVan
{
    public class FProcessView : Form
    {
        /// <summary>
        /// Set only by the message constructor; it makes Load take the progress-driven branch and
        /// return before the switch.
        /// </summary>
        private readonly bool isSpecialLoad = false;
        private readonly string message = string.Empty;
        /// <summary>
        /// Read only by Load's switch; it stays 0 under the message constructor, where that switch
        /// is never reached.
        /// </summary>
        private readonly int random;
        private const int CornerRadius = 20;

        /// <summary>
        /// Read in Load, so it has effect only when set before the form is shown, as the object
        /// initializer in ShowWithDataAsync does.
        /// </summary>
        public bool isSmallFont = false;

        private IContainer components;
        private Label lblMessage;
        private PictureBox pbLoadSpinner;

        public FProcessView(int imIndex, string message)
        {
            InitializeComponent();
            // An index of 0 means pick at random: Next(0, 7) yields 0 to 6, so case 0 is reached
            // only this way; 3 stays 3 and 99 stays 99.
            this.random = imIndex == 0 ? new Random().Next(0, 7) : imIndex;
            this.message = message;
        }

        public FProcessView(string message)
        {
            isSpecialLoad = true;
            InitializeComponent();
            this.message = message;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x20000; // CS_DROPSHADOW
                return cp;
            }
        }

        /// <summary>
        /// Raised through GlobalEvent from any thread. The label must be changed on the form's
        /// thread, which is reached by BeginInvoke, and BeginInvoke needs a handle, so text sent
        /// before the handle exists is dropped.
        /// </summary>
        private void OnProgressTextChanged(string text)
        {
            // если форма ещё не создала HandleCreated, то пропускаем
            if (!IsHandleCreated)
                return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action(() =>
                {
                    lblMessage.Text = text;
                    lblMessage.Refresh();
                }));
                return;
            }

            lblMessage.Text = text;
            lblMessage.Refresh();
        }

        public void CloseLoadingForm()
        {
            // The image is disposed and detached so the picture box never paints a disposed image.
            // Unsubscribing afterwards stops the static event from calling into a closed form or
            // keeping it alive, and is a no-op when Load never subscribed.
            if (pbLoadSpinner.Image != null)
            {
                pbLoadSpinner.Image.Dispose();
                pbLoadSpinner.Image = null;
            }

            GlobalEvent.ProgressTextChanged -= OnProgressTextChanged;

            // Under Mono another thread's modal card disables this form and makes itself the active
            // modal form, and Close is then ignored; the dialog result ends this form's ShowDialog.
            this.DialogResult = DialogResult.Cancel;
        }

        private void FProcessView_Load(object sender, EventArgs e)
        {
            if (isSmallFont)
                lblMessage.Font = new Font("Century Gothic", 8);
            else
                lblMessage.Font = new Font("Century Gothic", 12);

            if (isSpecialLoad)
            {
                pbLoadSpinner.Image = Images.Loader96;
                lblMessage.Text = message;
                GlobalEvent.ProgressTextChanged += OnProgressTextChanged;
                return;
            }

            if (GlobalEvent.isSeriousMode)
            {
                pbLoadSpinner.Image = Images.Loader96;
                // The text is appended on a new line; an empty or whitespace message gets the
                // default line instead.
                lblMessage.Text += string.IsNullOrWhiteSpace(message) ? "\nЗагрузка данных." : "\n" + message;
                return;
            }

            // Values other than 0 to 6 and 99 fall to default, which shows the same image and
            // caption as case 6.
            switch (random)
            {
                case 0:
                    pbLoadSpinner.Image = Images.Clock96;
                    lblMessage.Text += " " + Lang.РазбираемсяСоСтрелками;
                    break;
                case 1:
                    pbLoadSpinner.Image = Images.Moon96;
                    lblMessage.Text += " " + Lang.СчитаемЗвёзды;
                    break;
                case 2:
                    pbLoadSpinner.Image = Images.PaperBoat96;
                    lblMessage.Text += " " + Lang.ПускаемКораблики;
                    break;
                case 3:
                    pbLoadSpinner.Image = Images.Sunflower96;
                    lblMessage.Text += " " + Lang.Любуемся;
                    break;
                case 4:
                    pbLoadSpinner.Image = Images.Track96;
                    lblMessage.Text += " " + Lang.УжеВПути;
                    break;
                case 5:
                    pbLoadSpinner.Image = Images.Embryo96;
                    lblMessage.Text += " " + Lang.СтремимсяКЦели;
                    break;
                case 6:
                    pbLoadSpinner.Image = Images.Loader96;
                    lblMessage.Text += " " + Lang.ЗагружаемКакиеТоДанные;
                    break;
                case 99:
                    pbLoadSpinner.Image = Images.AlcoLoad96;
                    lblMessage.Text += " " + Lang.РазливаемПродукцию;
                    break;
                default:
                    pbLoadSpinner.Image = Images.Loader96;
                    lblMessage.Text += " " + Lang.ЗагружаемКакиеТоДанные;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FProcessView));
            lblMessage = new Label();
            pbLoadSpinner = new PictureBox();
            ((ISupportInitialize)pbLoadSpinner).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.BackColor = Color.White;
            lblMessage.Dock = DockStyle.Fill;
            lblMessage.Font = new Font("Century Gothic", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            lblMessage.Location = new Point(96, 0);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(173, 100);
            lblMessage.TabIndex = 0;
            lblMessage.Text = "Пожалуйста ждите.";
            lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pbLoadSpinner
            // 
            pbLoadSpinner.BackColor = Color.White;
            pbLoadSpinner.Dock = DockStyle.Left;
            pbLoadSpinner.Location = new Point(0, 0);
            pbLoadSpinner.Name = "pbLoadSpinner";
            pbLoadSpinner.Size = new Size(96, 100);
            pbLoadSpinner.SizeMode = PictureBoxSizeMode.CenterImage;
            pbLoadSpinner.TabIndex = 17;
            pbLoadSpinner.TabStop = false;
            // 
            // FProcessView
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(24, 24, 24);
            this.ClientSize = new Size(269, 100);
            this.ControlBox = false;
            this.Controls.Add(lblMessage);
            this.Controls.Add(pbLoadSpinner);
            this.DoubleBuffered = true;
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FProcessView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Загрузка данных";
            this.TopMost = true;
            this.Load += new EventHandler(FProcessView_Load);
            ((ISupportInitialize)pbLoadSpinner).EndInit();
            this.ResumeLayout(false);
        }
    }
}
