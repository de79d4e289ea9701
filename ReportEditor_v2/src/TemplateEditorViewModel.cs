/*
 * Backs the central editing panel for one report's templates: it exposes the selected template's
 * fields, diagram settings, filters and columns as bindable properties, and the lists that feed
 * the editor's combo boxes. SetReport must be called first, because the template list commands and
 * template naming depend on the loaded report. Each setter writes straight into the selected
 * Template object, raises change notifications for the properties derived from it, and calls the
 * optional MarkDirty hook. Adding and editing filters and columns goes through modal editor
 * windows; import, export and duplication go through Newtonsoft JSON.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;

namespace ReportEditor_v2
    {
    /// <summary>
    /// View-model центральной панели: редактирование выбранного шаблона,
    /// фильтров и колонок.
    /// </summary>
    public sealed class TemplateEditorViewModel : NotifyBase
        {
        private TemplateReport _report;
        private Template _selectedTemplate;

        /// <summary>
        /// Optional hook that every successful edit calls to mark the document as modified; while
        /// it is null, edits still apply but nothing is marked.
        /// </summary>
        public Action MarkDirty { get; set; }      // пометить документ грязным
        public Action FlushEditors { get; set; }   // синхронизировать AvalonEdit -> VM

        // ---------------- источники комбобоксов (для фильтров/колонок) ----------------
        public sealed class Option<T>
            {
            /// <summary>
            /// Pairs the label shown in a combo box with the value stored in the template; Label
            /// and Value are fixed once constructed.
            /// </summary>
            public Option(string label, T value) { Label = label; Value = value; }
            public string Label { get; }
            public T Value { get; }
            }

        public ObservableCollection<Option<int>> FilterTypeOptions { get; }

        /// <summary>
        /// Entries other than the first are standard .NET numeric and date format strings; the
        /// first stores an empty string, meaning no format.
        /// </summary>
        public ObservableCollection<Option<string>> FormatOptions { get; } = new ObservableCollection<Option<string>>
            {
            new Option<string>("(пусто)", ""),
            new Option<string>("N0", "N0"),
            new Option<string>("N2", "N2"),
            new Option<string>("N3", "N3"),
            new Option<string>("C0", "C0"),
            new Option<string>("C2", "C2"),
            new Option<string>("d (краткая дата)", "d"),
            new Option<string>("g (дата+время)", "g"),
            new Option<string>("t (время)", "t")
            };

        public ObservableCollection<Option<int>> AlignmentOptions { get; } = new ObservableCollection<Option<int>>
            {
            new Option<int>("(не задано)", 0),
            new Option<int>("16 — влево", 16),
            new Option<int>("32 — по центру", 32),
            new Option<int>("64 — вправо", 64)
            };

        public ObservableCollection<Option<string>> ChartTypeOptions { get; } = new ObservableCollection<Option<string>>
            {
            new Option<string>("Column — гистограмма", "Column"),
            new Option<string>("StackedColumn — с накоплением", "StackedColumn"),
            new Option<string>("Bar — линейчатая", "Bar"),
            new Option<string>("Line — график", "Line"),
            new Option<string>("Spline — сплайн", "Spline"),
            new Option<string>("FastLine — упрощённый график", "FastLine"),
            new Option<string>("Area — области", "Area"),
            new Option<string>("SplineArea — области сплайнов", "SplineArea"),
            new Option<string>("Point — точечная", "Point"),
            new Option<string>("Pie — круговая", "Pie"),
            new Option<string>("Doughnut — кольцевая", "Doughnut"),
            new Option<string>("Funnel — воронка", "Funnel"),
            new Option<string>("Pyramid — пирамида", "Pyramid"),
            new Option<string>("Kagi — Каги", "Kagi"),
            new Option<string>("Radar — радар", "Radar"),
            new Option<string>("Range — диапазон", "Range")
            };

        public ObservableCollection<Option<string>> PaletteOptions { get; } = new ObservableCollection<Option<string>>
            {
            new Option<string>("BrightPastel", "BrightPastel"),
            new Option<string>("Berry", "Berry"),
            new Option<string>("Bright", "Bright"),
            new Option<string>("EarthTones", "EarthTones"),
            new Option<string>("Excel", "Excel"),
            new Option<string>("Fire", "Fire"),
            new Option<string>("Light", "Light"),
            new Option<string>("Pastel", "Pastel"),
            new Option<string>("SeaGreen", "SeaGreen"),
            new Option<string>("SemiTransparent", "SemiTransparent"),
            new Option<string>("None", "None")
            };

        public TemplateEditorViewModel()
            {
            // Enum.GetValues returns one entry per enum member, so members that share a number
            // would give duplicate options; Distinct collapses them, and each label is built as
            // "number — description", sorted by number.
            FilterTypeOptions = new ObservableCollection<Option<int>>(
                Enum.GetValues(typeof(EFilterType)).Cast<EFilterType>().Distinct()
                    .Select(v => new Option<int>(
                        $"{(int)v} — {EnumUtils.GetDescription(v)}",
                        (int)v))
                    .OrderBy(x => x.Value));
            }

        // ---------------- источник ----------------
        public TeltaRexBindingList<Template> Templates => _report?.Template;
        /// <summary>
        /// True both before any report is loaded (no list) and when the loaded report has no
        /// templates.
        /// </summary>
        public bool HasNoTemplates => Templates == null || Templates.Count == 0;
        public bool HasSelectedTemplate => SelectedTemplate != null;
        public bool ShowTemplateEmpty => !HasSelectedTemplate;

        public Template SelectedTemplate
            {
            get => _selectedTemplate;
            set
                {
                // When SetField reports no change, nothing below runs, so reselecting the same
                // template neither re-normalizes it nor re-notifies the view.
                if (!SetField(ref _selectedTemplate, value, nameof(SelectedTemplate))) return;
                // Filter and column lists are created before the grids bind to them, so a template
                // read without those lists still shows empty, editable grids.
                EnsureTemplateCollections(_selectedTemplate);
                // If the file holds a chart type or palette that is not in the lists, it is added
                // as an extra option so the combo box can still display it; see EnsureKnownOption.
                EnsureKnownOption(ChartTypeOptions, _selectedTemplate?.TemplateDiagram?.ChartType);
                EnsureKnownOption(PaletteOptions, _selectedTemplate?.TemplateDiagram?.Palette);
                // Every property below reads through SelectedTemplate, so all of them must be
                // re-read by the view after the switch.
                Raise(nameof(SelectedTemplate));
                Raise(nameof(HasSelectedTemplate));
                Raise(nameof(ShowTemplateEmpty));
                Raise(nameof(QueryName));
                Raise(nameof(TemplateDescription));
                Raise(nameof(IsFastReports));
                Raise(nameof(FastReportsName));
                Raise(nameof(Sql));
                Raise(nameof(PostgresSql));
                Raise(nameof(IsPostgresPivot));
                Raise(nameof(NoSorting));
                Raise(nameof(NoFilters));
                Raise(nameof(HasDiagram));
                Raise(nameof(DiagramCaption));
                Raise(nameof(DiagramChartType));
                Raise(nameof(DiagramXValue));
                Raise(nameof(DiagramYValue));
                Raise(nameof(DiagramEnable3D));
                Raise(nameof(DiagramPalette));
                Raise(nameof(PostgresGapWarning));
                Raise(nameof(HasPostgresGap));
                }
            }

        // ---------------- общие свойства шаблона ----------------
        public bool HasPostgresGap
            {
            get
                {
                // A gap means MSSQL text exists but the Postgres text is blank or whitespace; for
                // example SQL "SELECT 1" with Postgres "" gives true, while two blank queries give
                // false.
                var hasSql = !string.IsNullOrWhiteSpace(SelectedTemplate?.SQL);
                var hasPg = !string.IsNullOrWhiteSpace(SelectedTemplate?.Postgres);
                return hasSql && !hasPg;
                }
            }

        public string PostgresGapWarning
            {
            get
                {
                // An empty string lets the view hide the warning when there is no gap.
                if (!HasPostgresGap) return string.Empty;
                return "Внимание: SQL заполнен, а Postgres пуст — на PostgreSQL уйдёт MSSQL-запрос (если нет отдельной ветки).";
                }
            }

        public string QueryName
            {
            get => SelectedTemplate?.QueryNameValue ?? string.Empty;
            set
                {
                // Without a selected template the edit is dropped silently; the getter then keeps
                // returning an empty string.
                if (SelectedTemplate == null) return;
                // The equality check stops a binding from echoing the same value back into a
                // redundant notification and a false dirty mark.
                if (SelectedTemplate.QueryNameValue == value) return;
                SelectedTemplate.QueryNameValue = value;
                Raise(nameof(QueryName));
                MarkDirty?.Invoke();
                }
            }

        public string TemplateDescription
            {
            get => SelectedTemplate?.DescriptionValue ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.DescriptionValue == value) return;
                SelectedTemplate.DescriptionValue = value;
                Raise(nameof(TemplateDescription));
                MarkDirty?.Invoke();
                }
            }

        public bool IsFastReports
            {
            get => SelectedTemplate?.IsFastReports ?? false;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.IsFastReports == value) return;
                SelectedTemplate.IsFastReports = value;
                Raise(nameof(IsFastReports));
                MarkDirty?.Invoke();
                }
            }

        public string FastReportsName
            {
            get => SelectedTemplate?.FastReportsName ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.FastReportsName == value) return;
                SelectedTemplate.FastReportsName = value;
                Raise(nameof(FastReportsName));
                MarkDirty?.Invoke();
                }
            }

        public string Sql
            {
            get => SelectedTemplate?.SQL ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.SQL == value) return;
                SelectedTemplate.SQL = value;
                // HasPostgresGap and PostgresGapWarning depend on both query texts, so both
                // setters that change a query text re-raise them.
                Raise(nameof(Sql));
                Raise(nameof(HasPostgresGap));
                Raise(nameof(PostgresGapWarning));
                MarkDirty?.Invoke();
                }
            }

        public string PostgresSql
            {
            get => SelectedTemplate?.Postgres ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.Postgres == value) return;
                SelectedTemplate.Postgres = value;
                Raise(nameof(PostgresSql));
                Raise(nameof(HasPostgresGap));
                Raise(nameof(PostgresGapWarning));
                MarkDirty?.Invoke();
                }
            }

        public bool IsPostgresPivot
            {
            get => SelectedTemplate?.IsPostgresPivot ?? false;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.IsPostgresPivot == value) return;
                SelectedTemplate.IsPostgresPivot = value;
                Raise(nameof(IsPostgresPivot));
                MarkDirty?.Invoke();
                }
            }

        public bool NoSorting
            {
            get => SelectedTemplate?.NoSorting ?? false;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.NoSorting == value) return;
                SelectedTemplate.NoSorting = value;
                Raise(nameof(NoSorting));
                MarkDirty?.Invoke();
                }
            }

        public bool NoFilters
            {
            get => SelectedTemplate?.NoFilters ?? false;
            set
                {
                if (SelectedTemplate == null) return;
                if (SelectedTemplate.NoFilters == value) return;
                SelectedTemplate.NoFilters = value;
                Raise(nameof(NoFilters));
                MarkDirty?.Invoke();
                }
            }

        // ---------------- диаграмма ----------------
        Diagram EnsureDiagram()
            {
            // Setters call this only after their own null check, so the exception is reached only
            // by other callers.
            if (SelectedTemplate == null)
                throw new InvalidOperationException("Нет выбранного шаблона.");
            // Creates the diagram on first use and stores it in the template, so setting any
            // diagram field on a template with no diagram adds one.
            return SelectedTemplate.TemplateDiagram ??= new Diagram();
            }

        public bool HasDiagram
            {
            get => SelectedTemplate?.TemplateDiagram != null;
            set
                {
                // Turning the flag on keeps an existing diagram and its settings; turning it off
                // drops the diagram object with all its fields.
                if (SelectedTemplate == null) return;
                if (value)
                    SelectedTemplate.TemplateDiagram ??= new Diagram();
                else
                    SelectedTemplate.TemplateDiagram = null;

                // The diagram field getters fall back to empty or false when the diagram is gone,
                // so all of them are refreshed along with the flag.
                Raise(nameof(HasDiagram));
                Raise(nameof(DiagramCaption));
                Raise(nameof(DiagramChartType));
                Raise(nameof(DiagramXValue));
                Raise(nameof(DiagramYValue));
                Raise(nameof(DiagramEnable3D));
                Raise(nameof(DiagramPalette));
                MarkDirty?.Invoke();
                }
            }

        public string DiagramCaption
            {
            get => SelectedTemplate?.TemplateDiagram?.Caption ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                var d = EnsureDiagram();
                if (d.Caption == value) return;
                d.Caption = value;
                Raise(nameof(DiagramCaption));
                MarkDirty?.Invoke();
                }
            }

        public string DiagramChartType
            {
            get => SelectedTemplate?.TemplateDiagram?.ChartType ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                var d = EnsureDiagram();
                if (d.ChartType == value) return;
                d.ChartType = value;
                Raise(nameof(DiagramChartType));
                MarkDirty?.Invoke();
                }
            }

        public string DiagramXValue
            {
            get => SelectedTemplate?.TemplateDiagram?.xValue ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                var d = EnsureDiagram();
                if (d.xValue == value) return;
                d.xValue = value;
                Raise(nameof(DiagramXValue));
                MarkDirty?.Invoke();
                }
            }

        public string DiagramYValue
            {
            get => SelectedTemplate?.TemplateDiagram?.yValue ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                var d = EnsureDiagram();
                if (d.yValue == value) return;
                d.yValue = value;
                Raise(nameof(DiagramYValue));
                MarkDirty?.Invoke();
                }
            }

        public bool DiagramEnable3D
            {
            // The null-conditional chain yields a nullable bool; comparing with true maps a
            // missing diagram to false.
            get => SelectedTemplate?.TemplateDiagram?.Enable3D == true;
            set
                {
                if (SelectedTemplate == null) return;
                var d = EnsureDiagram();
                if (d.Enable3D == value) return;
                d.Enable3D = value;
                Raise(nameof(DiagramEnable3D));
                MarkDirty?.Invoke();
                }
            }

        public string DiagramPalette
            {
            get => SelectedTemplate?.TemplateDiagram?.Palette ?? string.Empty;
            set
                {
                if (SelectedTemplate == null) return;
                var d = EnsureDiagram();
                if (d.Palette == value) return;
                d.Palette = value;
                Raise(nameof(DiagramPalette));
                MarkDirty?.Invoke();
                }
            }

        // ---------------- языковые поля ----------------
        public void EditQueryNameLanguages()
            {
            // The dialog starts from the template's current language values; only a true result
            // from ShowDialog writes them back, so cancelling or closing the window leaves the
            // template and the dirty state unchanged.
            if (SelectedTemplate == null) return;
            var dlg = new LanguageEditorWindow(SelectedTemplate.GetQueryNameLanguage(), "Вид (QueryName)");
            if (dlg.ShowDialog() != true) return;
            SelectedTemplate.SetQueryNameLanguage(dlg.Result);
            // Raising QueryName makes the view re-read the value after the language values have
            // been replaced.
            Raise(nameof(QueryName));
            MarkDirty?.Invoke();
            }

        public void EditTemplateDescriptionLanguages()
            {
            if (SelectedTemplate == null) return;
            var dlg = new LanguageEditorWindow(SelectedTemplate.GetDescriptionLanguage(), "Описание шаблона");
            if (dlg.ShowDialog() != true) return;
            SelectedTemplate.SetDescriptionLanguage(dlg.Result);
            Raise(nameof(TemplateDescription));
            MarkDirty?.Invoke();
            }

        // ---------------- выбор строки в сетках ----------------
        private TemplateFilters _selectedFilter;
        private ColumnsProperties _selectedColumn;
        /// <summary>
        /// Index of the active tab on the right-hand side of the editor; the view-model only stores
        /// it.
        /// </summary>
        private int _rightTabIndex;

        public TemplateFilters SelectedFilter
            {
            get => _selectedFilter;
            set => SetField(ref _selectedFilter, value, nameof(SelectedFilter));
            }

        public ColumnsProperties SelectedColumn
            {
            get => _selectedColumn;
            set => SetField(ref _selectedColumn, value, nameof(SelectedColumn));
            }

        public int RightTabIndex
            {
            get => _rightTabIndex;
            set => SetField(ref _rightTabIndex, value, nameof(RightTabIndex));
            }

        // ---------------- загрузка отчёта ----------------
        public void SetReport(TemplateReport report)
            {
            // The report must not be null: its Template list is read on the next line, and a
            // missing list is replaced with an empty one that is stored in the report.
            _report = report;
            if (_report.Template == null)
                _report.Template = new TeltaRexBindingList<Template>();
            Raise(nameof(Templates));
            Raise(nameof(HasNoTemplates));
            // Loading always moves the selection to the first template, or clears it when the
            // report is empty.
            if (_report.Template.Count > 0)
                SelectedTemplate = _report.Template[0];
            else
                SelectedTemplate = null;
            }

        private static void EnsureTemplateCollections(Template template)
            {
            // Null lists are replaced with empty ones; lists that already exist are left as they
            // are.
            if (template == null) return;
            if (template.Filters == null) template.Filters = new TeltaRexBindingList<TemplateFilters>();
            if (template.Columns == null) template.Columns = new TeltaRexBindingList<ColumnsProperties>();
            }

        private static void EnsureKnownOption(ObservableCollection<Option<string>> options, string value)
            {
            // Blank values are left alone; the lookup ignores case, so "column" matches the
            // existing "Column" and adds nothing.
            if (string.IsNullOrWhiteSpace(value)) return;
            if (options.Any(o => string.Equals(o.Value, value, StringComparison.OrdinalIgnoreCase))) return;
            // For example a palette "Grayscale" that is not in the list is added as the option
            // "Grayscale (из файла)" with the value "Grayscale". Options are never removed, so
            // entries added for one template stay for later ones.
            options.Add(new Option<string>(value + " (из файла)", value));
            }

        // ---------------- шаблоны: add/dup/remove ----------------
        public void AddTemplate()
            {
            // Nothing happens before SetReport has been called.
            if (_report == null) return;
            if (_report.Template == null) _report.Template = new TeltaRexBindingList<Template>();
            // The default name counts from the current list size; with two templates present the
            // new one is called "Запрос 3".
            var tpl = new Template
                {
                QueryNameValue = $"Запрос {_report.Template.Count + 1}",
                SQL = "SELECT 1",
                Postgres = "",
                IsPostgresPivot = false,
                Filters = new TeltaRexBindingList<TemplateFilters>(),
                Columns = new TeltaRexBindingList<ColumnsProperties>()
                };
            _report.Template.Add(tpl);
            // Selecting the new template runs the same refresh as a user choosing it in the list.
            SelectedTemplate = tpl;
            Raise(nameof(Templates));
            // The first template added changes HasNoTemplates from true to false.
            Raise(nameof(HasNoTemplates));
            MarkDirty?.Invoke();
            }

        public void DuplicateSelectedTemplate()
            {
            if (_report == null || _report.Template == null || SelectedTemplate == null) return;
            // A JSON round trip gives a deep copy, so the copy's filters, columns and diagram are
            // new objects, separate from the original's. It uses Newtonsoft's default settings
            // rather than ReportJsonStore.Settings, which export and import use.
            var json = JsonConvert.SerializeObject(SelectedTemplate, Formatting.None);
            var copy = JsonConvert.DeserializeObject<Template>(json);
            if (copy == null) return;
            // Only the name is changed, so the copy is marked with a suffix, e.g. "Sales" becomes
            // "Sales (копия)".
            copy.QueryNameValue = SelectedTemplate.QueryNameValue + " (копия)";
            _report.Template.Add(copy);
            SelectedTemplate = copy;
            Raise(nameof(Templates));
            Raise(nameof(HasNoTemplates));
            MarkDirty?.Invoke();
            }

        public void RemoveSelectedTemplate()
            {
            if (_report == null || _report.Template == null || SelectedTemplate == null) return;
            // After removal the selection moves to the first remaining template, not to the
            // neighbour of the removed one; with none left it is cleared.
            _report.Template.Remove(SelectedTemplate);
            SelectedTemplate = _report.Template.Count > 0 ? _report.Template[0] : null;
            Raise(nameof(Templates));
            Raise(nameof(HasNoTemplates));
            MarkDirty?.Invoke();
            }

        // ---------------- фильтры: add/remove ----------------
        public void AddFilter()
            {
            // Without a selected template the command does nothing.
            if (SelectedTemplate == null) return;
            if (SelectedTemplate.Filters == null) SelectedTemplate.Filters = new TeltaRexBindingList<TemplateFilters>();
            // The default name counts from the current filter count: with three filters the new
            // one is "Filter4". The default type is a text box with an empty value.
            var f = new TemplateFilters
                {
                Name = $"Filter{SelectedTemplate.Filters.Count + 1}",
                CaptionValue = "Новый фильтр",
                Type = (int)EFilterType.TextBoxType,
                Value = ""
                };
            // The new filter is added to the template only when the dialog returns true, so
            // cancelling leaves the filter list untouched.
            var dlg = new FilterEditorWindow(f, this, isNew: true);
            if (dlg.ShowDialog() != true) return;
            SelectedTemplate.Filters.Add(f);
            SelectedFilter = f;
            // Re-raising SelectedTemplate makes views bound through the template refresh after the
            // filter list or a filter has changed.
            Raise(nameof(SelectedTemplate));
            MarkDirty?.Invoke();
            }

        public void EditSelectedFilter()
            {
            if (SelectedTemplate == null || SelectedFilter == null) return;
            // The dialog receives the selected filter object itself, not a copy; notification and
            // the dirty mark follow only on a true result.
            var dlg = new FilterEditorWindow(SelectedFilter, this, isNew: false);
            if (dlg.ShowDialog() != true) return;
            Raise(nameof(SelectedTemplate));
            MarkDirty?.Invoke();
            }

        public void RemoveSelectedFilter()
            {
            // Nothing happens when there is no filter list, the list is empty, or no filter is
            // selected.
            if (SelectedTemplate?.Filters == null || SelectedTemplate.Filters.Count == 0) return;
            if (SelectedFilter == null) return;
            SelectedTemplate.Filters.Remove(SelectedFilter);
            // The selection is cleared because the removed filter is no longer in the grid.
            SelectedFilter = null;
            MarkDirty?.Invoke();
            }

        // ---------------- колонки: add/remove ----------------
        public void AddColumn()
            {
            if (SelectedTemplate == null) return;
            if (SelectedTemplate.Columns == null) SelectedTemplate.Columns = new TeltaRexBindingList<ColumnsProperties>();
            // Same pattern as AddFilter: a column named from the current count, e.g. "Column1" for
            // an empty list, that is added only after the dialog confirms.
            var c = new ColumnsProperties
                {
                Name = $"Column{SelectedTemplate.Columns.Count + 1}",
                HeaderTextValue = "",
                IsHide = false,
                IsTotal = false
                };
            var dlg = new ColumnEditorWindow(c, this, isNew: true);
            if (dlg.ShowDialog() != true) return;
            SelectedTemplate.Columns.Add(c);
            SelectedColumn = c;
            Raise(nameof(SelectedTemplate));
            MarkDirty?.Invoke();
            }

        public void EditSelectedColumn()
            {
            if (SelectedTemplate == null || SelectedColumn == null) return;
            // As with filters, the dialog works on the selected column object itself; only a true
            // result notifies the view and marks the document modified.
            var dlg = new ColumnEditorWindow(SelectedColumn, this, isNew: false);
            if (dlg.ShowDialog() != true) return;
            Raise(nameof(SelectedTemplate));
            MarkDirty?.Invoke();
            }

        public void RemoveSelectedColumn()
            {
            if (SelectedTemplate?.Columns == null || SelectedTemplate.Columns.Count == 0) return;
            if (SelectedColumn == null) return;
            SelectedTemplate.Columns.Remove(SelectedColumn);
            SelectedColumn = null;
            Raise(nameof(SelectedTemplate));
            MarkDirty?.Invoke();
            }

        // ---------------- перемещение вверх/вниз ----------------
        public void MoveSelectedTemplate(int delta) =>
            MoveInList(_report?.Template, SelectedTemplate, delta,
                t => SelectedTemplate = t,
                () => Raise(nameof(Templates)));

        /// <summary>
        /// The template, filter and column move commands all share MoveInList; each passes the
        /// list, the selected item, a way to reselect that item and the notification to raise
        /// afterwards.
        /// </summary>
        public void MoveSelectedFilter(int delta) =>
            MoveInList(SelectedTemplate?.Filters, SelectedFilter, delta,
                f => SelectedFilter = f,
                () => Raise(nameof(SelectedTemplate)));

        public void MoveSelectedColumn(int delta) =>
            MoveInList(SelectedTemplate?.Columns, SelectedColumn, delta,
                c => SelectedColumn = c,
                () => Raise(nameof(SelectedTemplate)));

        /// <summary>
        /// Moves the selected item by delta positions, negative toward the start. For example [A,
        /// B, C] with B selected and delta -1: idx 1, newIdx 0, removing B gives [A, C], inserting
        /// at 0 gives [B, A, C].
        /// </summary>
        private void MoveInList<T>(TeltaRexBindingList<T> list, T selected, int delta, Action<T> setSelected, Action raiseList)
            where T : class
            {
            if (list == null || selected == null) return;
            int idx = list.IndexOf(selected);
            int newIdx = idx + delta;
            // An item not found in the list (idx -1) or a target outside 0..Count-1, such as
            // moving the first item up, leaves the list unchanged and nothing is marked.
            if (idx < 0 || newIdx < 0 || newIdx >= list.Count) return;
            list.RemoveAt(idx);
            list.Insert(newIdx, selected);
            // The item is assigned as the selection again after it has been removed and
            // reinserted; then list bindings are notified and the document is marked modified.
            setSelected(selected);
            raiseList();
            MarkDirty?.Invoke();
            }

        // ---------------- пресеты фильтров ----------------
        public void AddFilterPreset(string preset)
            {
            // Each preset fills in a name, caption and filter type; for list filters Value holds
            // an SQL fragment that uses a parameter named after the filter, e.g. "AND P.ID IN
            // (@Partner)". Only the period preset is marked as required.
            if (SelectedTemplate == null) return;
            if (SelectedTemplate.Filters == null)
                SelectedTemplate.Filters = new TeltaRexBindingList<TemplateFilters>();
            // Keys are compared exactly and are case-sensitive; any other string, including an
            // unknown one, falls back to the same generic text filter that AddFilter builds.
            var f = preset switch
                {
                "period" => new TemplateFilters
                    {
                    Name = "Period",
                    CaptionValue = "Период",
                    Type = (int)EFilterType.Period,
                    Value = "@Period",
                    IsRequiredField = true
                    },
                "partner" => new TemplateFilters
                    {
                    Name = "Partner",
                    CaptionValue = "Партнёр",
                    Type = (int)EFilterType.PartnerType,
                    Value = "AND P.ID IN (@Partner)"
                    },
                "good" => new TemplateFilters
                    {
                    Name = "Good",
                    CaptionValue = "Товар",
                    Type = (int)EFilterType.GoodType,
                    Value = "AND G.ID IN (@Good)"
                    },
                "object" => new TemplateFilters
                    {
                    Name = "Object",
                    CaptionValue = "Объект",
                    Type = (int)EFilterType.ObjectType,
                    Value = "AND Ob.ID IN (@Object)"
                    },
                "user" => new TemplateFilters
                    {
                    Name = "User",
                    CaptionValue = "Пользователь",
                    Type = (int)EFilterType.UserType,
                    Value = "AND U.ID IN (@User)"
                    },
                _ => new TemplateFilters
                    {
                    Name = $"Filter{SelectedTemplate.Filters.Count + 1}",
                    CaptionValue = "Новый фильтр",
                    Type = (int)EFilterType.TextBoxType,
                    Value = ""
                    }
                };
            // Like AddFilter, the preset is added only after the editor dialog returns true.
            var dlg = new FilterEditorWindow(f, this, isNew: true);
            if (dlg.ShowDialog() != true)
                return;
            SelectedTemplate.Filters.Add(f);
            SelectedFilter = f;
            Raise(nameof(SelectedTemplate));
            MarkDirty?.Invoke();
            }

        // ---------------- экспорт / импорт ----------------
        public void ExportSelectedTemplate(string path)
            {
            // It serializes with ReportJsonStore.Settings, the same settings ImportTemplate reads
            // with, so an exported file can be imported again. File.WriteAllText replaces any
            // existing file at the path.
            if (SelectedTemplate == null) throw new InvalidOperationException("Не выбран шаблон.");
            var json = JsonConvert.SerializeObject(SelectedTemplate, ReportJsonStore.Settings);
            File.WriteAllText(path, json);
            }

        public void ImportTemplate(string path)
            {
            // Import needs a loaded report. File and JSON errors from the reads below are not
            // caught here and reach the caller; a JSON null result is reported as
            // InvalidDataException.
            if (_report == null)
                throw new InvalidOperationException("Нет отчёта.");
            _report.Template ??= new TeltaRexBindingList<Template>();

            var json = File.ReadAllText(path);
            var tpl = JsonConvert.DeserializeObject<Template>(json, ReportJsonStore.Settings)
                      ?? throw new InvalidDataException("Не удалось прочитать шаблон.");

            // простой дубликат имени
            if (string.IsNullOrWhiteSpace(tpl.QueryNameValue))
                tpl.QueryNameValue = $"Запрос {_report.Template.Count + 1}";
            else if (_report.Template.Any(t => string.Equals(t.QueryNameValue, tpl.QueryNameValue, StringComparison.OrdinalIgnoreCase)))
                tpl.QueryNameValue = tpl.QueryNameValue + " (импорт)";

            // Imported templates go through the same list normalization as selected ones before
            // they are added and selected.
            EnsureTemplateCollections(tpl);
            _report.Template.Add(tpl);
            SelectedTemplate = tpl;
            Raise(nameof(Templates));
            Raise(nameof(HasNoTemplates));
            MarkDirty?.Invoke();
            }

        // ---------------- открытие SQL/Postgres в консоли ----------------
        public void OpenSqlInConsole()
            {
            // The MSSQL text is bound with the template's filters in MSSQL mode and sent to the
            // console together with a title made of the report name, the query name and "(MSSQL)";
            // with no report loaded, the title starts with " / ".
            if (SelectedTemplate == null) throw new InvalidOperationException("Не выбран шаблон.");
            var sql = SelectedTemplate.SQL;
            if (string.IsNullOrWhiteSpace(sql)) throw new InvalidOperationException("SQL пустой.");
            var bound = SqlSampleBinder.Bind(sql, SelectedTemplate.Filters, postgres: false);
            ConsoleLauncher.OpenQuery(bound, $"{_report?.NameValue} / {SelectedTemplate.QueryNameValue} (MSSQL)");
            }

        public void OpenPostgresInConsole()
            {
            // Same flow as OpenSqlInConsole, but using the Postgres text, PostgreSQL mode and a
            // "(PostgreSQL)" title.
            if (SelectedTemplate == null) throw new InvalidOperationException("Не выбран шаблон.");
            var pg = SelectedTemplate.Postgres;
            if (string.IsNullOrWhiteSpace(pg)) throw new InvalidOperationException("Postgres-запрос пустой.");
            var bound = SqlSampleBinder.Bind(pg, SelectedTemplate.Filters, postgres: true);
            ConsoleLauncher.OpenQuery(bound, $"{_report?.NameValue} / {SelectedTemplate.QueryNameValue} (PostgreSQL)");
            }

        public void OpenPreferredInConsole()
            {
            if (SelectedTemplate == null) throw new InvalidOperationException("Не выбран шаблон.");
            var hasPg = !string.IsNullOrWhiteSpace(SelectedTemplate.Postgres);
            var hasSql = !string.IsNullOrWhiteSpace(SelectedTemplate.SQL);
            // The Postgres query is opened only when the SQL text is blank; when both are filled,
            // the MSSQL query wins, and when both are blank it throws.
            if (hasPg && !hasSql)
                OpenPostgresInConsole();
            else if (hasSql)
                OpenSqlInConsole();
            else
                throw new InvalidOperationException("Нет текста ни в SQL, ни в Postgres.");
            }
        }
    }
