using System.Collections.Generic;

namespace ZalvaLio.Models
{
    /// <summary>
    /// Tree node for a menu, where each item can hold child items; the constructor creates an empty
    /// Items list so children can be added at once.
    /// </summary>
    public class MenuGUI
    {
        public MenuGUI()
        {
            Items = new List<MenuGUI>();
        }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool IsVisible { get; set; }
        public List<MenuGUI> Items { get; set; }
    }
}
