/*
 * Embeds a report picker in the form. At load it reads JSON report templates from the
 * application's Reports folder, builds a tree grouped by each template's slash-separated group
 * path, and records every leaf node for later search and flat-list display. Selecting or
 * double-clicking a node whose Tag names a JSON file opens an FReportPreview_v2 form docked inside
 * pnlReport, replacing and disposing whatever was shown there. The search box, the tree/list check
 * box and the header collapse reshape the left panel. The public hot-key methods forward commands
 * from the main window to the preview currently shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.UI.Components;
using Newtonsoft.Json;

namespace LormeVan.UI.Reports
{
    public partial class FReportManager_v2 : ThemeForm
    {
        #region Fields

        /// <summary>
        /// Main window handed to every FReportPreview_v2 created by OpenReport.
        /// </summary>
        private readonly Form mainForm;
        /// <summary>
        /// Leaf nodes of the tree as built at load: report nodes with at most one template, and
        /// query child nodes. Search and the flat-list view re-add these same node objects rather
        /// than re-reading the templates.
        /// </summary>
        private List<TreeNode> ltnOriginal = new List<TreeNode>();

        #endregion
        public FReportManager_v2(Form mainForm)
        {
            this.mainForm = mainForm;
            this.InitializeComponent();
            ImageList il = new ImageList();
            il.Images.Add(Resources.GlobalResources.Report32);
            il.Images.Add(Resources.GlobalResources.TemplateEdit);
            il.Images.Add(Resources.GlobalResources.ReportManager32);
        }

        /// <summary>
        /// Загрузка формы и заполнение tvReport
        /// </summary>
        private void ReportManager_Load(object sender, EventArgs e)
        {
            Icon = (Icon)Icon.Clone();

            // FillTreeView must run before GetChild so that ltnOriginal captures the nodes of the
            // freshly built tree.
            FillTreeView();

            // Clearing first keeps a repeated load from duplicating entries.
            this.ltnOriginal.Clear();
            GetChild(this.tvReport.Nodes);
        }

        /// <summary>
        /// Depth-first walk that adds only childless nodes to ltnOriginal and descends into the
        /// others. Example: group "Sales" holding report "a.json" with queries Q1 and Q2
        /// contributes only Q1 and Q2.
        /// </summary>
        private void GetChild(TreeNodeCollection tn)
        {
            foreach (TreeNode tnLeaf in tn)
            {
                if (tnLeaf.Nodes.Count == 0)
                {
                    this.ltnOriginal.Add(tnLeaf);
                }
                else
                {
                    GetChild(tnLeaf.Nodes);
                }
            }
        }

        /// <summary>
        /// Заполнение tvReport.
        /// </summary>
        private void FillTreeView()
        {
            // The tree is rebuilt from scratch, so any filtered or flat view is replaced.
            tvReport.Nodes.Clear();

            var templateReports = new TeltaRexBindingList<TemplateReport>();
            // Only files directly in the Reports folder are read; relativeFolder is null, so each
            // Path is the bare file name.
            AppendTemplateReports(templateReports, AppDomain.CurrentDomain.BaseDirectory + "Reports\\", null, false);
            // sort по группе
            templateReports.ApplySort("GroupValue", ListSortDirection.Ascending);

            TreeNode nodeParent = null;
            for (int indexTemplateReport = 0; indexTemplateReport < templateReports.Count; indexTemplateReport++)
                {
                    // Проверяем, секретный отчет или нет
                    if (templateReports[indexTemplateReport].Special == "TelraTix" && !CurrentSettings_v2.IsSecondHand)
                    {
                        // Templates whose Special is "TelraTix" are listed only when
                        // CurrentSettings_v2.IsSecondHand is true.
                        continue;
                    }

                    // GroupValue "A/B/C" yields root A, then B under A, then C under B, and
                    // nodeParent ends at C, which receives the report node. A value without '/'
                    // uses the root alone.
                    string[] splitArray = templateReports[indexTemplateReport].GroupValue.Split('/');
                    AddRootNode(ref nodeParent, splitArray[0]);

                    if (splitArray.Length > 1)
                    {
                        for (int i = 1; i < splitArray.Length; i++)
                            FindChildNode(ref nodeParent, splitArray[i]);
                    }

                    // The Tag carries the template path, and OpenReport acts only on Tags
                    // containing ".json".
                    TreeNode Node = new TreeNode() { Text = templateReports[indexTemplateReport].NameValue, Tag = templateReports[indexTemplateReport].Path };

                    // With more than one query, each query gets a child Tagged Path + "/" + query
                    // name, such as "sales.json/Monthly", which OpenReport splits back into file
                    // and query. With one or no query, the report node itself is the leaf and
                    // opens with an empty query.
                    if (templateReports[indexTemplateReport].Template.Count > 1)
                    {
                        foreach (var item in templateReports[indexTemplateReport].Template)
                        {
                            var newNode = new TreeNode()
                            {
                                Text = item.QueryNameValue,                                
                                Tag = templateReports[indexTemplateReport].Path + "/" + item.QueryNameValue
                            };
                            Node.Nodes.Add(newNode);                           
                        }
                    }

                    // nodeParent is the deepest group node reached by AddRootNode and
                    // FindChildNode.
                    nodeParent.Nodes.Add(Node);
                }
            }

        /// <summary>
        /// Добавляет отчёты из папки приложения <see cref="TemplateReport"/> в список
        /// </summary>
        /// <param name="reports">Список отчётов для добавления</param>
        /// <param name="pathApp">Путь к папке</param>
        /// <param name="relativeFolder">
        /// Относительный путь отчета. Заполняется только для отчётов вложенных папок.
        /// Нужен для правильного сохранения относительного пути в <see cref="TemplateReport.Path"/>
        /// </param>
        /// <param name="alwaysVisible">
        /// Обходит настройку видимости <see cref="Configuration_v2.GetBool"/> — 
        /// если true, видимость устанавливается на <see langword="true"/> безусловно.
        /// </param>
        private static void AppendTemplateReports(TeltaRexBindingList<TemplateReport> reports, string pathApp, string relativeFolder, bool alwaysVisible)
        {
            // A missing folder yields no reports rather than an exception.
            if (!Directory.Exists(pathApp))
                return;

            foreach (var file in Directory.GetFiles(pathApp))
            {
                var fileInfo = new FileInfo(file);
                // The comparison is exact, so only files ending in lowercase ".json" are loaded.
                if (fileInfo.Extension != ".json")
                    continue;

                var template = JsonConvert.DeserializeObject<TemplateReport>(File.ReadAllText(file));
                // Path is the file name, or relativeFolder + "\" + file name for nested folders.
                template.Path = string.IsNullOrEmpty(relativeFolder) ? fileInfo.Name : (relativeFolder + "\\" + fileInfo.Name);
                // alwaysVisible short-circuits, so the configuration is not consulted when it is
                // true.
                template.IsVisible = alwaysVisible || Configuration_v2.GetBool(fileInfo.Name, true, -1);

                reports.Add(template);
            }
        }

        /// <summary>
        /// Добавить root узел, если его нет. Возращает root узел
        /// </summary>
        private void AddRootNode(ref TreeNode nodeParent, string name)
        {
            // Roots are matched by Text. A new root gets the Tag "tsmiGroup" + name, which lacks
            // ".json", so OpenReport ignores clicks on it.
            foreach (TreeNode node in tvReport.Nodes)
            {
                if (node.Text == name)
                {
                    nodeParent = node;
                    return;
                }
            }

            nodeParent = new TreeNode();
            nodeParent.Text = name;
            nodeParent.Tag = "tsmiGroup" + name;
            tvReport.Nodes.Add(nodeParent);
        }

        /// <summary>
        /// Поиск и создание child, если его нет. Если есть, то ссылку на него возвращает
        /// </summary>
        private void FindChildNode(ref TreeNode nodeParent, string group)
        {
            // Children are matched by Tag, not Text. New group children get their name as Tag, so
            // a repeated path segment reuses the same node.
            TreeNode node = nodeParent.Nodes.OfType<TreeNode>().FirstOrDefault(t =>
            {
                return (string)t.Tag == group;
            }
            );

            if (node == null)
            {
                TreeNode n = new TreeNode() { Text = group, Tag = group };
                nodeParent.Nodes.Add(n);
                nodeParent = n;
                return;
            }

            nodeParent = node;
        }

        /// <summary>
        /// Рекурсивный метод заполнения ноды при помощи toolstrip
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="item"></param>
        private void FillNode(TreeNode parentNode, ToolStripItemCollection item)
        {
            // Builds nodes from a menu tree and recurses into DropDownItems. It copies only
            // ToolStripMenuItems whose text is non-blank and has no "&", and whose name is not
            // tsmiReportManager, each with its Tag. Any exception is logged and ends the walk.
            try
            {
                foreach (var items in item)
                {
                    if (items is ToolStripMenuItem && !string.IsNullOrWhiteSpace(((ToolStripItem)items).Text) && !((ToolStripItem)items).Text.Contains("&") && ((ToolStripItem)items).Name != "tsmiReportManager")
                    {
                        TreeNode trn = new TreeNode(((ToolStripItem)items).Text);
                        trn.Tag = ((ToolStripItem)items).Tag;
                        parentNode.Nodes.Add(trn);

                        FillNode(trn, ((ToolStripMenuItem)items).DropDownItems);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogs.MessageLog(ex, "", ELogStatus.Critical, false, true);
            }
        }
    

        /// <summary>
        /// Открывает отчёт при выборе ноды
        /// </summary>
        private void tvReport_AfterSelect(object sender, TreeViewEventArgs e)
        {
           // Both AfterSelect and DoubleClick route to OpenReport, so double-clicking the already
           // selected node reopens it.
           OpenReport();
        }

        /// <summary>
        /// Запуск выбранного отчета
        /// </summary>
        private void OpenReport()
        {
            try
            {
                //Получить позицию курсора относительно treeview
                Point ClientPoint = tvReport.PointToClient(Control.MousePosition);
                // The node is taken from the mouse position, not from the event's node. A
                // selection made while the pointer is not over a node therefore opens nothing.
                TreeNode node = tvReport.GetNodeAt(ClientPoint);

                if (node == null)
                {
                    return;
                }

                // Group nodes and nodes without a Tag stop here or at the ".json" test below.
                if (node.Tag == null || string.IsNullOrWhiteSpace(node.Tag.ToString()))
                {
                    return;
                }

                if (!node.Tag.ToString().Contains(".json"))
                {
                    return;
                }

                // Before the current preview is replaced, its SerializingFilter and
                // SerializingTable are called.
                if (pnlReport.Controls.Count > 0)
                {
                    FReportPreview_v2 fr = null;
                    foreach (var item in pnlReport.Controls)
                    {
                        if (item is FReportPreview_v2)
                        {
                            fr = (FReportPreview_v2)item;
                            break;
                        }
                    }
                    fr.SerializingFilter();
                    fr.SerializingTable();
                }

                var path = node.Tag.ToString();

                string query = string.Empty;
                // "sales.json/Monthly" gives file "sales.json" and query "Monthly". "sales.json"
                // gives the file and an empty query.
                if (path.Split('/').Length > 1)
                    query = path.Split('/')[1];

                // Создаем вьювер
                FReportPreview_v2 freport = new FReportPreview_v2(path.Split('/')[0], mainForm, query);

                // Настраиваем его параметры
                freport.TopLevel = false;
                // A form can sit in another control's Controls only with TopLevel false, set
                // above; no border and Fill dock make it fill the panel.
                freport.Visible = true;
                freport.FormBorderStyle = FormBorderStyle.None;
                freport.Dock = DockStyle.Fill;

                // Добавляем его на панель
                pnlReport.SuspendLayout();
                // Copying to an array before Clear lets the removed controls be disposed
                // afterwards, since Clear alone only detaches them.
                var oldControls = pnlReport.Controls.Cast<Control>().ToArray();
                pnlReport.Controls.Clear();
                foreach (var oldControl in oldControls)
                    oldControl.Dispose();
                pnlReport.Controls.Add(freport);
                pnlReport.ResumeLayout();
            }
            catch (Exception ex)
            {
                // Any failure while opening is logged instead of propagating to the event handler.
                AppLogs.MessageLog(ex, "Метод [ReportFilterOpen_Click]", ELogStatus.Critical, false, true);
            }
        }

        #region Filter

        /// <summary>
        /// Нажимает на кнопку поиск
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The button filters regardless of the auto-search setting.
            FilterTreeView(ktbSearch.Text);
        }

        /// <summary>
        /// Когда в поле ввода изменяется текст, то он выполняется фильтровка каждый раз, если только автообновление включено
        /// </summary>
        private void tbSearch_TextChanged(object sender, EventArgs e)
        {
            // Live filtering on every keystroke happens only when AutoSearchDictionary is on;
            // otherwise the search button applies it.
            if (!CurrentSettings_v2.AutoSearchDictionary) return;

            FilterTreeView(this.ktbSearch.Text);
        }

        /// <summary>
        /// Выбираем нужный отчет по ключу в поиске
        /// </summary>
        private void FilterTreeView(string textSearch)
        {
            try
            {
                // The emptiness test reads ktbSearch.Text rather than textSearch. A caller passing
                // an empty string still gets a filtered list when the box holds text.
                if (string.IsNullOrWhiteSpace(ktbSearch.Text))
                {
                    FillTreeView();
                    return;
                }

                tvReport.Nodes.Clear();

                // Case-insensitive substring match on leaf text, and matches become flat root
                // nodes. Example: "mon" matches "Monthly" and "Summon".
                foreach (var item in this.ltnOriginal.Where(x => x.Text.ToLower().Contains(textSearch.ToLower())))
                {
                    tvReport.Nodes.Add(item);
                }
            }
            catch (Exception e)
            {
                AppLogs.MessageLog(e, "", ELogStatus.Critical, false, true);
            }
        }

        #endregion

        /// <summary>
        /// Кликнуть 2 раза по ноде, запускаем отчет
        /// </summary>
        private void tvReport_DoubleClick(object sender, EventArgs e)
        {
            this.OpenReport();
        }

        /// <summary>
        /// Включает/выключает список или дерево отчётов
        /// </summary>
        private void chbTree_CheckedChanged(object sender, EventArgs e)
        {
            // Tree mode goes through FilterTreeView. An empty search box rebuilds the full tree,
            // while a filled one shows the filtered flat list.
            if (chbTree.Checked)
            {
                this.chbTree.Text = "В виде дерева";
                FilterTreeView(string.Empty);
            }
            else
            {
                this.chbTree.Text = "В виде списка";
                this.tvReport.Nodes.Clear();

                // List mode shows every leaf captured at load as a root node, ordered by text.
                var sortByName = this.ltnOriginal.OrderBy(x => x.Text);
                foreach (var item in sortByName)
                {
                    this.tvReport.Nodes.Add(item);
                }
                this.tvReport.Sort();
            }
        }

        private void btnClearSearch_Click(object sender, EventArgs e)
        {
            // With the box emptied, FilterTreeView rebuilds the full tree even when the check box
            // is in list mode.
            this.ktbSearch.Clear();
            FilterTreeView(this.ktbSearch.Text);
        }

        private void khgFilter_DoubleClick(object sender, EventArgs e)
        {
            // Toggling Collapsed raises CollapsedChanged, which resizes the column.
            this.khgFilter.Collapsed = !this.khgFilter.Collapsed;
        }

        private void khgFilter_CollapsedChanged(object sender, EventArgs e)
        {
            this.tlpMain.SuspendLayout();
            // Collapsed, the filter column shrinks to 30 pixels with the header turned to the
            // right side. Expanded, it becomes 350 pixels, wider than the 262 set at design time.
            if (this.khgFilter.Collapsed)
            {
                this.tlpMain.ColumnStyles[0].Width = 30;
                this.khgFilter.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Right;
            }
            else
            {
                this.tlpMain.ColumnStyles[0].Width = 350;
                this.khgFilter.HeaderPositionPrimary = Krypton.Toolkit.VisualOrientation.Top;
            }
            this.tlpMain.ResumeLayout();
        }

        #region Для hot keys
        /// <summary>
        /// Закрытие вкладки при нажатии на горячюю клавишу в главном окне
        /// </summary>
        /// <returns></returns>
        public bool CloseTab()
        {
            // Forwards to the first preview in pnlReport and returns its result. With no preview
            // shown it returns true.
            foreach (var item in pnlReport.Controls)
            {
                if (item is FReportPreview_v2)
                {
                    return ((FReportPreview_v2)item).CloseTab();
                }
            }
            return true;
        }

        /// <summary>
        /// Закрытие вкладки при нажатии на горячюю клавишу в главном окне
        /// </summary>
        /// <returns></returns>
        public bool ClsaoseTab()
        {
            // Behaves exactly like CloseTab.
            foreach (var item in pnlReport.Controls)
            {
                if (item is FReportPreview_v2)
                {
                    return ((FReportPreview_v2)item).CloseTab();
                }
            }
            return true;
        }

        /// <summary>
        /// Сохранение отчета при нажатии на горячюю клавишу в главном окне
        /// </summary>
        public bool SaveRep()
        {
            // Returns true once the preview's SaveRep has been called, or false when no preview is
            // shown.
            foreach (var item in pnlReport.Controls)
            {
                if (item is FReportPreview_v2)
                {
                    ((FReportPreview_v2)item).SaveRep();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Генерация отчета при нажатии на горячюю клавишу в главном окне
        /// </summary>
        /// <returns></returns>
        public bool ShowRep()
        {
            // Returns the preview's own result, or false when no preview is shown.
            foreach (var item in pnlReport.Controls)
            {
                if (item is FReportPreview_v2)
                {
                    return ((FReportPreview_v2)item).ShowRep();
                }
            }
            return false;
        }

        /// <summary>
        /// Печать отчета при нажатии на горячюю клавишу в главном окне
        /// </summary>
        /// <returns></returns>
        public bool PrintRep()
        {
            // Returns the preview's own result, or false when no preview is shown.
            foreach (var item in pnlReport.Controls)
            {
                if (item is FReportPreview_v2)
                {
                    return ((FReportPreview_v2)item).PrintRep();
                }
            }
            return false;
        }
        #endregion
    }
}
