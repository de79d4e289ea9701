/*
 * Shows one image in a full-window zoomed picture box and closes the form when Escape is pressed.
 */
using System.Drawing;
using System.Windows.Forms;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Просмотр изображения
    /// </summary>
    public partial class FImageShow : ThemeForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="image">Изображение</param>
        public FImageShow(Image image)
        {
            InitializeComponent();
            pbImage.Image = image;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // KeyPreview is set in the designer, so Escape reaches the form even while a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
    }
}
