/*
 * Lists report JSON files as a searchable, grouped tree. Refresh picks a Reports or FrontReports
 * folder for the current Mode, reads each file into an immutable ReportCatalogItem and caches the
 * results in _all. RebuildTree filters that cache by SearchText and builds a two-level tree of
 * CatalogNode objects in TreeRoots. The open file's path and dirty flag are kept apart from the
 * tree, so every rebuild marks and selects that file again. Changing Mode rereads the disk, while
 * changing SearchText only rebuilds from the cache.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace ReportEditor_v2
{
    public sealed class ReportCatalogItem
    {
        /// <summary>
        /// Holds what the catalog shows for one file; its values are fixed at construction and the
        /// file is not read again.
        /// </summary>
        public ReportCatalogItem(string filePath, string fileName, string name, string group, string special, bool isFast)
        {
            FilePath = filePath;
            FileName = fileName;
            Name = name;
            Group = group;
            Special = special;
            IsFast = isFast;
        }

        public string FilePath { get; }
        public string FileName { get; }
        public string Name { get; }
        public string Group { get; }
        public string Special { get; }
        public bool IsFast { get; }

        public string DisplayLine
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Name)) return Name;
                return FileName;
            }
        }

        /// <summary>
        /// Example: a fast report whose Special is X, stored in a.json, gives FR · X · a.json; with
        /// neither flag set it is just the file name.
        /// </summary>
        public string SubLine
        {
            get
            {
                var parts = new List<string>();
                if (IsFast) parts.Add("FR");
                if (!string.IsNullOrWhiteSpace(Special)) parts.Add(Special);
                parts.Add(FileName);
                return string.Join(" · ", parts);
            }
        }
    }

    /// <summary>Узел дерева: либо группа, либо элемент отчёта.</summary>
    public sealed class CatalogNode : NotifyBase
    {
        public CatalogNode(string title, ReportCatalogItem item = null)
        {
            Title = title;
            Item = item;
        }

        public string Title { get; }
        public ReportCatalogItem Item { get; }
        public bool IsGroup => Item == null;
        public ObservableCollection<CatalogNode> Children { get; } = new ObservableCollection<CatalogNode>();

        private bool _isCurrent;
        public bool IsCurrent
        {
            get { return _isCurrent; }
            // Marker is raised only when SetField reports a change, so marking the same state
            // again sends no extra notification.
            set { if (!SetField(ref _isCurrent, value)) return; Raise(nameof(Marker)); }
        }

        private bool _isDirtyCurrent;
        public bool IsDirtyCurrent
        {
            get { return _isDirtyCurrent; }
            set { if (!SetField(ref _isDirtyCurrent, value)) return; Raise(nameof(Marker)); }
        }

        /// <summary>
        /// Empty for every node except the current file; ● marks unsaved changes, ○ a saved file.
        /// </summary>
        public string Marker
        {
            get
            {
                if (!IsCurrent) return "";
                return IsDirtyCurrent ? "●" : "○";
            }
        }
    }

    public sealed class ReportsCatalogViewModel : NotifyBase
    {
        private List<ReportCatalogItem> _all = new List<ReportCatalogItem>();

        public ObservableCollection<CatalogNode> TreeRoots { get; } =
            new ObservableCollection<CatalogNode>();

        public IReadOnlyList<CatalogModeOption> ModeOptions { get; } = new[]
        {
            new CatalogModeOption(CatalogMode.Reports, "Отчёты"),
            new CatalogModeOption(CatalogMode.FastReports, "FastReports"),
            new CatalogModeOption(CatalogMode.Front, "Front")
        };

        private CatalogMode _mode = CatalogMode.Reports;
        public CatalogMode Mode
        {
            get { return _mode; }
            set
            {
                // Refresh is called with no preferred folder, so the folder is searched again for
                // the new mode.
                if (!SetField(ref _mode, value)) return;
                Raise(nameof(CatalogTitle));
                Refresh();
            }
        }

        public string CatalogTitle
        {
            get
            {
                switch (Mode)
                {
                    case CatalogMode.FastReports: return "FastReports";
                    case CatalogMode.Front: return "Front";
                    default: return "Отчёты";
                }
            }
        }

        private string _searchText = "";
        public string SearchText
        {
            get { return _searchText; }
            // Search filters only the cached items; the disk is not reread.
            set { if (!SetField(ref _searchText, value)) return; Raise(nameof(IsSearchEmpty)); RebuildTree(); }
        }

        public bool IsSearchEmpty { get { return string.IsNullOrWhiteSpace(SearchText); } }

        private string _reportsDirectory;
        public string ReportsDirectory
        {
            get { return _reportsDirectory; }
            private set { SetField(ref _reportsDirectory, value); }
        }

        private CatalogNode _selectedNode;
        public CatalogNode SelectedNode
        {
            get { return _selectedNode; }
            set { SetField(ref _selectedNode, value); }
        }

        public ReportCatalogItem SelectedItem { get { return SelectedNode?.Item; } }

        private string _catalogStatus = "";
        public string CatalogStatus
        {
            get { return _catalogStatus; }
            private set { SetField(ref _catalogStatus, value); }
        }

        public bool IsEmpty { get { return TreeRoots.Count == 0; } }

        public string EmptyHint
        {
            get
            {
                switch (Mode)
                {
                    case CatalogMode.FastReports:
                        return "Нет FastReports-отчётов (IsFastReports / FastReportsName) или папка Reports не найдена.";
                    case CatalogMode.Front:
                        return "Папка FrontReports не найдена или пуста. Нажмите «Обновить» или Открыть…";
                    default:
                        return "Папка Reports не найдена или пуста. Нажмите «Обновить» или Открыть…";
                }
            }
        }

        /// <summary>
        /// preferredDirectory is kept only when it exists and its last segment fits the mode:
        /// FrontReports for Front, Reports for the other two. A Reports folder passed in Front mode
        /// is replaced by the searched one.
        /// </summary>
        public void Refresh(string preferredDirectory = null)
        {
            string dir = preferredDirectory;
            if (string.IsNullOrWhiteSpace(dir) || !Directory.Exists(dir)
                || !IsDirectoryCompatibleWithMode(dir, Mode))
            {
                dir = ReportJsonStore.TryFindDirectoryForMode(Mode);
            }
            ReportsDirectory = dir;

            // The cache is reset before the folder check, so a missing folder leaves an empty tree
            // rather than the previous mode's items.
            _all = new List<ReportCatalogItem>();
            if (string.IsNullOrWhiteSpace(dir) || !Directory.Exists(dir))
            {
                CatalogStatus = Mode == CatalogMode.Front ? "FrontReports не найдена" : "Reports не найдена";
                RebuildTree();
                Raise(nameof(IsEmpty));
                Raise(nameof(EmptyHint));
                return;
            }

            // Front folders are read recursively and grouped by subfolder; the other modes read
            // only the top level. Paths are sorted ignoring case before reading.
            var searchOpt = Mode == CatalogMode.Front ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            foreach (var f in Directory.EnumerateFiles(dir, "*.json", searchOpt)
                .OrderBy(p => p, StringComparer.OrdinalIgnoreCase))
            {
                try
                {
                    var item = ReadItem(f, dir);
                    if (Mode == CatalogMode.FastReports && !item.IsFast) continue;
                    _all.Add(item);
                }
                catch
                {
                    // A file that fails to read or parse still appears under a read-error name in
                    // Reports and Front modes; in FastReports mode it is dropped, since its fast
                    // flag cannot be read.
                    if (Mode != CatalogMode.FastReports)
                        _all.Add(new ReportCatalogItem(f, Path.GetFileName(f), "(ошибка чтения)", RelativeGroup(f, dir), "", false));
                }
            }

            // Example: a folder ending in Reports with 12 items gives the status Reports · 12;
            // FastReports and Front modes use fixed tags instead of the folder name.
            string folderTag = Mode == CatalogMode.FastReports ? "Fast"
                : Mode == CatalogMode.Front ? "Front"
                : Path.GetFileName(dir.TrimEnd('\\', '/'));
            CatalogStatus = folderTag + " · " + _all.Count;
            RebuildTree();
            Raise(nameof(EmptyHint));
        }

        /// <summary>Подсветить текущий файл в дереве маркером ○/●.</summary>
        public void SetCurrentFile(string path, bool isDirty)
        {
            // The path and flag are kept in fields so that later rebuilds, after a search or
            // refresh, can mark the same file again.
            _currentFilePath = path;
            _currentIsDirty = isDirty;
            ApplyCurrentMarkers();
            SelectCurrentInTree();
        }

        private string _currentFilePath;
        private bool _currentIsDirty;

        private static bool IsDirectoryCompatibleWithMode(string dir, CatalogMode mode)
        {
            // Trailing separators are trimmed first, so a path ending in Reports\ still yields
            // Reports as its last segment.
            var name = Path.GetFileName(dir.TrimEnd('\\', '/'));
            if (mode == CatalogMode.Front)
                return name.Equals("FrontReports", StringComparison.OrdinalIgnoreCase);
            return name.Equals("Reports", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Read and parse exceptions are not caught here; they reach the catch in Refresh.
        /// </summary>
        private static ReportCatalogItem ReadItem(string path, string rootDir)
        {
            var name = Path.GetFileName(path);
            var jsonStr = File.ReadAllText(path);
            var jo = JObject.Parse(jsonStr);
            var r = Methosds.GetValue(jo["Name"]);
            var sp = jo["Special"]?.ToString() ?? "";
            var isFast = DetectIsFast(jo);

            string group;
            // Group comes from the folder layout only when the root folder is named FrontReports;
            // otherwise it is the JSON Group value, read through Methosds.GetValue like Name.
            bool isFront = rootDir.Length > 0 &&
                path.StartsWith(rootDir, StringComparison.OrdinalIgnoreCase) &&
                Path.GetFileName(rootDir.TrimEnd('\\', '/')).Equals("FrontReports", StringComparison.OrdinalIgnoreCase);
            if (isFront)
            {
                group = RelativeGroup(path, rootDir);
            }
            else
            {
                group = Methosds.GetValue(jo["Group"]);
            }

            return new ReportCatalogItem(path, name, r, group, sp, isFast);
        }

        /// <summary>
        /// Returns the folder of path relative to rootDir, or (корень) for the root itself; both
        /// sides go through GetFullPath so relative and absolute forms compare equal. Example: root
        /// FrontReports and file FrontReports\Sales\Q1\a.json give Sales\Q1; a folder outside the
        /// root gives only its own name.
        /// </summary>
        private static string RelativeGroup(string path, string rootDir)
        {
            var dir = Path.GetDirectoryName(path) ?? "";
            if (string.IsNullOrWhiteSpace(dir)) return "(корень)";
            var root = Path.GetFullPath(rootDir).TrimEnd('\\', '/');
            var full = Path.GetFullPath(dir).TrimEnd('\\', '/');
            if (string.Equals(full, root, StringComparison.OrdinalIgnoreCase))
                return "(корень)";
            if (full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) ||
                full.StartsWith(root + Path.AltDirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                return full.Substring(root.Length).TrimStart('\\', '/');
            return Path.GetFileName(full);
        }

        /// <summary>Признак FastReports-отчёта: на корне/в Template появляется IsFastReports/FastReportsName.</summary>
        internal static bool DetectIsFast(JObject jo)
        {
            // Only a JSON boolean true counts; a string or number stored under IsFastReports is
            // ignored.
            if (jo["IsFastReports"] != null && jo["IsFastReports"].Type == JTokenType.Boolean
                && jo.Value<bool>("IsFastReports"))
                return true;
            var tmpl = jo["Template"] as JArray;
            if (tmpl != null)
            {
                foreach (var t in tmpl.OfType<JObject>())
                {
                    if (t["IsFastReports"] != null && t["IsFastReports"].Type == JTokenType.Boolean
                        && t.Value<bool>("IsFastReports"))
                        return true;
                    // A non-blank FastReportsName on any template marks the report as fast, even
                    // when that template's IsFastReports is false.
                    if (!string.IsNullOrWhiteSpace(t["FastReportsName"]?.ToString()))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The whole tree is rebuilt from _all each time, so every node object is new after a
        /// search or refresh.
        /// </summary>
        private void RebuildTree()
        {
            TreeRoots.Clear();
            var q = (SearchText ?? "").Trim();
            var src = _all.AsEnumerable();
            if (!string.IsNullOrEmpty(q))
            {
                // An item matches when the trimmed search text occurs, ignoring case, in its name,
                // group, Special text or file name.
                src = src.Where(i =>
                    Contains(i.Name, q) || Contains(i.Group, q) || Contains(i.Special, q) || Contains(i.FileName, q));
            }

            // Items with a blank group share a (без группы) node. Groups, and items within each
            // group by DisplayLine, are sorted by the current culture ignoring case.
            var groups = src.GroupBy(i => string.IsNullOrWhiteSpace(i.Group) ? "(без группы)" : i.Group)
                .OrderBy(g => g.Key, StringComparer.CurrentCultureIgnoreCase);

            foreach (var g in groups)
            {
                var node = new CatalogNode(g.Key);
                foreach (var item in g.OrderBy(i => i.DisplayLine, StringComparer.CurrentCultureIgnoreCase))
                    node.Children.Add(new CatalogNode(item.DisplayLine, item));
                TreeRoots.Add(node);
            }

            // Markers and selection are reapplied because the freshly built nodes start unmarked.
            Raise(nameof(IsEmpty));
            ApplyCurrentMarkers();
            SelectCurrentInTree();
        }

        private void ApplyCurrentMarkers()
        {
            foreach (var group in TreeRoots)
            {
                foreach (var child in group.Children)
                {
                    // Paths are compared as plain strings ignoring case, with no normalization, so
                    // the path given to SetCurrentFile matches only if written the way the folder
                    // enumeration produced it.
                    bool isCurrent = child.Item != null
                        && !string.IsNullOrWhiteSpace(_currentFilePath)
                        && string.Equals(child.Item.FilePath, _currentFilePath, StringComparison.OrdinalIgnoreCase);
                    child.IsCurrent = isCurrent;
                    child.IsDirtyCurrent = isCurrent && _currentIsDirty;
                }
            }
        }

        private void SelectCurrentInTree()
        {
            // When the current file is filtered out by the search, no node matches and
            // SelectedNode keeps its previous value.
            if (string.IsNullOrWhiteSpace(_currentFilePath)) return;
            foreach (var group in TreeRoots)
            {
                var child = group.Children.FirstOrDefault(c =>
                    c.Item != null && string.Equals(c.Item.FilePath, _currentFilePath, StringComparison.OrdinalIgnoreCase));
                if (child != null)
                {
                    SelectedNode = child;
                    return;
                }
            }
        }

        /// <summary>
        /// A null or empty field never matches; the needle is not checked because RebuildTree calls
        /// this only with non-empty search text.
        /// </summary>
        private static bool Contains(string hay, string needle)
        {
            if (string.IsNullOrEmpty(hay)) return false;
            return hay.IndexOf(needle, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
