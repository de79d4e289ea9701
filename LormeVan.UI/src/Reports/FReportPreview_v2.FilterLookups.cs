/*
 * Builds the filter controls of the report preview and fills filter values from lookup dialogs.
 * CreateLabel, CreateCheckBox and CreateTextBoxButton place a caption, check box or text box in
 * tlpFiltersFavorit when the filter name is in FilterFavorit, and in tlpFilters otherwise.
 * CreateTextBoxButton, and CreateCheckBox when given an index, add a bsVariables row holding the
 * filter's Name and its Index in the current template's Filters list. The text box's "..." button
 * carries the filter name in its Tag. OpenForm reads that Tag, finds the matching row, takes the
 * filter type from Filters[Index] and opens the matching picker, so the row must already exist. On
 * OK it writes the chosen IDs to the row's Value and the names to the text box.
 */
using Dadata;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using FastReport;
using FastReport.Data;
using FastReport.Export.Pdf;
using Krypton.Navigator;
using Krypton.Toolkit;
using LormeVan.BusinesLogic;
using LormeVan.Resources;
using LormeVan.UI.Components;
using Console = System.Console;

namespace LormeVan.UI.Reports
{
    public partial class FReportPreview_v2 : ThemeForm
    {
        #region OpenForm
        /// <summary>
        /// Handles a filter button: sender must be a ButtonSpec whose Tag holds the filter name.
        /// The filter type picks the lookup dialog. Cancelling any dialog returns from the whole
        /// method, leaving Value and the text box as they were.
        /// </summary>
        private void OpenForm(object sender)
        {
            int Position = -1;
            var BtnName = (sender as ButtonSpec).UniqueName;
            // The Tag is set to filter.Name in CreateTextBoxButton, so it matches both the
            // bsVariables "Name" column and the text box's Name.
            string sName = (sender as ButtonSpec).Tag.ToString();
            var filters = templateReport.Template[CurrentIndex].Filters;
            // CreateTextBoxButton names the text box exactly filter.Name. Every case below casts
            // the control found here to KryptonTextBox, so the control under this name must be a
            // KryptonTextBox.
            var cbFilter = FindControl(sName);
            // Find returns -1 when no bsVariables row has this name. That happens for a filter
            // added by CreateCheckBox with Index -1, or for one never created.
            Position = bsVariables.Find("Name", sName);
            if (Position == -1)
            {
                // Logs a warning for the user and stops, because without a row there is no Index
                // from which to learn the filter type.
                AppLogs.MessageLog("Не найдены допустимые действия для выбранного фильтра. Обратитесь пожалуйста к специалисту.",
                    ELogStatus.Warning);
                return;
            }

            // Moving Position makes Current the found row. The row's "Index" column is the
            // filter's position in Filters, so an Index of 2 reads Filters[2].Type.
            bsVariables.Position = Position;
            var TypeFilter = (EFilterType)filters[(int)((DataRowView)bsVariables.Current)["Index"]].Type;
            // Only the types listed below are handled. Any other filter type leaves the switch
            // with nothing changed.
            switch (TypeFilter)
            {
                // Multi-select organization lookup. The same pattern is used for objects, users,
                // partners, tables and goods: reload the data, open FDictionary for that data
                // type, then store a comma-joined list of IDs.
                case EFilterType.OrganizationType:
                    {
                        // Reloads organization data before FDictionary is opened with TypeData set
                        // to Organizations.
                        Organization_v3.GetOrganizations();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Organizations;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            // Only OK goes on. Any other result returns and keeps the previous
                            // Value.
                            if (fdict.ShowDialog(this) != DialogResult.OK) return;
                            // The row is found again after the modal dialog instead of reusing the
                            // earlier Position. This way Current is this filter's row when Value
                            // is written. If the row is gone, nothing is stored.
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] =
                                string.Join(",", fdict.selectedItems.Select(o => o.ID));
                            // Value now holds the selected IDs joined by commas, for example IDs 4
                            // and 9 give "4,9". The text box gets the display names in the same
                            // order. EndEdit commits the Value change to the row.
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text =
                                string.Join(",", fdict.selectedItems.Select(o => o.DisplayName));
                            (cbFilter as KryptonTextBox).Text =
                                string.Join(",", fdict.selectedItems.Select(o => o.DisplayName));
                        }

                        break;
                    }
                // Single-record organization lookup. Value becomes one ID as text, for example
                // RecordID 15 gives "15", and the text box shows RecordDisplayName instead of a
                // joined list.
                case EFilterType.OrganizationTypeOne:
                    {
                        Organization_v3.GetOrganizations();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Organizations;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog(this) != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] = fdict.RecordID.ToString();
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = fdict.RecordDisplayName;
                        }

                        break;
                    }
                // Multi-select object lookup. Object data is reloaded, and the IDs and names are
                // stored comma-joined as in the organization case.
                case EFilterType.ObjectType:
                    {
                        Object_v3.GetObjects();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Objects;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog(this) != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] =
                                string.Join(",", fdict.selectedItems.Select(o => o.ID));
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text =
                                string.Join(",", fdict.selectedItems.Select(o => o.DisplayName));
                        }

                        break;
                    }
                // Single-record object lookup that stores RecordID as a string and shows
                // RecordDisplayName.
                case EFilterType.ObjectTypeOne:
                    {
                        Object_v3.GetObjects();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Objects;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog(this) != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] = fdict.RecordID.ToString();
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = fdict.RecordDisplayName;
                        }

                        break;
                    }
                // Object group picker. The row is located before the dialog because its current
                // Value is passed to the FDictionaryGroups constructor along with the data type.
                case EFilterType.ObjectsGroupsType:
                    {
                        Position = bsVariables.Find("Name", sName);
                        if (Position == -1) return;
                        bsVariables.Position = Position;
                        using (var f = new FDictionaryGroups(ECodeDataType.Objects,
                                   ((DataRowView)bsVariables.Current)["Value"].ToString()))
                        {
                            // On OK, GroupsID replaces the row's Value and GroupsName is shown. On
                            // cancel the stored groups stay unchanged.
                            if (f.ShowDialog() != DialogResult.OK) return;
                            ((DataRowView)bsVariables.Current)["Value"] = f.GroupsID;
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = f.GroupsName;
                        }

                        break;
                    }
                // Multi-select user lookup. User data is reloaded first, and IDs and names are
                // stored comma-joined.
                case EFilterType.UserType:
                    {
                        User_v3.GetUsers();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Users;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog(this) != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] =
                                string.Join(",", fdict.selectedItems.Select(o => o.ID));
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text =
                                string.Join(",", fdict.selectedItems.Select(o => o.DisplayName));
                        }

                        break;
                    }
                // Single-record user lookup that stores one RecordID as text.
                case EFilterType.UserTypeOne:
                    {
                        User_v3.GetUsers();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Users;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog(this) != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] = fdict.RecordID.ToString();
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = fdict.RecordDisplayName;
                        }

                        break;
                    }
                // User group picker. It is seeded with the row's current Value, and GroupsID and
                // GroupsName are written back on OK.
                case EFilterType.UsersGroupsType:
                    {
                        Position = bsVariables.Find("Name", sName);
                        if (Position == -1) return;
                        bsVariables.Position = Position;
                        using (var f = new FDictionaryGroups(ECodeDataType.Users,
                                   ((DataRowView)bsVariables.Current)["Value"].ToString()))
                        {
                            if (f.ShowDialog() != DialogResult.OK) return;
                            ((DataRowView)bsVariables.Current)["Value"] = f.GroupsID;
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = f.GroupsName;
                        }

                        break;
                    }
                // Multi-select partner lookup. All partners are reloaded through Partner_v3.GetAll
                // before the dialog.
                case EFilterType.PartnerType:
                    {
                        Partner_v3.GetAll();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Partners;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog() != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] =
                                string.Join(",", fdict.selectedItems.Select(o => o.ID));
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text =
                                string.Join(",", fdict.selectedItems.Select(o => o.DisplayName));
                        }

                        break;
                    }
                // Single-record partner lookup that stores RecordID as text and shows
                // RecordDisplayName.
                case EFilterType.PartnerTypeOne:
                    {
                        Partner_v3.GetAll();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Partners;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog() != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] = fdict.RecordID.ToString();
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = fdict.RecordDisplayName;
                        }

                        break;
                    }
                // Partner group picker. It is seeded with the current Value and replaces it with
                // GroupsID on OK.
                case EFilterType.PartnersGroupsType:
                    {
                        Position = bsVariables.Find("Name", sName);
                        if (Position == -1) return;
                        bsVariables.Position = Position;
                        using (var f = new FDictionaryGroups(ECodeDataType.Partners,
                                   ((DataRowView)bsVariables.Current)["Value"].ToString()))
                        {
                            if (f.ShowDialog() != DialogResult.OK) return;
                            ((DataRowView)bsVariables.Current)["Value"] = f.GroupsID;
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = f.GroupsName;
                        }

                        break;
                    }
                // Multi-select table lookup. Tables are reloaded with Table.GetTables_v2, and IDs
                // and names are stored comma-joined.
                case EFilterType.TableType:
                    {
                        Table.GetTables_v2();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Tables;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog() != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] =
                                string.Join(",", fdict.selectedItems.Select(o => o.ID));
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text =
                                string.Join(",", fdict.selectedItems.Select(o => o.DisplayName));
                        }

                        break;
                    }
                // Single-record table lookup that stores one RecordID as text.
                case EFilterType.TableTypeOne:
                    {
                        Table.GetTables_v2();
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Tables;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog() != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] = fdict.RecordID.ToString();
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = fdict.RecordDisplayName;
                        }

                        break;
                    }
                // Table group picker. It is seeded with the current Value and writes GroupsID and
                // GroupsName on OK.
                case EFilterType.TablesGroupsType:
                    {
                        Position = bsVariables.Find("Name", sName);
                        if (Position == -1) return;
                        bsVariables.Position = Position;
                        using (var f = new FDictionaryGroups(ECodeDataType.Tables,
                                   ((DataRowView)bsVariables.Current)["Value"].ToString()))
                        {
                            if (f.ShowDialog() != DialogResult.OK) return;
                            ((DataRowView)bsVariables.Current)["Value"] = f.GroupsID;
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = f.GroupsName;
                        }

                        break;
                    }
                // Multi-select goods lookup. Goods are loaded with the GroupPrice.BASIC value
                // before FDictionary is opened for Goods.
                case EFilterType.GoodType:
                    {
                        TeltaRexData.LoadGoods((int)GroupPrice.BASIC);
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Goods;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog() != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] =
                                string.Join(",", fdict.selectedItems.Select(o => o.ID));
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text =
                                string.Join(",", fdict.selectedItems.Select(o => o.DisplayName));
                        }

                        break;
                    }
                // Single-record goods lookup with the same GroupPrice.BASIC load, storing RecordID
                // as text.
                case EFilterType.GoodTypeOne:
                    {
                        TeltaRexData.LoadGoods((int)GroupPrice.BASIC);
                        using (var fdict = new FDictionary("", ""))
                        {
                            fdict.TypeData = (int)ECodeDataType.Goods;
                            fdict.TypeChange = (int)TypesChanges.multiply;
                            if (fdict.ShowDialog() != DialogResult.OK) return;
                            Position = bsVariables.Find("Name", sName);
                            if (Position == -1) return;
                            bsVariables.Position = Position;
                            ((DataRowView)bsVariables.Current)["Value"] = fdict.RecordID.ToString();
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = fdict.RecordDisplayName;
                        }

                        break;
                    }
                // Goods group picker. It is seeded with the current Value and writes GroupsID and
                // GroupsName on OK.
                case EFilterType.GoodsGroupsType:
                    {
                        Position = bsVariables.Find("Name", sName);
                        if (Position == -1) return;
                        bsVariables.Position = Position;
                        using (var f = new FDictionaryGroups(ECodeDataType.Goods,
                                   ((DataRowView)bsVariables.Current)["Value"].ToString()))
                        {
                            if (f.ShowDialog() != DialogResult.OK) return;
                            ((DataRowView)bsVariables.Current)["Value"] = f.GroupsID;
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = f.GroupsName;
                        }

                        break;
                    }
                // Goods tag picker. It loads goods first, then opens FDictionaryGroups through the
                // constructor that takes only the current Value, with no ECodeDataType.
                case EFilterType.GoodTags:
                    {
                        TeltaRexData.LoadGoods((int)GroupPrice.BASIC);
                        Position = bsVariables.Find("Name", sName);
                        if (Position == -1) return;
                        bsVariables.Position = Position;
                        // The dialog's GroupsID and GroupsName are written the same way as in the
                        // group cases.
                        using (var f = new FDictionaryGroups(((DataRowView)bsVariables.Current)["Value"].ToString()))
                        {
                            if (f.ShowDialog() != DialogResult.OK) return;
                            ((DataRowView)bsVariables.Current)["Value"] = f.GroupsID;
                            bsVariables.EndEdit();
                            (cbFilter as KryptonTextBox).Text = f.GroupsName;
                        }

                        break;
                    }
            }
        }
        #endregion
        #region CreateElements

        /// <summary>
        /// Adds the caption label for a filter in column 0 of the row given by row. Each call
        /// replaces lblFilterName, so that field refers to the most recently created label.
        /// </summary>
        private void CreateLabel(TemplateFilters filter, int row, string Text = "")
        {
            // An empty or whitespace Text argument falls back to filter.CaptionValue. A non-blank
            // Text overrides the caption.
            Text = string.IsNullOrWhiteSpace(Text) ? filter.CaptionValue : Text;
            lblFilterName = new Label
            {
                BackColor = Color.Transparent,
                Margin = new Padding(0),
                Dock = DockStyle.Fill,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft,
                Name = $"lbl{filter.Name}",
                Text = Text
            };
            // The asterisk is added after the fallback, so a required filter captioned "Period"
            // shows "Period*" whichever text was chosen.
            if (filter.IsRequiredField) lblFilterName.Text = Text + "*";
            // Every filter label gets the same MouseDown handler, Label_MouseDown.
            lblFilterName.MouseDown += Label_MouseDown;
            TableLayoutPanel tlp;
            // The same FilterFavorit test is used in all three Create methods. For the same row
            // value, a filter's label and value control land in the same panel.
            if (FilterFavorit.Any(x => x == filter.Name))
                tlp = tlpFiltersFavorit;
            else tlp = tlpFilters;

            tlp.Controls.Add(lblFilterName, 0, row);
        }

        /// <summary>
        /// Adds a check box filter named "chb" plus the filter name. A variable row is created only
        /// when an index is given.
        /// </summary>
        private void CreateCheckBox(TemplateFilters filter, int row, int column = 0, int Index = -1)
        {
            chbFilterName = new CheckBox
            {
                BackColor = Color.Transparent,
                Margin = new Padding(3, 0, 0, 0),
                Dock = DockStyle.Fill,
                AutoSize = false,
                TextAlign = ContentAlignment.MiddleLeft,
                Name = $"chb{filter.Name}",
                Text = filter.CaptionValue
            };
            TableLayoutPanel tlp;
            if (FilterFavorit.Any(x => x == filter.Name))
                tlp = tlpFiltersFavorit;
            else tlp = tlpFilters;

            tlp.Controls.Add(chbFilterName, 0, row);
            // Spanning two columns lets the check box fill both the caption column and the value
            // column of its row.
            tlp.SetColumnSpan(chbFilterName, 2);
            // With Index -1 only the control is added. No bsVariables row exists, so OpenForm's
            // Find would return -1 for this name.
            if (Index == -1) return;
            // AddNew appends a row and IndexOf turns it into a position. Setting Position makes
            // Current that new row, so the next two writes fill it.
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            // EndEdit commits the new row with its Name and Index.
            bsVariables.EndEdit();
        }

        /// <summary>
        /// Adds the value text box in column 1 and its bsVariables row. isButton adds the "..."
        /// lookup button and isCheckBox adds an image toggle button.
        /// </summary>
        private void CreateTextBoxButton(TemplateFilters filter, int row, int Index, bool isButton, bool isCheckBox)
        {
            // The text box is named with the bare filter name, without the "lbl" or "chb" prefix.
            // That name is the key shared by the button Tag and the bsVariables "Name" column.
            tbFilterValue = new KryptonTextBox
            {
                Dock = DockStyle.Fill,
                Name = filter.Name
            };
            TableLayoutPanel tlp;
            if (FilterFavorit.Any(x => x == filter.Name))
                tlp = tlpFiltersFavorit;
            else tlp = tlpFilters;

            tlp.Controls.Add(tbFilterValue, 1, row);

            // A row is always added here, unlike CreateCheckBox, so every text box filter can be
            // found by OpenForm.
            bsVariables.Position = bsVariables.IndexOf(bsVariables.AddNew());
            ((DataRowView)bsVariables.Current)["Name"] = filter.Name;
            Console.WriteLine(bsVariables.Current.GetType().FullName);
            ((DataRowView)bsVariables.Current)["Index"] = Index;
            // When the active user has a non-zero ObjectID and the filter is named "Object", the
            // filter is preset and locked. The text shows the user's object name, Value holds its
            // ObjectID, and the text box is disabled.
            if (CurrentSettings_v2.ActiveUser.ObjectID != 0 && filter.Name == "Object")
            {
                this.tbFilterValue.Text = CurrentSettings_v2.ActiveUser.Object.DisplayName;
                ((DataRowView)bsVariables.Current)["Value"] = CurrentSettings_v2.ActiveUser.ObjectID;
                this.tbFilterValue.Enabled = false;
            }

            // EndEdit commits Name, Index and, for a locked "Object" filter, the preset Value.
            bsVariables.EndEdit();
            // The lookup button's click goes to btn_Click. Its Tag carries the filter name that
            // OpenForm reads back.
            if (isButton)
            {
                this.tbFilterValue.ButtonSpecs.Add(new ButtonSpecAny
                    { Text = "...", UniqueName = "kbs" + filter.Name });
                // The text box was just created and has no other button specs yet, so index 0 is
                // the "..." button added on the line above.
                this.tbFilterValue.ButtonSpecs[0].Tag = filter.Name;
                this.tbFilterValue.ButtonSpecs[0].Click += btn_Click;
                this.tbFilterValue.ButtonSpecs[0].Style = PaletteButtonStyle.NavigatorOverflow;
                // For the locked "Object" filter the button gets Enabled set to Container, an
                // empty text and a lock image, marking a value the user is not meant to change.
                if (CurrentSettings_v2.ActiveUser.ObjectID != 0 && filter.Name == "Object")
                {
                    this.tbFilterValue.ButtonSpecs[0].Enabled = ButtonEnabled.Container;
                    this.tbFilterValue.ButtonSpecs[0].Text = string.Empty;
                    this.tbFilterValue.ButtonSpecs[0].Image = GlobalResources.Lock_White16;
                }
            }

            // Adds a second button spec as an image toggle, tagged with the filter name and
            // starting Unchecked.
            if (isCheckBox)
            {
                var checkBoxButton = new ButtonSpecAny
                {
                    Text = "",
                    UniqueName = "kbs" + filter.Name
                };
                checkBoxButton.Tag = filter.Name;
                checkBoxButton.Style = PaletteButtonStyle.NavigatorOverflow;
                checkBoxButton.Checked = ButtonCheckState.Unchecked;
                // Edge Near places this button at the near edge of the text box, apart from the
                // "..." button.
                checkBoxButton.Edge = PaletteRelativeEdgeAlign.Near;
                checkBoxButton.Style = PaletteButtonStyle.Standalone;
                // The button starts unchecked and shows the Unchecked16 image. The Checked16
                // images are used for the checked normal and tracking image states.
                checkBoxButton.Image = GlobalResources.Unchecked16;
                checkBoxButton.ImageStates.ImageTracking = GlobalResources.Checked16;
                checkBoxButton.ImageStates.ImageCheckedNormal = GlobalResources.Checked16;
                tbFilterValue.ButtonSpecs.Add(checkBoxButton);
            }
        }
        #endregion
    }
}
