using System.Linq;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;

namespace LormeVan.UI
{
    /// <summary>
    /// Остатки товара по объектам
    /// </summary>
    public partial class FQuantity : ThemeForm
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="good">Товар</param>
        /// <param name="attributeId">Характеристика</param>
        public FQuantity(Good_v3 good, int attributeId)
        {
            InitializeComponent();
            dgvQuantity.DataSource = GoodStore.Get(good.ID)
                .Where(s => s.AttributeID == attributeId)
                .Select(s => new { ObjectName = s.Object?.DisplayName, s.Quantity })
                .ToList();
        }
    }
}
