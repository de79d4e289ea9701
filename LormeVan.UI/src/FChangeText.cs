/*
 * A modal dialog for editing one piece of text: the caller passes the starting text, shows the
 * form, and on an OK result reads CurrentText. The starting text is kept in CacheText, which fills
 * the editor and the label on load and replaces a blank entry on save. Save, Enter and F9 run
 * Apply, while Escape and Close cancel.
 */
using System;
using System.Windows.Forms;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    public partial class FChangeText : ThemeForm
    {
        public string CurrentText { get; set; }
        private string CacheText { get; set; }

        public FChangeText(string CurrentText, bool isSimpleText = false, string caption = "", string label = "")
        {
            this.CurrentText = CurrentText;
            this.CacheText = CurrentText;
            InitializeComponent();
            if (isSimpleText)
            {
                Text = string.IsNullOrWhiteSpace(caption) ? Resources.Lang.ИзменитьТекст : caption;
                kgbMain.Values.Heading = string.IsNullOrWhiteSpace(label) ? Resources.Lang.Текст : label;
                if (string.IsNullOrWhiteSpace(CurrentText))
                {
                    lblCacheText.Visible = false;
                    tlpForm.SetRowSpan(tbCurrentText, 2);
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Apply();
        }

        private void Apply()
        {
            // Whitespace-only input reverts to the starting text, so "  " with a start of "Bolt"
            // returns "Bolt".
            if (string.IsNullOrWhiteSpace(tbCurrentText.Text))
                tbCurrentText.Text = CacheText;
            CurrentText = tbCurrentText.Text;
            DialogResult = DialogResult.OK;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The form gets these keys before the text box because KeyPreview is set in the
            // designer.
            switch (e.KeyCode)
            {
                case Keys.Enter: Apply(); break;
                case Keys.Escape: DialogResult = DialogResult.Cancel; break;
                case Keys.F9: Apply(); break;
            }
        }

        private void FChangeText_Load(object sender, EventArgs e)
        {
            tbCurrentText.Text = CacheText;
            tbCurrentText.SelectionStart = CacheText.Length;
            if (CacheText.Length == 0) tbCurrentText.Select();
            lblCacheText.Text = CacheText;
        }
    }
}
