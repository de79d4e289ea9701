/*
 * Runs a modal dialog for editing one report column without touching the caller's object until the
 * user confirms. The constructor deep-clones the column through a JSON round trip and binds the
 * copy through ColumnEditorWorkingViewModel. That view model forwards each property to the copy
 * and raises change notifications. OK copies the fields back onto the original, while Cancel
 * leaves the copy to be discarded. Colors are stored as ARGB integers, chosen with the Windows
 * Forms color dialog and previewed as WPF brushes, where an ARGB of 0 previews as transparent.
 */
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using ColorDialog = System.Windows.Forms.ColorDialog;
using DialogResult = System.Windows.Forms.DialogResult;

namespace ReportEditor_v2
{
    public partial class ColumnEditorWindow : Window
    {
        /// <summary>
        /// The caller's column, which is written only by CopyBack when OK is pressed.
        /// </summary>
        private readonly ColumnsProperties _original;
        /// <summary>
        /// A separate copy that the dialog binds to, so cancelling or closing the window leaves the
        /// original unchanged.
        /// </summary>
        private readonly ColumnsProperties _workingCopy;

        public ColumnEditorWindow(ColumnsProperties column, TemplateEditorViewModel editorVm, bool isNew)
        {
            InitializeComponent();
            Owner = Application.Current?.MainWindow;

            _original = column;
            _workingCopy = DeepClone(column);

            // Format and alignment option lists are shared with the template editor view model,
            // not copied.
            DataContext = new ColumnEditorWorkingViewModel(
                _workingCopy,
                editorVm.FormatOptions,
                editorVm.AlignmentOptions);

            Title = isNew ? "Создание колонки" : "Редактирование колонки";
        }

        /// <summary>
        /// The column is serialized to JSON and read back, so the copy holds only what the
        /// serializer writes and reads. If deserialization yields null, a default column is used
        /// instead.
        /// </summary>
        private static ColumnsProperties DeepClone(ColumnsProperties c)
        {
            var json = Newtonsoft.Json.JsonConvert.SerializeObject(c, Newtonsoft.Json.Formatting.None);
            return Newtonsoft.Json.JsonConvert.DeserializeObject<ColumnsProperties>(json) ?? new ColumnsProperties();
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            // CopyBack runs before DialogResult is set, and setting it closes the window. The
            // caller therefore sees the updated column as soon as ShowDialog returns true.
            CopyBack(_workingCopy, _original);
            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;

        private ColumnEditorWorkingViewModel? Vm => DataContext as ColumnEditorWorkingViewModel;

        private void EditHeaderLang_Click(object sender, RoutedEventArgs e)
        {
            if (Vm is null) return;
            // The language editor starts from the working copy's header language data. A cancelled
            // language dialog leaves that data unchanged.
            var w = new LanguageEditorWindow(Vm.GetHeaderTextLanguage(), "Заголовок колонки");
            if (w.ShowDialog() != true) return;
            Vm.SetHeaderTextLanguage(w.Result);
        }

        private void PickFontColor_Click(object sender, RoutedEventArgs e) => Vm?.PickFontColor();

        private void PickBackColor_Click(object sender, RoutedEventArgs e) => Vm?.PickBackColor();

        /// <summary>
        /// Copies the listed fields onto the existing original object instead of replacing it, so
        /// anything holding that object sees the new values. A property added to ColumnsProperties
        /// is not carried back unless it is added here.
        /// </summary>
        private static void CopyBack(ColumnsProperties src, ColumnsProperties dst)
        {
            dst.Name = src.Name;
            // The header is transferred as its RepLanguage object through the language accessors,
            // not through HeaderTextValue.
            dst.SetHeaderTextLanguage(src.GetHeaderTextLanguage());
            dst.IsHide = src.IsHide;
            dst.IsTotal = src.IsTotal;
            dst.Format = src.Format;
            dst.Alignment = src.Alignment;
            dst.FontSize = src.FontSize;
            dst.FontColor = src.FontColor;
            dst.BackColor = src.BackColor;
            dst.IsBold = src.IsBold;
            dst.IsItalic = src.IsItalic;
            dst.IsUnderLine = src.IsUnderLine;
            dst.IsStrikeOut = src.IsStrikeOut;
        }
    }

    /// <summary>Прокси над ColumnsProperties с Brush для превью цветов.</summary>
    public sealed class ColumnEditorWorkingViewModel : NotifyBase
    {
        /// <summary>
        /// Wraps the column without copying it, so every setter writes straight into it; in this
        /// dialog that column is the working copy.
        /// </summary>
        public ColumnEditorWorkingViewModel(
            ColumnsProperties column,
            ObservableCollection<TemplateEditorViewModel.Option<string>> formatOptions,
            ObservableCollection<TemplateEditorViewModel.Option<int>> alignmentOptions)
        {
            Column = column;
            FormatOptions = formatOptions;
            AlignmentOptions = alignmentOptions;
        }

        public ColumnsProperties Column { get; }

        public ObservableCollection<TemplateEditorViewModel.Option<string>> FormatOptions { get; }
        public ObservableCollection<TemplateEditorViewModel.Option<int>> AlignmentOptions { get; }

        public string Name
        {
            get => Column.Name;
            set { Column.Name = value; Raise(nameof(Name)); }
        }

        public string? HeaderTextValue
        {
            get => Column.HeaderTextValue;
            set { Column.HeaderTextValue = value; Raise(nameof(HeaderTextValue)); }
        }

        public bool IsHide
        {
            get => Column.IsHide;
            set { Column.IsHide = value; Raise(nameof(IsHide)); }
        }

        public bool IsTotal
        {
            get => Column.IsTotal;
            set { Column.IsTotal = value; Raise(nameof(IsTotal)); }
        }

        public string? Format
        {
            get => Column.Format;
            set { Column.Format = value; Raise(nameof(Format)); }
        }

        public int Alignment
        {
            get => Column.Alignment;
            set { Column.Alignment = value; Raise(nameof(Alignment)); }
        }

        public decimal FontSize
        {
            get => Column.FontSize;
            set { Column.FontSize = value; Raise(nameof(FontSize)); }
        }

        public int FontColor
        {
            get => Column.FontColor;
            // Changing a color also raises the matching brush property, so the preview swatch
            // redraws.
            set { Column.FontColor = value; Raise(nameof(FontColor)); Raise(nameof(FontColorBrush)); }
        }

        public int BackColor
        {
            get => Column.BackColor;
            set { Column.BackColor = value; Raise(nameof(BackColor)); Raise(nameof(BackColorBrush)); }
        }

        public bool IsBold
        {
            get => Column.IsBold;
            set { Column.IsBold = value; Raise(nameof(IsBold)); }
        }

        public bool IsItalic
        {
            get => Column.IsItalic;
            set { Column.IsItalic = value; Raise(nameof(IsItalic)); }
        }

        public bool IsUnderLine
        {
            get => Column.IsUnderLine;
            set { Column.IsUnderLine = value; Raise(nameof(IsUnderLine)); }
        }

        public bool IsStrikeOut
        {
            get => Column.IsStrikeOut;
            set { Column.IsStrikeOut = value; Raise(nameof(IsStrikeOut)); }
        }

        public System.Windows.Media.Brush FontColorBrush => ToBrush(FontColor);
        public System.Windows.Media.Brush BackColorBrush => ToBrush(BackColor);

        public RepLanguage GetHeaderTextLanguage() => Column.GetHeaderTextLanguage();

        public void SetHeaderTextLanguage(RepLanguage lang)
        {
            Column.SetHeaderTextLanguage(lang);
            // Replacing the language data changes the displayed header text, so HeaderTextValue is
            // raised again.
            Raise(nameof(HeaderTextValue));
        }

        public void PickFontColor()
        {
            // The setter runs only when the dialog returned OK, so cancelling keeps the color and
            // raises no notification.
            if (TryPick(FontColor, out var argb)) FontColor = argb;
        }

        public void PickBackColor()
        {
            if (TryPick(BackColor, out var argb)) BackColor = argb;
        }

        private static bool TryPick(int currentArgb, out int argb)
        {
            // The out value starts as the current color, so it is meaningful even when the method
            // returns false.
            argb = currentArgb;
            // A stored 0 opens the dialog at opaque black (0xFF000000) instead of fully
            // transparent. The cast needs unchecked because that constant exceeds int.MaxValue.
            using var dlg = new ColorDialog { FullOpen = true, Color = System.Drawing.Color.FromArgb(currentArgb == 0 ? unchecked((int)0xFF000000) : currentArgb) };
            if (dlg.ShowDialog() != DialogResult.OK) return false;
            argb = dlg.Color.ToArgb();
            return true;
        }

        private static System.Windows.Media.Brush ToBrush(int argb)
        {
            // A value of 0 is treated as unset and previews as transparent.
            if (argb == 0) return System.Windows.Media.Brushes.Transparent;
            var a = (byte)((argb >> 24) & 0xFF);
            var r = (byte)((argb >> 16) & 0xFF);
            var g = (byte)((argb >> 8) & 0xFF);
            var b = (byte)(argb & 0xFF);
            // A zero alpha byte with non-zero color bits is forced opaque. For example, 0x00FF0000
            // previews as solid red rather than as an invisible color.
            if (a == 0) a = 255;
            return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(a, r, g, b));
        }
    }
}
