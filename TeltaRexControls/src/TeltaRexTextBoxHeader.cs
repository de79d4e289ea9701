/*
 * A composite input control: a fixed-height label sits on top, a borderless text box sits below
 * it, and the control itself draws a one-pixel frame whose colour depends on whether the inner
 * text box has focus. Most public properties pass straight through to the label or the text box.
 * The outer control keeps only the two border colours as its own state. Focus and click requests
 * on the outer control are handed on to the inner text box, and layout stretches the box over the
 * remaining height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TeltaRexControls
{
    /// <summary>
    /// Поле ввода с заголовком над ним (заголовок - TextPreview, текст - Text)
    /// </summary>
    public class TeltaRexTextBoxHeader : UserControl
    {
        private readonly Label lblHeader = new Label();
        private readonly TextBox tbInput = new TextBox();
        private Color borderColor = Color.DarkGray;
        private Color borderColorNotActive = Color.DarkGray;

        public TeltaRexTextBoxHeader()
        {
            lblHeader.Dock = DockStyle.Top;
            lblHeader.AutoSize = false;
            lblHeader.Height = 16;
            lblHeader.ForeColor = Color.DimGray;
            tbInput.Dock = DockStyle.Top;
            tbInput.BorderStyle = BorderStyle.None;
            // Raising the inner box's TextChanged as this control's own lets subscribers to this
            // control see typing, because Text itself lives in the inner box.
            tbInput.TextChanged += (s, e) => OnTextChanged(e);
            // Repaint on every focus change so that OnPaint picks the active or inactive border
            // colour.
            tbInput.GotFocus += (s, e) => Invalidate();
            tbInput.LostFocus += (s, e) => Invalidate();
            // The 2-pixel padding keeps the docked children clear of the 1-pixel frame drawn in
            // OnPaint.
            Padding = new Padding(2);
            // Docking is applied from the last-added control backwards, so lblHeader (added
            // second) takes the top edge first and tbInput is docked beneath it.
            Controls.Add(tbInput);
            Controls.Add(lblHeader);
        }

        /// <summary>
        /// Текст поля ввода
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return tbInput.Text; }
            set { tbInput.Text = value; }
        }

        /// <summary>
        /// Текст поля ввода
        /// </summary>
        public string TextInput
        {
            get { return tbInput.Text; }
            set { tbInput.Text = value; }
        }

        /// <summary>
        /// Заголовок над полем ввода
        /// </summary>
        public string TextPreview
        {
            get { return lblHeader.Text; }
            set { lblHeader.Text = value; }
        }

        /// <summary>
        /// Шрифт заголовка
        /// </summary>
        public Font FontTextPreview
        {
            get { return lblHeader.Font; }
            set { lblHeader.Font = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            // Only the input box gets the font explicitly; the header follows the control's font
            // through ambient inheritance only until FontTextPreview gives it its own.
            set { base.Font = value; tbInput.Font = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            // The text box keeps its own default background unless set here, so the borderless box
            // is painted in the control's colour to blend in.
            set { base.BackColor = value; tbInput.BackColor = value; }
        }

        /// <summary>
        /// Цвет рамки, когда поле в фокусе
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Цвет рамки, когда поле не в фокусе
        /// </summary>
        public Color BorderColorNotActive
        {
            get { return borderColorNotActive; }
            set { borderColorNotActive = value; Invalidate(); }
        }

        public bool ReadOnly
        {
            get { return tbInput.ReadOnly; }
            set { tbInput.ReadOnly = value; }
        }

        public bool UseSystemPasswordChar
        {
            get { return tbInput.UseSystemPasswordChar; }
            set { tbInput.UseSystemPasswordChar = value; }
        }

        public int SelectionStart
        {
            get { return tbInput.SelectionStart; }
            set { tbInput.SelectionStart = value; }
        }

        public void Clear()
        {
            tbInput.Clear();
        }

        /// <summary>
        /// Переводит поле в режим ввода, как щелчок мышью
        /// </summary>
        public void PerformMouseClick()
        {
            // Raises this control's MouseClick with a synthetic single left click at (0,0), so
            // MouseClick subscribers run as for a real click, then moves the caret into the input.
            OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            tbInput.Focus();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus given to the outer control is passed on, so tabbing onto it lands in the text
            // box.
            tbInput.Focus();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The box fills the height under the header inside the padding, but never goes below
            // its preferred height; e.g. Height 50, header 16, padding 2+2 gives 30, kept if the
            // preferred height is 23.
            tbInput.Height = Math.Max(tbInput.PreferredHeight, Height - lblHeader.Height - Padding.Vertical);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Both colours default to DarkGray, so focus changes show no visible difference until
            // one of them is set.
            using (Pen pen = new Pen(tbInput.Focused ? borderColor : borderColorNotActive))
            {
                // A 1-pixel pen draws a rectangle one pixel wider and taller than the given size,
                // so Width-1 and Height-1 keep the right and bottom edges inside the control.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }
    }
}
