/*
 * Records a favourited control and its grid placement. JSON skips both Control references, so only
 * the names, size, order, row, column and spans are saved, and the live controls have to be found
 * again by name after loading.
 */
using Newtonsoft.Json;
using System.Windows.Forms;

namespace ZalvaLio.Models
{
    /// <summary>
    /// Элемент формы, добавленный в избранное (сохраняется по именам элементов)
    /// </summary>
    public class FavoriteComponent
    {
        [JsonIgnore]
        public Control Child { get; set; }
        public string ChildName { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        [JsonIgnore]
        public Control Parent { get; set; }
        public string ParentName { get; set; }
        public int Order { get; set; }
        public int RowIndex { get; set; }
        public int ColumnIndex { get; set; }
        public int RowSpan { get; set; }
        public int ColumnSpan { get; set; }
    }
}
