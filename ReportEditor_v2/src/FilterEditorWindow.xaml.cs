/*
 * Edits a report filter in a modal dialog without touching the caller's object until the user
 * confirms. The constructor deep-clones the filter through a JSON round trip and binds the clone
 * to a FilterEditorWorkingViewModel. Cancel simply discards the clone. OK copies each field back
 * into the original instance, turning blank strings and empty combo lists into null.
 */
using System;
using System.Windows;
using Newtonsoft.Json;

namespace ReportEditor_v2
{
    public partial class FilterEditorWindow : Window
    {
        private readonly TemplateFilters _original;
        private readonly TemplateFilters _workingCopy;

        public FilterEditorWindow(TemplateFilters filter, TemplateEditorViewModel editorVm, bool isNew)
        {
            InitializeComponent();
            Owner = Application.Current?.MainWindow;
            _original = filter;
            // Editing happens on the clone, so closing with Cancel leaves the passed-in filter
            // exactly as it was.
            _workingCopy = DeepClone(filter);
            DataContext = new FilterEditorWorkingViewModel(_workingCopy, editorVm.FilterTypeOptions, isNew);
            Title = isNew ? "Создание фильтра" : "Редактирование фильтра";
        }

        private static TemplateFilters DeepClone(TemplateFilters f)
        {
            string json = JsonConvert.SerializeObject(f, Formatting.None);
            // If the JSON deserializes to null, for example when f itself was null and serialized
            // as "null", a fresh empty filter is used instead.
            return JsonConvert.DeserializeObject<TemplateFilters>(json) ?? new TemplateFilters();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // Copies into the existing instance rather than replacing it, so other references to
            // the original see the edits.
            CopyBack(_workingCopy, _original);
            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private FilterEditorWorkingViewModel? Vm => DataContext as FilterEditorWorkingViewModel;

        private void AddComboItem_Click(object sender, RoutedEventArgs e) => Vm?.AddComboItem();
        private void RemoveComboItem_Click(object sender, RoutedEventArgs e) => Vm?.RemoveSelectedComboItem();

        private void EditCaptionLang_Click(object sender, RoutedEventArgs e)
        {
            if (Vm == null) return;
            var dlg = new LanguageEditorWindow(Vm.GetCaptionLanguage(), "Заголовок фильтра");
            // GetValueOrDefault treats a null result from ShowDialog as cancel, leaving the
            // caption untouched.
            if (!dlg.ShowDialog().GetValueOrDefault()) return;
            Vm.SetCaptionLanguage(dlg.Result);
        }

        private static void CopyBack(TemplateFilters src, TemplateFilters dst)
        {
            dst.Name = src.Name;
            dst.SetCaptionLanguage(src.GetCaptionLanguage());
            dst.Type = src.Type;
            dst.IsRequiredField = src.IsRequiredField;
            dst.Value = EmptyToNull(src.Value);
            dst.ValuePostgres = EmptyToNull(src.ValuePostgres);
            dst.Query = EmptyToNull(src.Query);
            dst.ValueQuery = EmptyToNull(src.ValueQuery);
            dst.Select = EmptyToNull(src.Select);
            dst.GroupBy = EmptyToNull(src.GroupBy);
            // The working copy's list instance itself is handed over, not copied. An empty list,
            // which the view model's getter may have created lazily, becomes null.
            dst.ComboFilter = src.ComboFilter != null && src.ComboFilter.Count > 0 ? src.ComboFilter : null;
        }

        private static string? EmptyToNull(string s) =>
            string.IsNullOrWhiteSpace(s) ? null : s;
    }
}
