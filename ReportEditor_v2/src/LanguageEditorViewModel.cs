/*
 * Holds four editable translation strings copied from a RepLanguage, with null inputs turned into
 * empty strings. Setters raise change notifications through SetField, and ToLanguage builds a new
 * RepLanguage from the current values.
 */
namespace ReportEditor_v2;

public sealed class LanguageEditorViewModel : NotifyBase
{
    private string _ru = "";
    private string _en = "";
    private string _bg = "";
    private string _ge = "";

    public LanguageEditorViewModel(RepLanguage lang)
    {
        _ru = lang.RU ?? "";
        _en = lang.EN ?? "";
        _bg = lang.BG ?? "";
        _ge = lang.GE ?? "";
    }

    public string RU { get => _ru; set => SetField(ref _ru, value); }
    public string EN { get => _en; set => SetField(ref _en, value); }
    public string BG { get => _bg; set => SetField(ref _bg, value); }
    public string GE { get => _ge; set => SetField(ref _ge, value); }

    public RepLanguage ToLanguage() => new() { RU = RU, EN = EN, BG = BG, GE = GE };
}
