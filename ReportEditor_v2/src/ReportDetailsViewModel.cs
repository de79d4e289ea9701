/*
 * Exposes the scalar fields of one TemplateReport to the details panel and writes edits straight
 * into that report. SetReport switches the target and announces every property so bindings reread.
 * Each setter ignores the call when no report is set or the value is unchanged; otherwise it
 * writes through, raises PropertyChanged and calls MarkDirty. The three Edit*Languages methods
 * open a modal editor on a copy of a multilingual field and replace the whole field only on
 * confirmation, while RoleOptions lists every ERoleName value for the role picker.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ReportEditor_v2
{
    /// <summary>
    /// Панель «Параметры отчета» (имя, описание, группа, роли, тип, …).
    /// Биндится на корневой объект <see cref="TemplateReport"/>.
    /// </summary>
    public sealed class ReportDetailsViewModel : NotifyBase
    {
        /// <summary>
        /// The model being edited; null before the first SetReport or after SetReport(null), and
        /// then getters return defaults and setters do nothing.
        /// </summary>
        private TemplateReport _report;

        /// <summary>
        /// Callback the owner sets to learn of edits; it is invoked after each real change and
        /// never from SetReport.
        /// </summary>
        public Action MarkDirty { get; set; }

        /// <summary>Выбранный отчет.</summary>
        public void SetReport(TemplateReport report)
        {
            _report = report;

            // The report is swapped without comparing, so every bound property is announced even
            // for the same instance or null; MarkDirty is not called because loading a report is
            // not an edit.
            Raise(nameof(Name));
            Raise(nameof(Description));
            Raise(nameof(Group));
            Raise(nameof(Special));
            Raise(nameof(Type));
            Raise(nameof(Favorite));
            Raise(nameof(RoleID));
            Raise(nameof(Language));
            Raise(nameof(IsFastReports));
        }

        public string Name
        {
            get => _report?.NameValue ?? string.Empty;
            set
            {
                if (_report == null) return;
                // Writing only on a real change keeps a binding's echo of the same text from
                // calling MarkDirty; for a multilingual name, SetPrimary replaces RU and keeps EN,
                // BG and GE.
                if (_report.NameValue == value) return;
                _report.NameValue = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        public string Description
        {
            get => _report?.DescriptionValue ?? string.Empty;
            set
            {
                if (_report == null) return;
                if (_report.DescriptionValue == value) return;
                _report.DescriptionValue = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        /// <summary>Группа. Свободный ввод тоже разрешён.</summary>
        public string Group
        {
            get => _report?.GroupValue ?? string.Empty;
            set
            {
                if (_report == null) return;
                if (_report.GroupValue == value) return;
                _report.GroupValue = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        /// <summary>Зарезервирован.</summary>
        public string Special
        {
            get => _report?.Special ?? string.Empty;
            set
            {
                if (_report == null) return;
                if (_report.Special == value) return;
                _report.Special = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        public int Type
        {
            // With no report the view shows 0, the same value an unset integer field of
            // TemplateReport holds.
            get => _report?.Type ?? 0;
            set
            {
                if (_report == null) return;
                if (_report.Type == value) return;
                _report.Type = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        public bool Favorite
        {
            // Defaults to true without a report, the same value TemplateReport starts with.
            get => _report?.Favorite ?? true;
            set
            {
                if (_report == null) return;
                if (_report.Favorite == value) return;
                _report.Favorite = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        public int RoleID
        {
            get => _report?.RoleID ?? 0;
            set
            {
                if (_report == null) return;
                if (_report.RoleID == value) return;
                _report.RoleID = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        public int Language
        {
            get => _report?.Language ?? 0;
            set
            {
                if (_report == null) return;
                if (_report.Language == value) return;
                _report.Language = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        public bool IsFastReports
        {
            get => _report?.IsFastReports ?? false;
            set
            {
                if (_report == null) return;
                if (_report.IsFastReports == value) return;
                _report.IsFastReports = value;
                Raise();
                MarkDirty?.Invoke();
            }
        }

        #region Многоязычный редактор для Name / Description / Group

        /// <summary>
        /// Открывает редактор языков для поля; при подтверждении сохраняет результат.
        /// </summary>
        public void EditNameLanguages()
        {
            if (_report == null) return;
            // AsLanguage returns a new object, so edits made in the dialog and then cancelled
            // never reach the report.
            var rp = _report.GetNameLanguage();
            var dlg = new LanguageEditorWindow(rp, "Название");
            // Any outcome other than true, such as Cancel or closing the window, leaves the report
            // untouched.
            if (dlg.ShowDialog() == true)
            {
                _report.SetNameLanguage(dlg.Result);
                // The whole field was replaced, and Name is announced because its RU text may have
                // changed; with only RU filled and a plain-string field, the name stays a plain
                // string.
                Raise(nameof(Name));
                MarkDirty?.Invoke();
            }
        }

        public void EditDescriptionLanguages()
        {
            if (_report == null) return;
            var rp = _report.GetDescriptionLanguage();
            // Same flow as EditNameLanguages, applied to the description field.
            var dlg = new LanguageEditorWindow(rp, "Описание");
            if (dlg.ShowDialog() == true)
            {
                _report.SetDescriptionLanguage(dlg.Result);
                Raise(nameof(Description));
                MarkDirty?.Invoke();
            }
        }

        public void EditGroupLanguages()
        {
            if (_report == null) return;
            var rp = _report.GetGroupLanguage();
            var dlg = new LanguageEditorWindow(rp, "Группа");
            if (dlg.ShowDialog() == true)
            {
                _report.SetGroupLanguage(dlg.Result);
                Raise(nameof(Group));
                MarkDirty?.Invoke();
            }
        }

        #endregion

        /// <summary>Пункты «Роль доступа». Показываем и id, и текст.</summary>
        public ObservableCollection<TemplateEditorViewModel.Option<int>> RoleOptions { get; } =
            new ObservableCollection<TemplateEditorViewModel.Option<int>>(
                Enum.GetValues(typeof(ERoleName))
                    .Cast<ERoleName>()
                    .Select(v => new TemplateEditorViewModel.Option<int>(
                        $"{(int)v} — {EnumUtils.GetDescription(v)}",
                        (int)v))
            );
    }
}
