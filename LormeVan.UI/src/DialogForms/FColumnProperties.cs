/*
 * Lets the user choose which of a report preview's columns are shown, in what order, and which are
 * summed. The constructor copies the preview's GridHeaderMenu into listDict, and Load binds three
 * list boxes to filtered views of those copies. Each button edits the copies' Checked,
 * DisplayIndex or IsSumColumn and rebinds the lists it affects. The move buttons rely on visible
 * columns being numbered 0..n-1 with hidden ones after them, which Load and the show/hide handlers
 * restore. OK writes the copies back as a new list; Close sets Cancel and writes nothing.
 */
using System.Windows.Forms;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using System;
using System.Linq;
using System.Collections.Generic;

namespace LormeVan.UI.DialogForms
{
    public partial class FColumnProperties : LormeVan.UI.Components.ThemeForm
    {
        /// <summary>
        /// Preview whose GridHeaderMenu is read in the constructor and replaced in btnOK_Click.
        /// </summary>
        public FormReportPreview FormReportPreview = null;
        /// <summary>
        /// Working copies of every column; the three list boxes hold these same objects, so an edit
        /// made through one list shows up when another list is rebuilt from listDict.
        /// </summary>
        List<DictMenu> listDict;

        public FColumnProperties(FormReportPreview FormReportPreview)
        {
            this.FormReportPreview = FormReportPreview;
            // listDict holds copies of the preview's items, so Checked, DisplayIndex and IsSumColumn
            // changes reach the preview only through OK, and Close drops them.
            listDict = FormReportPreview.GridHeaderMenu.Select(x => new DictMenu { Name = x.Name, Checked = x.Checked, DisplayIndex = x.DisplayIndex, Width = x.Width, BackColor = x.BackColor, FontColor = x.FontColor, IsSumColumn = x.IsSumColumn }).ToList();

            InitializeComponent();

        }

        /// <summary>
        /// The sum list is built from every copy, visible or hidden, that has IsSumColumn set.
        /// </summary>
        private void FColumnProperties_Load(object sender, EventArgs e)
        {
            lbVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.Checked).OrderBy(x=>x.DisplayIndex).ToList());
            lbVisibleColumn.DisplayMember = "Name";
            lbUnVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => !x.Checked).OrderBy(x => x.DisplayIndex).ToList());
            lbUnVisibleColumn.DisplayMember = "Name";
            lbSumColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.IsSumColumn).OrderBy(x => x.DisplayIndex).ToList());
            lbSumColumn.DisplayMember = "Name";

            // Renumbers so visible columns get 0..n-1 and hidden ones follow; e.g. visible indexes
            // 2,5,7 become 0,1,2 and hidden 1,4 become 3,4. btnUp and btnDown depend on this
            // numbering.
            int i = 0;
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbVisibleColumn.DataSource)
            {
                item.DisplayIndex = i++;
            }
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbUnVisibleColumn.DataSource)
            {
                item.DisplayIndex = i++;
            }
        }

        private void btnUnVisible_Click(object sender, EventArgs e)
        {
            if (lbVisibleColumn.SelectedIndex == -1) return;

            DictMenu dict = (DictMenu)lbVisibleColumn.SelectedItem;
            // The column keeps its old index for now, which sorts it before the hidden columns, so
            // it is placed first in the hidden list. E.g. visible A0,B1,C2 and hidden D3: hiding B
            // gives hidden B,D and, after renumbering, A0,C1,B2,D3.
            dict.Checked = false;
            int i = 0;
            lbVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.Checked).OrderBy(x => x.DisplayIndex).ToList());
            lbUnVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => !x.Checked).OrderBy(x => x.DisplayIndex).ToList());
            lbVisibleColumn.SelectedItem = dict;
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbVisibleColumn.DataSource)
            {
                item.DisplayIndex = i++;
            }
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbUnVisibleColumn.DataSource)
            {
                item.DisplayIndex = i++;
            }
        }

        private void btnVisible_Click(object sender, EventArgs e)
        {
            if (lbUnVisibleColumn.SelectedIndex == -1) return;

            DictMenu dict = (DictMenu)lbUnVisibleColumn.SelectedItem;
            dict.Checked = true;
            // Rebinds first, so the shown column keeps its index above every visible one and lands
            // at the end of the visible list. Then it renumbers both lists.
            int i = 0;
            lbVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.Checked).OrderBy(x => x.DisplayIndex).ToList());
            lbUnVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => !x.Checked).OrderBy(x => x.DisplayIndex).ToList());
            lbVisibleColumn.SelectedItem = dict;
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbVisibleColumn.DataSource)
            {
                item.DisplayIndex = i++;
            }
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbUnVisibleColumn.DataSource)
            {
                item.DisplayIndex = i++;
            }
        }

        private void btnSumCol_Click(object sender, EventArgs e)
        {
            // Only a visible column can be marked; marking one already marked changes nothing,
            // because the list is rebuilt from listDict rather than appended to.
            if (lbVisibleColumn.SelectedIndex == -1) return;

            DictMenu dict = (DictMenu)lbVisibleColumn.SelectedItem;
            dict.IsSumColumn = true;
            lbSumColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.IsSumColumn).OrderBy(x=>x.DisplayIndex).ToList());
        }

        private void btnNoSumCol_Click(object sender, EventArgs e)
        {
            // Unmarking changes only IsSumColumn; the column's visibility and order stay as they
            // are.
            if (lbSumColumn.SelectedIndex == -1) return;

            DictMenu dict = (DictMenu)lbSumColumn.SelectedItem;
            dict.IsSumColumn = false;
            lbSumColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.IsSumColumn).OrderBy(x => x.DisplayIndex).ToList());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty visible list blocks saving; the message is shown and the dialog stays open.
            if (lbVisibleColumn.Items.Count == 0)
            {
                AppLogs.ShowInfo(Lang.ДолжнаБытьХотяБыОднаВидимаяКолонкаПродолжениеНевозможно);
                return;
            }
            // Visible items and then hidden items, in their bound order, together cover every
            // copy, since each one is either Checked or not. The sum flags travel on the same
            // objects.
            listDict = new List<DictMenu>();
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbVisibleColumn.DataSource)
            {
                listDict.Add(item);
            }
            foreach (DictMenu item in (TeltaRexBindingList<DictMenu>)lbUnVisibleColumn.DataSource)
            {
                listDict.Add(item);
            }
            FormReportPreview.GridHeaderMenu = listDict;
            // Setting DialogResult closes a modal dialog with that result.
            DialogResult = DialogResult.OK;
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // With visible columns numbered 0..n-1, the selected index equals DisplayIndex, so
            // index 0 cannot move up.
            if (lbVisibleColumn.SelectedIndex == -1 || lbVisibleColumn.SelectedIndex==0) return;

            DictMenu dict = (DictMenu)lbVisibleColumn.SelectedItem;
            int curdispind = dict.DisplayIndex;

            // Swaps with the neighbour one place above: in A0,B1,C2, moving C gives B the index 2
            // and C the index 1, so the list shows A,C,B. Hidden indexes are untouched, so only
            // the visible list is rebound.
            DictMenu nextdict=((TeltaRexBindingList<DictMenu>)lbVisibleColumn.DataSource).FirstOrDefault (x=>x.DisplayIndex==curdispind-1 && x.Checked);
            if (nextdict!=null)
            {
                nextdict.DisplayIndex = curdispind;
            }
            dict.DisplayIndex = curdispind - 1;
            lbVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.Checked).OrderBy(x => x.DisplayIndex).ToList());
            lbVisibleColumn.SelectedItem = dict;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (lbVisibleColumn.SelectedIndex == -1) return;

            DictMenu dict = (DictMenu)lbVisibleColumn.SelectedItem;
            int curdispind = dict.DisplayIndex;
            // The last visible column has DisplayIndex n-1 and cannot move down.
            if (curdispind >= lbVisibleColumn.Items.Count - 1) return;

            // Same swap as btnUp_Click, but with the neighbour one place below.
            DictMenu nextdict = ((TeltaRexBindingList<DictMenu>)lbVisibleColumn.DataSource).FirstOrDefault(x => x.DisplayIndex == curdispind + 1 && x.Checked);
            if (nextdict != null)
            {
                nextdict.DisplayIndex = curdispind;
            }
            dict.DisplayIndex = curdispind + 1;
            lbVisibleColumn.DataSource = new TeltaRexBindingList<DictMenu>(listDict.Where(x => x.Checked).OrderBy(x => x.DisplayIndex).ToList());
            lbVisibleColumn.SelectedItem = dict;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves the preview's list as it was.
            DialogResult = DialogResult.Cancel;
        }
    }
}
