/*
 * Wraps a TemplateFilters object for binding, writing every edit straight into it and raising
 * change notifications, including the Show* flags that decide which editor sections are visible.
 * Changing Type runs ApplyPreset, which resets fields that do not belong to the new type. For a
 * new filter every such field is cleared; for an existing one only blank fields are normalized to
 * empty, so entered content survives a type switch. Visibility depends on both the type and the
 * field contents, so every text setter re-raises it.
 */
using System.Collections.ObjectModel;

namespace ReportEditor_v2
{
    public sealed class FilterEditorWorkingViewModel : NotifyBase
    {
        /// <summary>
        /// Selects aggressive clearing in ApplyPreset for the whole lifetime of this instance.
        /// </summary>
        private readonly bool _isNew;
        private ComboFilter? _selectedComboItem;

        public FilterEditorWorkingViewModel(TemplateFilters filter, ObservableCollection<TemplateEditorViewModel.Option<int>> options, bool isNew)
        {
            Filter = filter;
            FilterTypeOptions = options;
            _isNew = isNew;
            if (_isNew)
            {
                // Old and new type are the same here, so the call only trims the fresh filter down
                // to the fields its initial type uses.
                ApplyPreset(Filter.Type, Filter.Type);
                RaiseVisibility();
            }
        }

        public TemplateFilters Filter { get; }
        public ObservableCollection<TemplateEditorViewModel.Option<int>> FilterTypeOptions { get; }

        public string Name
        {
            get => Filter.Name;
            set { Filter.Name = value; Raise(nameof(Name)); }
        }

        public string CaptionValue
        {
            get => Filter.CaptionValue;
            set { Filter.CaptionValue = value; Raise(nameof(CaptionValue)); }
        }

        public bool IsRequiredField
        {
            get => Filter.IsRequiredField;
            set { Filter.IsRequiredField = value; Raise(nameof(IsRequiredField)); }
        }

        public RepLanguage GetCaptionLanguage() => Filter.GetCaptionLanguage();
        public void SetCaptionLanguage(RepLanguage lang)
        {
            Filter.SetCaptionLanguage(lang);
            Raise(nameof(CaptionValue));
        }

        public TeltaRexBindingList<ComboFilter> ComboFilter
        {
            get
            {
                // Lazily creates the list on first read, so binding to this property leaves
                // Filter.ComboFilter non-null. ShowComboFilter reads Filter.ComboFilter directly
                // to avoid that.
                if (Filter.ComboFilter == null)
                    Filter.ComboFilter = new TeltaRexBindingList<ComboFilter>();
                return Filter.ComboFilter;
            }
        }
        public ComboFilter? SelectedComboItem { get => _selectedComboItem; set => SetField(ref _selectedComboItem, value); }

        /// <summary>
        /// A null list makes the lifted comparison false, so the section shows for type 8 or
        /// whenever items already exist.
        /// </summary>
        public bool ShowComboFilter => Type == 8 || (Filter.ComboFilter?.Count > 0);
        public bool ShowQuery => Type == 9 || !string.IsNullOrWhiteSpace(Query);
        public bool ShowSelectGroupBy => Type >= 11 || !string.IsNullOrWhiteSpace(Select) || !string.IsNullOrWhiteSpace(GroupBy);
        public bool ShowValueQuery => !string.IsNullOrWhiteSpace(ValueQuery);
        /// <summary>
        /// Value fields are hidden only when the type is 8 and both Value and ValuePostgres are
        /// blank.
        /// </summary>
        public bool ShowValue => !string.IsNullOrWhiteSpace(Value) || !string.IsNullOrWhiteSpace(ValuePostgres) || Type != 8;
        public bool ShowValuePostgres => ShowValue;

        public void AddComboItem()
        {
            var item = new ComboFilter { Name = "Новый", Value = "", ValuePostgres = "" };
            ComboFilter.Add(item);
            // Selects the new item and re-raises ShowComboFilter, since the item count just
            // changed.
            SelectedComboItem = item;
            Raise(nameof(ShowComboFilter));
        }

        public void RemoveSelectedComboItem()
        {
            if (SelectedComboItem == null) return;
            ComboFilter.Remove(SelectedComboItem);
            SelectedComboItem = null;
            Raise(nameof(ShowComboFilter));
        }

        private void RaiseVisibility()
        {
            Raise(nameof(ShowComboFilter));
            Raise(nameof(ShowQuery));
            Raise(nameof(ShowSelectGroupBy));
            Raise(nameof(ShowValueQuery));
            Raise(nameof(ShowValue));
            Raise(nameof(ShowValuePostgres));
        }

        public int Type
        {
            get => Filter.Type;
            set
            {
                int old = Filter.Type;
                Filter.Type = value;
                // Filter.Type is stored first, then the preset adjusts the other fields, and
                // visibility is raised last so it reflects both.
                ApplyPreset(old, value);
                Raise(nameof(Type));
                RaiseVisibility();
            }
        }

        private void ApplyPreset(int oldType, int newType)
        {
            bool aggressive = _isNew;
            // Example: an existing filter with Value "abc" switched to type 9 gets false here, so
            // the value stays. A new filter gets true, and Value becomes empty.
            bool ShouldClear(string? s) => aggressive || string.IsNullOrWhiteSpace(s);

            if (newType == 8)
            {
                // комбо
                if (ShouldClear(Filter.Value)) Filter.Value = string.Empty;
                if (ShouldClear(Filter.ValuePostgres)) Filter.ValuePostgres = string.Empty;
                if (ShouldClear(Filter.Query)) Filter.Query = string.Empty;
                if (ShouldClear(Filter.ValueQuery)) Filter.ValueQuery = string.Empty;
                if (ShouldClear(Filter.Select)) Filter.Select = string.Empty;
                if (ShouldClear(Filter.GroupBy)) Filter.GroupBy = string.Empty;
                Filter.ComboFilter ??= new TeltaRexBindingList<ComboFilter>();
            }
            else if (newType == 9)
            {
                // SQL
                if (Filter.ComboFilter != null && (aggressive || Filter.ComboFilter.Count == 0))
                    Filter.ComboFilter = null;
                if (ShouldClear(Filter.Value)) Filter.Value = string.Empty;
                if (ShouldClear(Filter.ValuePostgres)) Filter.ValuePostgres = string.Empty;
                if (ShouldClear(Filter.ValueQuery)) Filter.ValueQuery = string.Empty;
                if (ShouldClear(Filter.Select)) Filter.Select = string.Empty;
                if (ShouldClear(Filter.GroupBy)) Filter.GroupBy = string.Empty;
            }
            else
            {
                // обычное значение — убираем комбо, query, select/groupby
                if (Filter.ComboFilter != null && (aggressive || Filter.ComboFilter.Count == 0))
                    Filter.ComboFilter = null;
                if (ShouldClear(Filter.Query)) Filter.Query = string.Empty;
                if (ShouldClear(Filter.ValueQuery)) Filter.ValueQuery = string.Empty;
                if (ShouldClear(Filter.Select)) Filter.Select = string.Empty;
                if (ShouldClear(Filter.GroupBy)) Filter.GroupBy = string.Empty;
            }

            // The list reference may have been created or nulled above, so bindings to ComboFilter
            // are refreshed.
            Raise(nameof(ComboFilter));
            RaiseVisibility();
        }

        public string Query
        {
            get => Filter.Query;
            // Visibility is re-raised because the Show* flags depend on whether these text fields
            // are blank.
            set { Filter.Query = value; Raise(nameof(Query)); RaiseVisibility(); }
        }
        public string Value
        {
            get => Filter.Value;
            set { Filter.Value = value; Raise(nameof(Value)); RaiseVisibility(); }
        }
        public string ValuePostgres
        {
            get => Filter.ValuePostgres;
            set { Filter.ValuePostgres = value; Raise(nameof(ValuePostgres)); RaiseVisibility(); }
        }
        public string ValueQuery
        {
            get => Filter.ValueQuery;
            set { Filter.ValueQuery = value; Raise(nameof(ValueQuery)); RaiseVisibility(); }
        }
        public string Select
        {
            get => Filter.Select;
            set { Filter.Select = value; Raise(nameof(Select)); RaiseVisibility(); }
        }
        public string GroupBy
        {
            get => Filter.GroupBy;
            set { Filter.GroupBy = value; Raise(nameof(GroupBy)); RaiseVisibility(); }
        }
    }
}
