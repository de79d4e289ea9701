using System.Collections.Generic;

namespace LormeVan.BusinesLogic.Components
{
    /// <summary>
    /// Список с фильтрацией и сортировкой для справочников каталога (TeltaRexBindingList под именем справочников)
    /// </summary>
    public class FilteredBindingList<T> : TeltaRexBindingList<T>
    {
        public FilteredBindingList()
        {
        }

        public FilteredBindingList(IList<T> collection) : base(collection)
        {
        }
    }
}
