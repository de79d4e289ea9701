/*
 * Immutable tab entry that pairs a header string with arbitrary content, both fixed at
 * construction.
 */
using System.Windows;

namespace ReportEditor_v2;

public sealed class TabViewModel : NotifyBase
{
    public TabViewModel(string header, object content)
    {
        Header = header;
        Content = content;
    }

    public string Header { get; }
    public object Content { get; }
}
