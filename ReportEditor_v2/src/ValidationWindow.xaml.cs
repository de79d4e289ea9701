using System.Collections.Generic;
using System.Windows;

namespace ReportEditor_v2;

/// <summary>
/// Замечания <see cref="ReportValidator"/>. С allowSave — перед сохранением: DialogResult true означает «сохранить всё равно».
/// </summary>
public partial class ValidationWindow : Window
{
    public ValidationWindow(List<ValidationIssue> issues, bool allowSave)
    {
        InitializeComponent();
        IssuesList.ItemsSource = issues;
        SaveButton.Visibility = allowSave ? Visibility.Visible : Visibility.Collapsed;
        CloseButton.Content = allowSave ? "Отмена" : "Закрыть";
    }

    private void Save_Click(object sender, RoutedEventArgs e) => DialogResult = true;

    private void Close_Click(object sender, RoutedEventArgs e) => DialogResult = false;
}
