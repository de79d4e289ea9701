/*
 * Modal translations dialog owned by the application's main window that edits the result of
 * language.Clone() rather than the passed object.
 */
using System.Windows;

namespace ReportEditor_v2;

public partial class LanguageEditorWindow : Window
{
    private readonly LanguageEditorViewModel _vm;

    public LanguageEditorWindow(RepLanguage language, string fieldTitle)
    {
        InitializeComponent();
        Owner = Application.Current?.MainWindow;
        _vm = new LanguageEditorViewModel(language.Clone());
        DataContext = _vm;
        // An empty or blank field title gives the plain dialog title.
        Title = string.IsNullOrWhiteSpace(fieldTitle) ? "Переводы" : $"Переводы — {fieldTitle}";
    }

    /// <summary>
    /// Builds a new RepLanguage on every read, whether or not OK was pressed, so callers check
    /// DialogResult first.
    /// </summary>
    public RepLanguage Result => _vm.ToLanguage();

    private void Ok_Click(object sender, RoutedEventArgs e) => DialogResult = true;

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;
}
