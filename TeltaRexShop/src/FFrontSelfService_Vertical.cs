using System.Windows.Forms;

namespace LormeVan
{
    /// <summary>
    /// Касса самообслуживания для вертикального экрана: корзина сверху, итог и оплата снизу
    /// </summary>
    public class FFrontSelfService_Vertical : FFrontSelfService
    {
        public FFrontSelfService_Vertical() : base("FFrontSelfService_Vertical")
        {
        }

        protected override void CreateControls()
        {
            base.CreateControls();
            // Правая панель уходит вниз, во всю ширину экрана
            Control pRight = btnPay.Parent;
            pRight.Dock = DockStyle.Bottom;
            pRight.Height = 420;
        }
    }
}
