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
            // GoodStore.Get(goodId) adds the attributes together, so the stock of this attribute is read per object
            dgvQuantity.DataSource = TeltaRexData.Objects
                .Where(o => o.Status > 0)
                .Select(o => new { ObjectName = o.DisplayName, Quantity = GoodStore.Get(good.ID, attributeId, o.ID) })
                .ToList();
        }
    }
}
