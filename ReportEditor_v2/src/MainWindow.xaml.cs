/*
 * Main editor window that turns menu clicks, commands and catalog tree events into calls on
 * MainWindowViewModel and its Catalog, and shows failures in message boxes. New, Open, opening
 * from the catalog and closing the window each pass through TryConfirmDiscard first, which may
 * save. After the current file changes, SyncTreeSelection queues a call that selects
 * Catalog.SelectedNode in the tree. The _suppressCatalogOpen flag is raised around view-model
 * changes so that tree selection events fired meanwhile do not write back into
 * Catalog.SelectedNode.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ReportEditor_v2;

public partial class MainWindow : Window
{
    private readonly MainWindowViewModel _vm = new();
    /// <summary>
    /// While true, CatalogTree_SelectedItemChanged ignores tree selection changes. Each place that
    /// sets it resets it in a finally block, so an exception cannot leave it stuck.
    /// </summary>
    private bool _suppressCatalogOpen;

    public MainWindow()
    {
        InitializeComponent();
        DataContext = _vm;
        _vm.Catalog.PropertyChanged += Catalog_PropertyChanged;
        Loaded += (_, _) => SyncTreeSelection();
    }

    private void Catalog_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only changes to these three catalog properties resync the tree.
        if (e.PropertyName is nameof(ReportsCatalogViewModel.Mode)
            or nameof(ReportsCatalogViewModel.CatalogStatus)
            or nameof(ReportsCatalogViewModel.IsEmpty))
        {
            SyncTreeSelection();
        }
    }

    /// <summary>
    /// Failures are shown in a message box rather than thrown, and the flag is cleared whatever
    /// happens.
    /// </summary>
    public void TryOpenReportFile(string path)
    {
        try
        {
            _suppressCatalogOpen = true;
            _vm.OpenReportFile(path);
            SyncTreeSelection();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "Ошибка открытия файла", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        finally
        {
            _suppressCatalogOpen = false;
        }
    }

    private void SyncTreeSelection()
    {
        // Deferred at Loaded priority so it runs after the current handler returns and after
        // queued data-binding and render work.
        Dispatcher.BeginInvoke(new Action(() =>
        {
            TreeViewSelect.SelectNode(CatalogTree, _vm.Catalog.SelectedNode);
        }), System.Windows.Threading.DispatcherPriority.Loaded);
    }

    private bool TryConfirmDiscard()
    {
        if (!_vm.IsDirty) return true;
        // A never-saved report gets a Yes/No/Cancel prompt. Cancel aborts, No discards, and Yes
        // runs Save As and lets the caller proceed only if that save succeeds.
        if (string.IsNullOrWhiteSpace(_vm.CurrentFileName))
        {
            var r = MessageBox.Show(this,
                "Есть несохранённые изменения нового отчёта. Сохранить как…?",
                "ReportEditor v2",
                MessageBoxButton.YesNoCancel,
                MessageBoxImage.Question);
            if (r == MessageBoxResult.Cancel) return false;
            if (r == MessageBoxResult.No) return true;
            return SaveAsCore();
        }
        // Reports that already have a file name use the view model's own confirmation.
        return _vm.ConfirmDiscardIfDirty(this);
    }

    private void Window_Closing(object? sender, CancelEventArgs e)
    {
        // Keeps the window open when the user cancels or Save As fails.
        if (!TryConfirmDiscard()) e.Cancel = true;
    }

    private void NewReport_Click(object sender, RoutedEventArgs e) => NewReportCore();

    private void NewReport_Executed(object sender, ExecutedRoutedEventArgs e) => NewReportCore();

    private void NewReportCore()
    {
        if (!TryConfirmDiscard()) return;
        _suppressCatalogOpen = true;
        try
        {
            _vm.CreateNewReport();
            SyncTreeSelection();
        }
        finally
        {
            _suppressCatalogOpen = false;
        }
    }

    private void OpenReportFile_Click(object sender, RoutedEventArgs e) => OpenReportCore();

    private void OpenReport_Executed(object sender, ExecutedRoutedEventArgs e) => OpenReportCore();

    private void OpenReportCore()
    {
        // Confirmation comes before the file dialog, so choosing to discard and then cancelling
        // the dialog leaves the current report loaded.
        if (!TryConfirmDiscard()) return;
        var dlg = new Microsoft.Win32.OpenFileDialog
        {
            Filter = "Файлы отчетов (*.json)|*.json",
            InitialDirectory = _vm.PreferredDialogDirectory ?? Environment.CurrentDirectory,
        };
        if (dlg.ShowDialog(this) != true) return;
        TryOpenReportFile(dlg.FileName);
    }

    private void Save_Click(object sender, RoutedEventArgs e) => SaveCore();

    private void Save_Executed(object sender, ExecutedRoutedEventArgs e) => SaveCore();

    private void SaveCore()
    {
        try
        {
            // A report without a file name falls back to Save As, and its boolean result is not
            // needed here.
            if (string.IsNullOrWhiteSpace(_vm.CurrentFileName))
            {
                SaveAsCore();
                return;
            }
            _vm.SaveWithUi(this);
            SyncTreeSelection();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "Ошибка сохранения", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private void SaveAs_Click(object sender, RoutedEventArgs e) => SaveAsCore();

    /// <summary>
    /// Returns true only when the dialog is confirmed and SaveAsWithUi reports success.
    /// TryConfirmDiscard relies on this to decide whether discarding may go on.
    /// </summary>
    private bool SaveAsCore()
    {
        // Suggests NewReport.json for an unnamed report, otherwise the current file's name. For
        // example, C:\Reports\sales.json suggests sales.json.
        var dlg = new Microsoft.Win32.SaveFileDialog
        {
            Filter = "Файлы отчетов (*.json)|*.json",
            FileName = string.IsNullOrWhiteSpace(_vm.CurrentFileName)
                ? "NewReport.json"
                : System.IO.Path.GetFileName(_vm.CurrentFileName),
            InitialDirectory = _vm.PreferredDialogDirectory ?? Environment.CurrentDirectory,
        };
        if (dlg.ShowDialog(this) != true) return false;
        try
        {
            var ok = _vm.SaveAsWithUi(this, dlg.FileName);
            SyncTreeSelection();
            return ok;
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, "Ошибка сохранения", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }
    }

    private void Validate_Click(object sender, RoutedEventArgs e) => _vm.ShowValidation(this);

    private void PreviewJson_Click(object sender, RoutedEventArgs e)
    {
        try { _vm.ShowJsonPreview(this); }
        catch (Exception ex) { MessageBox.Show(this, ex.Message, "Предпросмотр JSON", MessageBoxButton.OK, MessageBoxImage.Error); }
    }

    private void Reveal_Click(object sender, RoutedEventArgs e)
    {
        try { _vm.RevealInExplorer(); }
        catch (Exception ex) { MessageBox.Show(this, ex.Message, "Открыть папку", MessageBoxButton.OK, MessageBoxImage.Warning); }
    }

    private void RefreshCatalog_Click(object sender, RoutedEventArgs e)
    {
        _suppressCatalogOpen = true;
        try
        {
            _vm.Catalog.Refresh();
            // After reloading, reapply the current file (null when unnamed) and the dirty state to
            // the catalog.
            _vm.Catalog.SetCurrentFile(string.IsNullOrWhiteSpace(_vm.CurrentFileName) ? null : _vm.CurrentFileName, _vm.IsDirty);
            SyncTreeSelection();
        }
        finally
        {
            _suppressCatalogOpen = false;
        }
    }

    private void CatalogTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        // A selection change only updates Catalog.SelectedNode, while opening happens on
        // double-click or Enter.
        if (_suppressCatalogOpen) return;
        if (e.NewValue is CatalogNode cn)
            _vm.Catalog.SelectedNode = cn;
    }

    private void CatalogTree_MouseDoubleClick(object sender, MouseButtonEventArgs e) => TryOpenSelectedCatalogItem();

    private void CatalogTree_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key != Key.Return) return;
        e.Handled = true;
        TryOpenSelectedCatalogItem();
    }

    private void TryOpenSelectedCatalogItem()
    {
        // Falls back to Catalog.SelectedItem when there is no selected node or the node has no
        // item.
        var item = _vm.Catalog.SelectedNode?.Item ?? _vm.Catalog.SelectedItem;
        if (item == null) return;
        // Picking the file that is already open does nothing. Paths compare case-insensitively, so
        // C:\R\a.json matches c:\r\A.JSON.
        if (string.Equals(item.FilePath, _vm.CurrentFileName, StringComparison.OrdinalIgnoreCase)) return;
        if (!TryConfirmDiscard())
        {
            _suppressCatalogOpen = true;
            try
            {
                // When the user keeps the current report, reapply its file and dirty state to the
                // catalog and resync the tree to Catalog.SelectedNode.
                _vm.Catalog.SetCurrentFile(_vm.CurrentFileName, _vm.IsDirty);
                SyncTreeSelection();
            }
            finally { _suppressCatalogOpen = false; }
            return;
        }
        TryOpenReportFile(item.FilePath);
    }
}
