/*
 * Main-window view model that holds the open TemplateReport, the JSON text it came from, its file
 * path and a dirty flag, and derives the window title, header and status strings from them.
 * Opening or creating a report hands the same object to the details and template-editor view
 * models, whose MarkDirty callbacks set the dirty flag; the clean state is set only after both are
 * loaded. Saving pushes pending editor text into the model, validates, serializes against the
 * previous JSON, can show a preview, writes the file, then runs FrxStub and refreshes the catalog.
 * The catalog's current-file mark is resynced whenever the path or dirty flag changes.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using Newtonsoft.Json;

namespace ReportEditor_v2;

/// <summary>
/// Setters raise their dependent properties only when SetField returns true, so assigning an
/// unchanged value raises nothing.
/// </summary>
public sealed class MainWindowViewModel : NotifyBase
{
    /// <summary>
    /// Null means no report is open; CanSave, HasReportUi, ShowWorkspaceEmpty, MarkDirty and every
    /// save or preview path check it.
    /// </summary>
    private TemplateReport? _currentReport;
    private string _statusText = "Откройте файл .json или создайте новый отчёт";
    private string _currentFileName = string.Empty;
    private string? _lastDirectory;
    /// <summary>
    /// Text of the file as last read or written; saving merges into it, and it is null for a new
    /// report.
    /// </summary>
    private string? _originalJson;
    /// <summary>
    /// Written only through IsDirty, so titles, status text and the catalog mark are refreshed
    /// together.
    /// </summary>
    private bool _isDirty;
    /// <summary>
    /// When true, both Save and Save As show the JSON preview and write only if it is confirmed.
    /// </summary>
    private bool _previewBeforeSave;

    /// <summary>
    /// Both editor view models last as long as the window; each opened or new report is passed to
    /// them with SetReport instead of creating new ones.
    /// </summary>
    private readonly ReportDetailsViewModel _reportDetailsVm = new();
    private readonly TemplateEditorViewModel _templateEditorVm = new();
    private TabViewModel? _selectedTab;

    public ReportsCatalogViewModel Catalog { get; } = new();

    public MainWindowViewModel()
    {
        // Edits inside either tab reach the dirty flag through these callbacks; MarkDirty ignores
        // them while no report is open.
        _reportDetailsVm.MarkDirty = MarkDirty;
        _templateEditorVm.MarkDirty = MarkDirty;
        Tabs = new ObservableCollection<TabViewModel>
        {
            new("Отчёт", new ReportDetailsView { DataContext = _reportDetailsVm }),
            new("Шаблоны", new TemplateEditorView { DataContext = _templateEditorVm }),
        };
        // Starts on the report tab; opening or creating a report later switches to Tabs[1].
        SelectedTab = Tabs[0];
        Catalog.Refresh();
    }

    public TemplateEditorViewModel TemplateEditor => _templateEditorVm;

    public ObservableCollection<TabViewModel> Tabs { get; }

    public TabViewModel? SelectedTab
    {
        get => _selectedTab;
        set => SetField(ref _selectedTab, value);
    }

    public string StatusText
    {
        get => _statusText;
        private set
        {
            // StatusBarText embeds StatusText, so it has to be raised again after each change.
            if (!SetField(ref _statusText, value)) return;
            Raise(nameof(StatusBarText));
        }
    }

    public string CurrentFileName
    {
        get => _currentFileName;
        private set
        {
            if (!SetField(ref _currentFileName, value)) return;
            Raise(nameof(HasFilePath));
            Raise(nameof(WindowTitle));
            Raise(nameof(HeaderTitle));
            Raise(nameof(StatusBarText));
            // Every change of path or dirty state is mirrored into the catalog so its current-file
            // mark stays in step.
            SyncCatalogCurrent();
        }
    }

    public string? LastDirectory
    {
        get => _lastDirectory;
        private set => SetField(ref _lastDirectory, value);
    }

    /// <summary>
    /// These getters have no setters of their own, so OpenReportFile and CreateNewReport raise them
    /// by hand after replacing _currentReport.
    /// </summary>
    public bool CanSave => _currentReport != null;

    public bool HasFilePath => !string.IsNullOrWhiteSpace(CurrentFileName);

    public bool HasReportUi => _currentReport != null;

    public bool ShowWorkspaceEmpty => _currentReport == null;

    public bool PreviewBeforeSave
    {
        get => _previewBeforeSave;
        set => SetField(ref _previewBeforeSave, value);
    }

    public string WindowTitle
    {
        get
        {
            // With the path C:\r\a.json and unsaved edits this gives "ReportEditor v2 — a.json *".
            if (!string.IsNullOrWhiteSpace(CurrentFileName))
                return $"ReportEditor v2 — {Path.GetFileName(CurrentFileName)}" + (IsDirty ? " *" : "");
            return IsDirty ? "ReportEditor v2 *" : "ReportEditor v2";
        }
    }

    public string HeaderTitle
    {
        get
        {
            if (string.IsNullOrWhiteSpace(CurrentFileName))
                return IsDirty ? "Новый отчёт · не сохранён" : "Нет файла";
            var fn = Path.GetFileName(CurrentFileName);
            return IsDirty ? $"{fn} · есть изменения" : fn;
        }
    }

    public string StatusBarText
    {
        get
        {
            // For a new unsaved report this gives "несохранено · файл не сохранён · Создан новый
            // отчёт (ещё не сохранён)"; the " · " separator is dropped when StatusText is blank.
            var file = string.IsNullOrWhiteSpace(CurrentFileName) ? "файл не сохранён" : CurrentFileName;
            string state;
            if (!CanSave)
                state = "нет отчёта";
            else if (IsDirty)
                state = "несохранено";
            else
                state = "сохранено";
            var msg = string.IsNullOrWhiteSpace(StatusText) ? "" : " · " + StatusText;
            return $"{state} · {file}{msg}";
        }
    }

    public string PathStatusText
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(CurrentFileName))
                return CurrentFileName;
            return "Файл не сохранён";
        }
    }

    public string ReportName
    {
        get => _currentReport?.NameValue ?? string.Empty;
        set
        {
            // With no report open the assignment is ignored and nothing is raised.
            if (_currentReport == null) return;
            // An unchanged name must not mark the report dirty.
            if (_currentReport.NameValue == value) return;
            _currentReport.NameValue = value;
            Raise(nameof(ReportName));
            MarkDirty();
            StatusText = $"Открыт отчёт: {value}";
        }
    }

    public bool IsDirty
    {
        get => _isDirty;
        private set
        {
            // Every text derived from the flag is raised here, and the catalog mark is resynced.
            if (!SetField(ref _isDirty, value)) return;
            Raise(nameof(CanSaveDirty));
            Raise(nameof(SaveStateText));
            Raise(nameof(WindowTitle));
            Raise(nameof(HeaderTitle));
            Raise(nameof(StatusBarText));
            SyncCatalogCurrent();
        }
    }

    public bool CanSaveDirty => CanSave && IsDirty;

    public string SaveStateText
    {
        get
        {
            if (!CanSave) return "Нет отчёта";
            return IsDirty ? "Есть несохранённые изменения" : "Все изменения сохранены";
        }
    }

    private void SyncCatalogCurrent()
    {
        // A blank path is sent as null, which is how a new report is passed to the catalog.
        Catalog.SetCurrentFile(
            string.IsNullOrWhiteSpace(CurrentFileName) ? null : CurrentFileName,
            IsDirty);
    }

    public void MarkDirty()
    {
        if (_currentReport == null) return;
        IsDirty = true;
    }

    private void MarkSaved() => IsDirty = false;

    /// <summary>
    /// Returns true when the caller may go on (no edits, No, or a successful save) and false on
    /// Cancel, a pathless report, a declined save or an exception during saving.
    /// </summary>
    public bool ConfirmDiscardIfDirty(Window owner)
    {
        if (!IsDirty) return true;
        var r = MessageBox.Show(owner,
            "Есть несохранённые изменения. Сохранить?",
            "ReportEditor v2",
            MessageBoxButton.YesNoCancel,
            MessageBoxImage.Question);
        if (r == MessageBoxResult.Cancel) return false;
        if (r == MessageBoxResult.No) return true;
        try
        {
            // A report with no path cannot be saved here, so answering Yes keeps it open rather
            // than losing it.
            if (string.IsNullOrWhiteSpace(CurrentFileName))
                return false;
            // False here also covers the user backing out of the validation or preview dialog.
            return SaveWithUi(owner);
        }
        catch (Exception ex)
        {
            MessageBox.Show(owner, ex.Message, "Ошибка сохранения", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }
    }

    /// <summary>
    /// The checks and parsing run before any field is set, so a missing or unsuitable file throws
    /// and leaves the current report and its state as they were.
    /// </summary>
    public void OpenReportFile(string path)
    {
        if (!File.Exists(path))
            throw new FileNotFoundException("Файл отчёта не найден.", path);

        var original = File.ReadAllText(path);
        var report = JsonConvert.DeserializeObject<TemplateReport>(original, ReportJsonStore.Settings);
        if (report?.Template == null)
            throw new InvalidDataException("Файл не похож на TemplateReport (нет поля Template).");
        // The report stores only the file name, not the full path.
        report.Path = Path.GetFileName(path);

        _currentReport = report;
        _originalJson = original;
        CurrentFileName = path;
        // Later file dialogs start from this folder; see PreferredDialogDirectory.
        LastDirectory = Path.GetDirectoryName(path);
        StatusText = $"Открыт отчёт: {report.NameValue}";

        _reportDetailsVm.SetReport(report);
        _templateEditorVm.SetReport(report);

        Raise(nameof(CanSave));
        Raise(nameof(CanSaveDirty));
        Raise(nameof(HasReportUi));
        Raise(nameof(ShowWorkspaceEmpty));
        Raise(nameof(ReportName));
        Raise(nameof(HeaderTitle));

        // Loading fires the editors' MarkDirty, so the clean state is set only after everything is
        // wired up.
        MarkSaved();
        SyncCatalogCurrent();

        // After loading, the view moves to the templates tab when it exists.
        if (Tabs.Count > 1)
            SelectedTab = Tabs[1];
    }

    public void CreateNewReport()
    {
        // A new report starts with one query so the template editor has something to show.
        var doc = new TemplateReport
        {
            NameValue = "Новый отчёт",
            DescriptionValue = "",
            GroupValue = "Новая группа",
            Favorite = true,
            Template = new TeltaRexBindingList<Template>(),
        };

        var q1 = new Template
        {
            QueryNameValue = "Запрос 1",
            SQL = "SELECT 1",
            Postgres = "",
            IsPostgresPivot = false,
            Columns = new TeltaRexBindingList<ColumnsProperties>(),
        };
        doc.Template.Add(q1);

        _currentReport = doc;
        // A null merge base means the first save writes only what the model serializes.
        _originalJson = null;
        CurrentFileName = string.Empty;
        StatusText = "Создан новый отчёт (ещё не сохранён)";

        _reportDetailsVm.SetReport(doc);
        _templateEditorVm.SetReport(doc);

        Raise(nameof(CanSave));
        Raise(nameof(CanSaveDirty));
        Raise(nameof(HasReportUi));
        Raise(nameof(ShowWorkspaceEmpty));
        Raise(nameof(ReportName));
        Raise(nameof(HeaderTitle));

        // Clearing first and then setting dirty makes the new report show as unsaved even if the
        // flag was already true.
        MarkSaved();
        IsDirty = true;
        SyncCatalogCurrent();

        if (Tabs.Count > 1)
            SelectedTab = Tabs[1];
    }

    /// <summary>
    /// forcePreview shows the preview even when PreviewBeforeSave is off; a report without a path
    /// throws, and the caller has to use SaveAsWithUi instead.
    /// </summary>
    public bool SaveWithUi(Window owner, bool forcePreview = false)
    {
        if (_currentReport == null) return false;
        if (string.IsNullOrWhiteSpace(CurrentFileName))
            throw new InvalidOperationException("У нового отчёта нет пути. Используйте «Сохранить как…».");

        // Pending text in the template editors is pushed into the model before it is validated and
        // serialized.
        _templateEditorVm.FlushEditors?.Invoke();
        if (!ValidateBeforeSave(owner)) return false;

        // Serialized against the previous JSON so fields the model does not know about are kept.
        var outJson = ReportJsonStore.SerializeMerged(_currentReport, _originalJson);
        // The preview note counts validation issues again, after the user may already have
        // accepted them in ValidateBeforeSave.
        if (forcePreview || PreviewBeforeSave)
        {
            var issues = ReportValidator.Validate(_currentReport);
            var note = issues.Count == 0 ? "Проверок без замечаний" : $"Замечаний: {issues.Count} (см. «Проверить»)";
            var win = new JsonPreviewWindow(_originalJson, outJson, note, true) { Owner = owner };
            // Closing the preview without confirming aborts the save before anything is written.
            if (win.ShowDialog() != true) return false;
        }

        // The merge base moves to what was just written, so the next save diffs against this file.
        File.WriteAllText(CurrentFileName, outJson);
        _originalJson = outJson;
        var frxNote = ApplyFrxStubs(CurrentFileName);
        StatusText = $"Сохранено: {CurrentFileName}{frxNote}";
        MarkSaved();
        // The file is already written here; a catalog failure only changes the status text and
        // still returns true.
        try
        {
            Catalog.Refresh(Catalog.ReportsDirectory);
            SyncCatalogCurrent();
        }
        catch (Exception ex)
        {
            StatusText = $"Сохранено, каталог не обновлён: {ex.Message}";
        }
        return true;
    }

    /// <summary>
    /// Unlike SaveWithUi, this also moves the current path, the stored file name and LastDirectory
    /// to the new target, but only after the write succeeds.
    /// </summary>
    public bool SaveAsWithUi(Window owner, string path)
    {
        if (_currentReport == null) return false;
        if (string.IsNullOrWhiteSpace(path))
            throw new ArgumentException("Путь пустой.", nameof(path));

        _templateEditorVm.FlushEditors?.Invoke();
        if (!ValidateBeforeSave(owner)) return false;

        string? existing = null;
        // An existing target file becomes the merge base; saving again to the current path with
        // the file gone falls back to the last JSON read.
        if (File.Exists(path))
            existing = File.ReadAllText(path);
        else if (string.Equals(path, CurrentFileName, StringComparison.OrdinalIgnoreCase))
            existing = _originalJson;

        var outJson = ReportJsonStore.SerializeMerged(_currentReport, existing);
        // Save As has no forcePreview argument and passes no validation note to the preview.
        if (PreviewBeforeSave)
        {
            var win = new JsonPreviewWindow(existing, outJson, null, true) { Owner = owner };
            if (win.ShowDialog() != true) return false;
        }

        File.WriteAllText(path, outJson);
        // Set after the write, so if WriteAllText throws, the path, merge base and dirty flag stay
        // as they were.
        _currentReport.Path = Path.GetFileName(path);
        CurrentFileName = path;
        LastDirectory = Path.GetDirectoryName(path);
        _originalJson = outJson;
        var frxNote = ApplyFrxStubs(path);
        StatusText = $"Сохранено: {path}{frxNote}";
        MarkSaved();
        try
        {
            Catalog.Refresh(Catalog.ReportsDirectory);
            SyncCatalogCurrent();
        }
        catch (Exception ex)
        {
            StatusText = $"Сохранено, каталог не обновлён: {ex.Message}";
        }
        return true;
    }

    /// <summary>
    /// Order: last used folder, then the catalog's folder, then a folder found for the catalog
    /// mode; null when none exists.
    /// </summary>
    public string? PreferredDialogDirectory =>
        LastDirectory ?? Catalog.ReportsDirectory ?? ReportJsonStore.TryFindDirectoryForMode(Catalog.Mode);

    /// <summary>
    /// Stub failures never fail the save; they are only added to the status text, e.g. " · frx: A,
    /// B".
    /// </summary>
    private string ApplyFrxStubs(string jsonPath)
    {
        if (_currentReport == null) return "";
        try
        {
            // Given the path the JSON was just written to; the names it returns are joined into
            // the status suffix.
            var list = FrxStub.EnsureForReport(_currentReport, jsonPath);
            if (list.Count == 0) return "";
            return $" · frx: {string.Join(", ", list)}";
        }
        catch (Exception ex)
        {
            return $" · frx ошибка: {ex.Message}";
        }
    }

    /// <summary>
    /// Uses the same flush, merge and note as a save but writes nothing; the dialog result is
    /// ignored.
    /// </summary>
    public void ShowJsonPreview(Window owner)
    {
        if (_currentReport == null) return;
        _templateEditorVm.FlushEditors?.Invoke();
        var outJson = ReportJsonStore.SerializeMerged(_currentReport, _originalJson);
        var issues = ReportValidator.Validate(_currentReport);
        var note = issues.Count == 0 ? "Проверок без замечаний" : $"Замечаний: {issues.Count} (см. «Проверить»)";
        new JsonPreviewWindow(_originalJson, outJson, note, false) { Owner = owner }.ShowDialog();
    }

    public void ShowValidation(Window owner)
    {
        // Runs the validator on whatever report is current and shows either a plain message or the
        // issue list.
        var issues = ReportValidator.Validate(_currentReport);
        if (issues.Count == 0)
        {
            MessageBox.Show(owner, "Замечаний нет.", "Проверка отчёта",
                MessageBoxButton.OK, MessageBoxImage.Information);
            return;
        }
        new ValidationWindow(issues, false) { Owner = owner }.ShowDialog();
    }

    public void ShowEFilterTypeSync(Window owner)
    {
        // Each line returned by the comparison becomes one line of the message box.
        var lines = EFilterTypeSync.CompareWithEnumsFile(null);
        MessageBox.Show(owner, string.Join(Environment.NewLine, lines),
            "EFilterType ↔ Enums.cs", MessageBoxButton.OK, MessageBoxImage.Information);
    }

    public void OpenReportsFolder()
    {
        // Uses the catalog's folder if it has one, otherwise searches with ReportJsonStore; if
        // neither gives an existing folder, it throws.
        var dir = Catalog.ReportsDirectory ?? ReportJsonStore.TryFindReportsDirectory();
        if (string.IsNullOrWhiteSpace(dir) || !Directory.Exists(dir))
            throw new DirectoryNotFoundException("Папка Reports не найдена.");
        // The path is quoted so folders with spaces reach Explorer as a single argument.
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
        {
            FileName = "explorer.exe",
            Arguments = "\"" + dir + "\"",
            UseShellExecute = true,
        });
    }

    public void RevealInExplorer()
    {
        // Needs a saved file that still exists on disk; a new or deleted file throws instead of
        // opening Explorer.
        if (string.IsNullOrWhiteSpace(CurrentFileName) || !File.Exists(CurrentFileName))
            throw new InvalidOperationException("Нет сохранённого файла.");
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
        {
            FileName = "explorer.exe",
            Arguments = "/select,\"" + CurrentFileName + "\"",
            UseShellExecute = true,
        });
    }

    /// <summary>
    /// Returns true when there are no issues or the user confirms the validation window; both save
    /// methods stop on false before serializing.
    /// </summary>
    private bool ValidateBeforeSave(Window owner)
    {
        var issues = ReportValidator.Validate(_currentReport);
        // Issues do not block saving outright; the user can confirm in the validation window and
        // save anyway.
        if (issues.Count == 0) return true;
        var win = new ValidationWindow(issues, true) { Owner = owner };
        if (win.ShowDialog() != true) return false;
        return true;
    }
}

/// <summary>
/// Adds nothing to BindingList beyond the two constructors; the second wraps the given list, which
/// TemplateReport and Template use for their Template and Columns collections.
/// </summary>
public class TeltaRexBindingList<T> : System.ComponentModel.BindingList<T>
{
    public TeltaRexBindingList() { }
    public TeltaRexBindingList(System.Collections.Generic.IList<T> list) : base(list) { }
}
