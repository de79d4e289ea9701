/*
 * Keeps two AvalonEdit SQL editors, a plain one and a Postgres one, in step with the
 * TemplateEditorViewModel found in DataContext. View-model text is pushed into the editors under a
 * suppress flag, and editor edits are written back only when they differ, so the two directions
 * never loop. The view also registers its flush method on the view model and redraws the diagram
 * preview when diagram properties change. Toolbar clicks are forwarded to the view model, and
 * exceptions from export, import and console commands are shown in a message box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using ICSharpCode.AvalonEdit.Highlighting;
using ICSharpCode.AvalonEdit.Highlighting.Xshd;
using Microsoft.Win32;

namespace ReportEditor_v2;

public partial class TemplateEditorView : UserControl
{
    /// <summary>
    /// Remembered so its PropertyChanged handler and FlushEditors can be detached when DataContext
    /// changes.
    /// </summary>
    private TemplateEditorViewModel? _vm;
    /// <summary>
    /// Each flag is true only while its editor is being filled from the view model, so that
    /// editor's TextChanged handler does not write the same text back.
    /// </summary>
    private bool _sqlSuppress;
    private bool _postgresSuppress;
    /// <summary>
    /// Loaded once from the embedded definition and shared by both editors.
    /// </summary>
    private IHighlightingDefinition? _sqlHighlighting;

    public TemplateEditorView()
    {
        InitializeComponent();
        // Both events call AttachVm, which unsubscribes the previous view model first, so repeated
        // calls never leave duplicate handlers.
        Loaded += OnLoaded;
        DataContextChanged += (_, _) => AttachVm();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // The definition must be loaded before it is assigned to the editors below.
        EnsureHighlighting();
        var lineNumbers = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(107, 114, 128));
        foreach (var editor in new[] { SqlEditor, PostgresSqlEditor })
        {
            editor.SyntaxHighlighting = _sqlHighlighting;
            editor.LineNumbersForeground = lineNumbers;
            editor.Options.EnableHyperlinks = false;
            editor.Options.EnableEmailHyperlinks = false;
        }

        // Attaching and pushing again is harmless, because each push returns early when the editor
        // text already equals the view-model text.
        AttachVm();
        PushEditorsFromVm();
        RefreshDiagramPreview();
    }

    private void EnsureHighlighting()
    {
        if (_sqlHighlighting != null)
            return;

        // A missing embedded resource throws instead of leaving the editors unhighlighted.
        using var stream = typeof(TemplateEditorView).Assembly.GetManifestResourceStream(
            "ReportEditor_v2.SqlHighlighting.xshd")
            ?? throw new InvalidOperationException("Не найден встроенный SqlHighlighting.xshd.");
        using var reader = XmlReader.Create(stream);
        _sqlHighlighting = HighlightingLoader.Load(reader, HighlightingManager.Instance);
    }

    private void AttachVm()
    {
        if (_vm != null)
        {
            _vm.PropertyChanged -= VmOnPropertyChanged;
            // Cleared only while it still points at this view's method, since delegate equality
            // compares target and method; a delegate set by anything else is left in place.
            if (_vm.FlushEditors == (Action)FlushEditorsToVm)
                _vm.FlushEditors = null;
        }

        // A DataContext that is not a TemplateEditorViewModel leaves _vm null, and the methods
        // below then return early.
        _vm = DataContext as TemplateEditorViewModel;
        if (_vm != null)
        {
            _vm.PropertyChanged += VmOnPropertyChanged;
            _vm.FlushEditors = FlushEditorsToVm;
        }

        PushEditorsFromVm();
        RefreshDiagramPreview();
    }

    private void VmOnPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // SelectedTemplate is also in the switch below, so a template change both reloads the
        // editors and redraws the preview.
        if (e.PropertyName is nameof(TemplateEditorViewModel.Sql)
            or nameof(TemplateEditorViewModel.PostgresSql)
            or nameof(TemplateEditorViewModel.SelectedTemplate))
        {
            PushEditorsFromVm();
        }

        switch (e.PropertyName)
        {
            case nameof(TemplateEditorViewModel.HasDiagram):
            case nameof(TemplateEditorViewModel.DiagramCaption):
            case nameof(TemplateEditorViewModel.DiagramPalette):
            case nameof(TemplateEditorViewModel.DiagramChartType):
            case nameof(TemplateEditorViewModel.SelectedTemplate):
            case nameof(TemplateEditorViewModel.DiagramXValue):
            case nameof(TemplateEditorViewModel.DiagramYValue):
            case nameof(TemplateEditorViewModel.DiagramEnable3D):
                RefreshDiagramPreview();
                break;
        }
    }

    private void RefreshDiagramPreview()
    {
        // When HasDiagram is false nothing is applied, so the preview keeps whatever it last
        // showed.
        if (DiagramPreview == null || _vm == null || !_vm.HasDiagram)
            return;
        DiagramPreview.Apply(_vm.DiagramCaption, _vm.DiagramChartType, _vm.DiagramPalette,
            _vm.DiagramEnable3D, _vm.DiagramXValue, _vm.DiagramYValue);
    }

    private void PushEditorsFromVm()
    {
        PushSqlFromVm();
        PushPostgresFromVm();
    }

    private void PushSqlFromVm()
    {
        if (_vm == null)
            return;
        var text = _vm.Sql ?? string.Empty;
        // Skipping equal text breaks the echo: when the editor handler sets Sql, the resulting
        // change notification returns here and finds nothing to do.
        if (SqlEditor.Document.Text == text)
            return;
        _sqlSuppress = true;
        try
        {
            SqlEditor.Document.Text = text;
        }
        finally
        {
            // Reset in finally so an exception cannot leave the flag set and silently stop editor
            // edits from reaching the view model.
            _sqlSuppress = false;
        }
    }

    /// <summary>
    /// Same pattern as PushSqlFromVm, using the Postgres editor and its own flag.
    /// </summary>
    private void PushPostgresFromVm()
    {
        if (_vm == null)
            return;
        var text = _vm.PostgresSql ?? string.Empty;
        if (PostgresSqlEditor.Document.Text == text)
            return;
        _postgresSuppress = true;
        try
        {
            PostgresSqlEditor.Document.Text = text;
        }
        finally
        {
            _postgresSuppress = false;
        }
    }

    private void SqlEditor_TextChanged(object? sender, EventArgs e)
    {
        // Ignored while the view itself is filling the editor, and when no view model is attached.
        if (_sqlSuppress || _vm == null)
            return;
        var text = SqlEditor.Document.Text;
        // Assigning only on a real change avoids a needless change notification for identical
        // text.
        if (_vm.Sql != text)
            _vm.Sql = text;
    }

    private void PostgresSqlEditor_TextChanged(object? sender, EventArgs e)
    {
        if (_postgresSuppress || _vm == null)
            return;
        var text = PostgresSqlEditor.Document.Text;
        if (_vm.PostgresSql != text)
            _vm.PostgresSql = text;
    }

    /// <summary>
    /// Each toolbar handler does nothing without a view model; the move handlers pass -1 to move
    /// the selection up and 1 to move it down.
    /// </summary>
    private void AddTemplate_Click(object sender, RoutedEventArgs e) => _vm?.AddTemplate();
    private void DuplicateTemplate_Click(object sender, RoutedEventArgs e) => _vm?.DuplicateSelectedTemplate();
    private void RemoveTemplate_Click(object sender, RoutedEventArgs e) => _vm?.RemoveSelectedTemplate();
    private void TemplateUp_Click(object sender, RoutedEventArgs e) => _vm?.MoveSelectedTemplate(-1);
    private void TemplateDown_Click(object sender, RoutedEventArgs e) => _vm?.MoveSelectedTemplate(1);

    private void EditQueryNameLang_Click(object sender, RoutedEventArgs e) => _vm?.EditQueryNameLanguages();

    private void EditTemplateDescriptionLang_Click(object sender, RoutedEventArgs e) => _vm?.EditTemplateDescriptionLanguages();

    private void AddFilter_Click(object sender, RoutedEventArgs e) => _vm?.AddFilter();
    private void EditFilter_Click(object sender, RoutedEventArgs e) => _vm?.EditSelectedFilter();
    private void RemoveFilter_Click(object sender, RoutedEventArgs e) => _vm?.RemoveSelectedFilter();
    private void FilterUp_Click(object sender, RoutedEventArgs e) => _vm?.MoveSelectedFilter(-1);
    private void FilterDown_Click(object sender, RoutedEventArgs e) => _vm?.MoveSelectedFilter(1);
    private void PresetPeriod_Click(object sender, RoutedEventArgs e) => _vm?.AddFilterPreset("period");
    private void PresetPartner_Click(object sender, RoutedEventArgs e) => _vm?.AddFilterPreset("partner");
    private void PresetGood_Click(object sender, RoutedEventArgs e) => _vm?.AddFilterPreset("good");
    private void PresetObject_Click(object sender, RoutedEventArgs e) => _vm?.AddFilterPreset("object");
    private void PresetUser_Click(object sender, RoutedEventArgs e) => _vm?.AddFilterPreset("user");

    private void AddColumn_Click(object sender, RoutedEventArgs e) => _vm?.AddColumn();
    private void EditColumn_Click(object sender, RoutedEventArgs e) => _vm?.EditSelectedColumn();
    private void RemoveColumn_Click(object sender, RoutedEventArgs e) => _vm?.RemoveSelectedColumn();
    private void ColumnUp_Click(object sender, RoutedEventArgs e) => _vm?.MoveSelectedColumn(-1);
    private void ColumnDown_Click(object sender, RoutedEventArgs e) => _vm?.MoveSelectedColumn(1);

    private void ExportTemplate_Click(object sender, RoutedEventArgs e)
    {
        if (_vm?.SelectedTemplate == null)
            return;

        // The default name is QueryName, or "template" when it is null, with slashes replaced by
        // underscores and ".template.json" appended.
        var safeName = (_vm.QueryName ?? "template").Replace('/', '_');
        var dialog = new SaveFileDialog
        {
            Filter = "Шаблон отчёта (*.json)|*.json",
            FileName = safeName + ".template.json"
        };
        // ShowDialog returns false or null on cancel, and only true proceeds.
        if (dialog.ShowDialog() != true)
            return;

        try
        {
            // Export errors are shown to the user instead of escaping the click handler.
            _vm.ExportSelectedTemplate(dialog.FileName);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Экспорт шаблона", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private void ImportTemplate_Click(object sender, RoutedEventArgs e)
    {
        var dialog = new OpenFileDialog
        {
            Filter = "Шаблон отчёта (*.json)|*.json|Все файлы (*.*)|*.*"
        };
        if (dialog.ShowDialog() != true)
            return;

        try
        {
            // The dialog opens even without a view model; the import call is then skipped.
            _vm?.ImportTemplate(dialog.FileName);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Импорт шаблона", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    /// <summary>
    /// Copies each editor's current text into the view model only where it differs. It is
    /// registered as the view model's FlushEditors so the view model can pull editor text on
    /// demand, and the console buttons call it before the view model reads Sql or PostgresSql.
    /// </summary>
    public void FlushEditorsToVm()
    {
        if (_vm == null)
            return;
        var sql = SqlEditor.Document.Text;
        if (_vm.Sql != sql)
            _vm.Sql = sql;
        var pg = PostgresSqlEditor.Document.Text;
        if (_vm.PostgresSql != pg)
            _vm.PostgresSql = pg;
    }

    private void OpenSqlConsole_Click(object sender, RoutedEventArgs e)
    {
        // Flushing first makes the console receive exactly the text shown in the editors.
        FlushEditorsToVm();
        try
        {
            _vm?.OpenSqlInConsole();
        }
        catch (Exception ex)
        {
            // Console failures use a warning icon, while import and export failures use an error
            // icon.
            MessageBox.Show(ex.Message, "В консоль", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    private void OpenPostgresConsole_Click(object sender, RoutedEventArgs e)
    {
        FlushEditorsToVm();
        try
        {
            _vm?.OpenPostgresInConsole();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "В консоль", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    private void OpenPreferredConsole_Click(object sender, RoutedEventArgs e)
    {
        FlushEditorsToVm();
        try
        {
            _vm?.OpenPreferredInConsole();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "В консоль", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }

    /// <summary>
    /// Double-clicking the filter grid or the column list edits the currently selected item.
    /// </summary>
    private void FiltersGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) => _vm?.EditSelectedFilter();
    private void ColumnsList_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) => _vm?.EditSelectedColumn();
}
