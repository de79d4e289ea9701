using System.Drawing;
using System.Windows.Forms;

namespace NortaDor
{
    /// <summary>
    /// Цвета и стили кнопок мастера конвертации (те же цвета, что в разметке FMain).
    /// </summary>
    public static class UiTheme
    {
        public static readonly Color Primary = Color.FromArgb(255, 106, 0);
        public static readonly Color PrimaryHover = Color.FromArgb(230, 95, 0);
        public static readonly Color Border = Color.FromArgb(170, 170, 176);
        public static readonly Color Text = Color.FromArgb(28, 28, 30);
        public static readonly Color Success = Color.FromArgb(34, 139, 70);
        public static readonly Color Danger = Color.FromArgb(200, 40, 40);

        /// <summary>
        /// Основная кнопка: оранжевая, белый текст.
        /// </summary>
        public static void ApplyPrimary(Button button)
        {
            Apply(button, Primary, Color.White, Primary, PrimaryHover);
        }

        /// <summary>
        /// Второстепенная кнопка: белая с серой рамкой.
        /// </summary>
        public static void ApplySecondary(Button button)
        {
            Apply(button, Color.White, Text, Border, Color.FromArgb(240, 240, 242));
        }

        /// <summary>
        /// Опасное действие (отмена идущей конвертации): красная, белый текст.
        /// </summary>
        public static void ApplyDanger(Button button)
        {
            Apply(button, Danger, Color.White, Danger, Color.FromArgb(170, 30, 30));
        }

        private static void Apply(Button button, Color back, Color fore, Color border, Color hover)
        {
            if (button == null)
                return;
            button.FlatStyle = FlatStyle.Flat;
            button.UseVisualStyleBackColor = false;
            button.BackColor = back;
            button.ForeColor = fore;
            button.FlatAppearance.BorderColor = border;
            button.FlatAppearance.BorderSize = border == back ? 0 : 1;
            button.FlatAppearance.MouseOverBackColor = hover;
            button.FlatAppearance.MouseDownBackColor = hover;
        }
    }
}
